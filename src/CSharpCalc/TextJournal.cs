/*
 * Keeps undo and redo history for the code editor as snapshots of the whole document with the
 * cursor position and first visible line. Entries sit newest first at index 0, and a stack pointer
 * selects Current: UndoStep moves it toward older entries, RedoStep back toward newer ones, and
 * Commit drops the entries newer than it so a fresh edit ends the redo path. Push adds snapshots
 * unless Locked is set, and Prune caps the history only while no undo is pending.
 */
using System;
using System.Collections.Generic;

namespace CSharpCalc
{
	public class CSharpCodeEditorTextJournalEntry
	{
		private List<ColoredTextLine> _document = new List<ColoredTextLine>();
		private int _firstline;
		private TextPosition _cursorpos;

		public CSharpCodeEditorTextJournalEntry() { }

		public int FirstLine
		{
			get { return _firstline; }
			set { _firstline = value; }
		}

		public TextPosition CursorPos
		{
			get { return _cursorpos; }
			set { _cursorpos = value; }
		}

		public List<ColoredTextLine> Document
		{
			get { return _document; }
			set { _document = value; }
		}
	}

	public class CSharpCodeEditorTextJournal
	{
		private List<CSharpCodeEditorTextJournalEntry> _journal = new List<CSharpCodeEditorTextJournalEntry>();
		private bool _locked = false;
		private int _stackpointer;
		/// <summary>
		/// With these defaults the journal grows to 550 entries, then Prune removes indices 500 to
		/// 549, trimming in batches of 50 instead of on every push.
		/// </summary>
		private int _stacksize = 500;
		private int _stackoverflowinterval = 50;

		public CSharpCodeEditorTextJournal() { }

		public void Clear()
		{
			_journal.Clear();
			_stackpointer = 0;
			CSharpCodeEditorTextJournalEntry entry = new CSharpCodeEditorTextJournalEntry();
			// Clear leaves exactly one entry at position 0,0 with the pointer on it, so Current
			// returns an entry right after it.
			entry.Document = CSCDocument.New();
			entry.CursorPos = new TextPosition(0, 0);
			entry.FirstLine = 0;
			_journal.Insert(0, entry);
		}

		public void Push(List<ColoredTextLine> document, TextPosition pos, int firstline)
		{
			if (Locked) return;
			CSharpCodeEditorTextJournalEntry entry = new CSharpCodeEditorTextJournalEntry();
			entry.Document = document;
			entry.CursorPos = pos;
			entry.FirstLine = firstline;
			_journal.Insert(0, entry);
			Prune();
		}

		public bool UndoStep()
		{
			// Undo moves toward older snapshots at higher indices and returns false once the
			// oldest is current.
			if (_stackpointer < (_journal.Count - 1))
			{
				_stackpointer = _stackpointer + 1;
				return true;
			}
			return false;
		}

		public bool RedoStep()
		{
			if (_stackpointer > 0)
			{
				_stackpointer = _stackpointer - 1;
				return true;
			}
			return false;
		}

		public void Commit()
		{
			if (_stackpointer <= 0) return;
			// Removes the snapshots newer than the current one: after three undos the three newest
			// entries go and the current one becomes index 0.
			_journal.RemoveRange(0, _stackpointer);
			_stackpointer = 0;
		}

		public bool Locked
		{
			get { return _locked; }
			set { _locked = value; }
		}

		public CSharpCodeEditorTextJournalEntry Current
		{
			get
			{
				try
				{
					// An out-of-range pointer, as on an empty journal before Clear, gives null
					// rather than an exception.
					return _journal[_stackpointer];
				}
				catch (Exception)
				{
					return null;
				}
			}
		}

		private void Prune()
		{
			// don`t prune in undo mode
			if (_stackpointer > 0) return;

			if (_journal.Count >= (StackSize + StackOverflowInterval))
			{
				_journal.RemoveRange(StackSize, StackOverflowInterval);
			}
		}

		public int StackSize
		{
			get { return _stacksize; }
			set { _stacksize = value; }
		}

		public int StackOverflowInterval
		{
			get { return _stackoverflowinterval; }
			set { _stackoverflowinterval = value; }
		}
	}
}
