/*
 * Holds the editor's text as a list of ColoredTextLine rows together with the caret, the selection
 * anchor, the scroll offsets and an undo journal. Editing methods change Lines in place and then
 * call PushLinesOnTheJournalStack, which stores the rows, caret and FirstLine in the journal and
 * fires TextUpdateDelegate; UndoStep and RedoStep restore those entries. Folding moves rows out of
 * Lines into the Lines list of the row above them and back again, so indices count displayed rows,
 * and several edits expand a fold before joining across it. ProcessContextualHighlighting derives
 * string and comment contexts and brace-based CollapseLevel for every row, ProcessCollapseLevels
 * then marks which rows can fold, and ProcessTokenHighlighting applies selection and token styles
 * to one row.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace CSharpCalc
{
    public class CSharpCodeEditorTextRepository
    {
        /// <summary>
        /// Invoked after every journaled edit, after SetText and after a successful undo or redo;
        /// it may be left null.
        /// </summary>
        public OnTextUpdateDelegate TextUpdateDelegate;

        /// <summary>
        /// Rows as displayed: rows hidden by a fold live in the Lines list of the row that folds
        /// them, so an index here is a display row and not a source line number.
        /// </summary>
        private List<ColoredTextLine> _lines = new List<ColoredTextLine>();
        private CSharpCodeEditorTextJournal _journal = new CSharpCodeEditorTextJournal();

        private int _textwidth;
        private int _displayedlines;

        /// <summary>
        /// Starts at the same minimum of 5 that the HeightInLines setter enforces.
        /// </summary>
        private int _heightinlines = 5;

        private int _firstline;
        private int _firstcolumn;

        private TextPosition _cursorpos = new TextPosition();
        /// <summary>
        /// Selection anchor; null means nothing is selected, and the selection runs between this
        /// position and the caret in either direction.
        /// </summary>
        private TextPosition _highlightpos;

        /// <summary>
        /// Applied by ProcessTokenHighlighting to every row whose Clean flag is false.
        /// </summary>
        private List<TextToken> _highlighttokens = new List<TextToken>();

        /// <summary>
        /// Constructor
        /// </summary>
        public CSharpCodeEditorTextRepository()
        {
        }

        ////////////////////////////////////////////////////////////////////////////////

        #region file methods

        public List<ColoredTextLine> Lines
        {
            get { return _lines; }
            set { _lines = value; }
        }

        private CSharpCodeEditorTextJournal Journal
        {
            get { return _journal; }
        }

        public bool Exists(int index)
        {
            if (index < 0)
                return false;

            if (index >= NumLines)
                return false;

            return true;
        }

        #endregion

        ////////////////////////////////////////////////////////////////////////////////

        #region SetText/GetText

        public void Clear()
        {
            // Leaves one empty row so the caret at (0,0) always addresses an existing row; the
            // journal and the selection are reset too.
            Lines.Clear();
            Lines.Add(new ColoredTextLine());

            TextWidth = 0;
            FirstLine = 0;

            CursorPos.X = 0;
            CursorPos.Y = 0;

            Journal.Clear();
            EndHighlight();

        }

        public string GetText(bool includecollapsed)
        {
            StringBuilder builder = new StringBuilder();
            // Every row, the last included, is followed by "\r\n"; the flag only chooses
            // GetStrings over GetString for each row.
            if (includecollapsed)
                foreach (ColoredTextLine l in Lines)
                    builder.Append(l.GetStrings() + "\r\n");
            else
                foreach (ColoredTextLine l in Lines)
                    builder.Append(l.GetString() + "\r\n");
            return builder.ToString();
        }

        public void SetText(string text)
        {
            // Each piece between CSharpCodeEditorStyles.NL characters becomes one row, with
            // trailing CSharpCodeEditorStyles.CR characters trimmed; text without a separator
            // becomes a single row.
            string[] lines = text.Split(CSharpCodeEditorStyles.NL);
            if (lines == null || lines.Length == 0)
            {
                Clear();
                return;
            }

            Clear();
            // Clear adds an empty row, which is removed again so the split pieces alone form the
            // document.
            Lines.Clear();

            foreach (string line in lines)
                Lines.Add(new ColoredTextLine(line.TrimEnd(CSharpCodeEditorStyles.CR)));

            FirstLine = 0;
            FirstColumn = 0;

            CursorPos.X = 0;
            CursorPos.Y = 0;

            // Recomputed from all rows because Clear set the width to 0.
            UpdateTextWidth();

            // The loaded text is where the undo history starts
            Journal.Current.Document = CSCDocument.Copy(Lines);

            ReportTextUpdate();
        }

        /// <summary>
        /// Inserts text of one or more lines at the caret and replaces any selection. For the three
        /// pieces ab, cd and ef at column 2 of "XYZW", the tail "ZW" is cut off, the row becomes
        /// "XYab", "efZW" goes below it and "cd" between them, and the caret ends just after "ef"
        /// at column 2, two rows further down.
        /// </summary>
        public void InsertText(string text)
        {
            if (string.IsNullOrEmpty(text))
                return;

            string[] lines = text.Split(CSharpCodeEditorStyles.NL);
            for (int i = 0; i < lines.Length; i++)
                lines[i] = lines[i].TrimEnd(CSharpCodeEditorStyles.CR);

            if (lines.Length == 0)
                return;

            // The lock is raised around DelSelectedText, which pushes its own journal entry, and
            // lowered before the single push at the end of this method.
            Journal.Locked = true;

            DelSelectedText();

            if (lines.Length == 1)
            {
                Lines[CursorPos.Y].InsertStringAt(CursorPos.X, lines[0]);
                CursorPos.X += lines[0].Length;

            }
            else
            {

                // When the caret is on the last row an empty row is appended, so a multi-line
                // insert there leaves a trailing empty row after the inserted pieces.
                while (!Exists(CursorPos.Y + 1))
                    Lines.Add(new ColoredTextLine());

                // A folded caret row is expanded first so its hidden rows come back right below
                // it; the inserted rows then go in above them.
                if (Lines[CursorPos.Y].Expandable) Expand(CursorPos.Y);

                ColoredTextLine cut = Lines[CursorPos.Y].CutToEnd(CursorPos.X);
                string r = lines[lines.Length - 1] + cut.GetString();
                Lines[CursorPos.Y].InsertStringAt(Lines[CursorPos.Y].Length, lines[0]);

                Lines.Insert(CursorPos.Y + 1, new ColoredTextLine(r));

                // Middle pieces are inserted in reverse at the same index, which leaves them in
                // their given order between the first and the last piece.
                for (int l = lines.Length - 2; l > 0; l--)
                    Lines.Insert(CursorPos.Y + 1, new ColoredTextLine(lines[l]));

                CursorPos.Y += lines.Length - 1;
                CursorPos.X = lines[lines.Length - 1].Length;
            }

            Journal.Locked = false;

            PushLinesOnTheJournalStack();
            
        }

        /// <summary>
        /// Joins the selected rows with "\r\n": the first row from SelectionBegin.X, whole rows in
        /// between and the last row up to SelectionEnd.X. If any selected row no longer exists, the
        /// selection is dropped and an empty string is returned.
        /// </summary>
        public string GetSelectedText()
        {
            if (SelectionBegin == null)
                return "";

            StringBuilder selected = new StringBuilder();

            if (SelectionBegin.Y == SelectionEnd.Y)
            {
                if (!Exists(SelectionBegin.Y))
                {
                    EndHighlight();
                    return "";
                }

                selected.Append(Lines[SelectionBegin.Y].GetString(SelectionBegin.X, SelectionEnd.X));
            }
            else
            {
                if (!Exists(SelectionBegin.Y))
                {
                    EndHighlight();
                    return "";
                }

                selected.Append(Lines[SelectionBegin.Y].GetStrings(SelectionBegin.X));

                for (int i = SelectionBegin.Y + 1; i < SelectionEnd.Y; i++)
                {
                    if (!Exists(i))
                    {
                        EndHighlight();
                        return "";
                    }

                    selected.Append("\r\n" + Lines[i].GetStrings());
                }

                if (!Exists(SelectionEnd.Y))
                {
                    EndHighlight();
                    return "";
                }

                selected.Append("\r\n" + Lines[SelectionEnd.Y].GetString(0, SelectionEnd.X));
            }

            return selected.ToString();

        }

        public void DelSelectedText()
        {
            // Read before the checks because after EndHighlight the selection getters return null;
            // it is the caret or the anchor object, whichever compares lower.
            TextPosition pos = SelectionBegin;

            if (SelectionBegin == null || SelectionEnd == null)
                return;

            if (SelectionBegin.Y == SelectionEnd.Y)
            {
                Lines[SelectionBegin.Y].DelString(SelectionBegin.X, SelectionEnd.X);
                // Clearing Clean makes the next ProcessTokenHighlighting rerun the token styles on
                // this row.
                Lines[SelectionBegin.Y].Clean = false;
            }
            else
            {

                // Across rows, the first row loses everything from Begin.X, the last row loses
                // everything before End.X, the rest of the last row and its folded rows move onto
                // the first row, and rows Begin.Y+1 through End.Y are removed: with Begin.Y = 1
                // and End.Y = 3, RemoveRange(2, 2) drops rows 2 and 3.
                Lines[SelectionBegin.Y].DelStrings(SelectionBegin.X);
                Lines[SelectionBegin.Y].Clean = false;

                Lines[SelectionEnd.Y].DelString(0, SelectionEnd.X);
                Lines[SelectionEnd.Y].Clean = false;

                Lines[SelectionBegin.Y].Append(Lines[SelectionEnd.Y]);

                foreach (ColoredTextLine l in Lines[SelectionEnd.Y].Lines)
                    Lines[SelectionBegin.Y].Lines.Add(l);

                if (SelectionEnd.Y - SelectionBegin.Y - 1 >= 0)
                    Lines.RemoveRange(SelectionBegin.Y + 1, SelectionEnd.Y - SelectionBegin.Y);
            }
            
            EndHighlight();

            // The caret lands at the start of the removed range.
            CursorPos = pos;

            PushLinesOnTheJournalStack();
        }

        public void SelectAllText()
        {
            // The old anchor is dropped first because BeginHighlight keeps an existing one; the
            // new anchor is a copy of (0,0) and the caret then goes to the end of the last row.
            EndHighlight();
            CursorPos.X = 0;
            CursorPos.Y = 0;
            BeginHighlight();

            CursorPos.X = Lines[Lines.Count - 1].Length;
            CursorPos.Y = Lines.Count - 1;
        }

        public string GetVisibleText()
        {
            StringBuilder text = new StringBuilder();
            foreach (ColoredTextLine l in Lines)
                text.Append(l.GetString() + "\r\n");

            // Unlike GetText, whitespace around the whole text is trimmed, including the final
            // line break.
            return text.ToString().Trim();
        }

        #endregion

        ////////////////////////////////////////////////////////////////////////////////

        #region insertion, delete

        public void InsertLine()
        {
            // Splits the caret row at the caret. If that row is folded and text follows the caret,
            // its hidden rows move with that text. After the last row the new row has no indent;
            // elsewhere it gets spaces for the CollapseLevel of the following row, so level 2
            // gives two spaces and leaves the caret at column 2.
            if (!Exists(CursorPos.Y)) return;

            ColoredTextLine d = Lines[CursorPos.Y].CutToEnd(CursorPos.X);

            if (Lines[CursorPos.Y].Expandable && d.Length != 0)
            {
                foreach (ColoredTextLine l in Lines[CursorPos.Y].Lines)
                    d.Lines.Add(l);

                Lines[CursorPos.Y].Lines.Clear();
            }

            if (CursorPos.Y >= NumLines - 1)
            {
                // The text after the caret becomes the new last line
                Lines.Add(d);
                CursorPos.X = 0;
                CursorPos.Y = NumLines - 1;
                PushLinesOnTheJournalStack();
                return;
            }

            // Read before the insert, while the row below the caret is still the one that will
            // follow the new row.
            int indent = Lines[CursorPos.Y + 1].CollapseLevel;

            // Moves to the index where the new row is inserted; the column clamped there is then
            // overwritten with the indent.
            IncCursorY();
            d.Prepend(Indent(indent));

            Lines.Insert(CursorPos.Y, d);
            CursorPos.X = indent;

            PushLinesOnTheJournalStack();
        }

        public void InsertChar(char c)
        {
            // The caret row must exist, as nothing here checks it.
            Lines[CursorPos.Y].InsertCharAt(CursorPos.X, c);
            CursorPos.X += 1;

            PushLinesOnTheJournalStack();

        }

        public void DeletePrevChar()
        {
            if (CursorPos.X > 0)
            {
                Lines[CursorPos.Y].DeleteCharAt(CursorPos.X - 1);
                DecCursorX();
            }
            else
            {
                // At (0,0) nothing changes and no journal entry is pushed.
                if (CursorPos.Y <= 0) return;

                // A folded previous row is expanded first; its hidden rows land between it and the
                // caret row, so the caret index grows by their count. The loop repeats while the
                // new previous row is itself folded, as with the last row of a nested fold.
                while (Lines[CursorPos.Y - 1].Expandable)
                {
                    int folded = Lines[CursorPos.Y - 1].Lines.Count;
                    Expand(CursorPos.Y - 1);
                    CursorPos.Y += folded;
                }

                // Moving left from column 0 puts the caret at the end of the previous row, which
                // is exactly the join point.
                DecCursorX();
                Lines[CursorPos.Y].Append(Lines[CursorPos.Y + 1]);

                foreach (ColoredTextLine l in Lines[CursorPos.Y + 1].Lines)
                    Lines[CursorPos.Y].Lines.Add(l);

                Lines.RemoveAt(CursorPos.Y + 1);
            }

            PushLinesOnTheJournalStack();
        }

        public void DeleteNextChar()
        {
            if (CursorPos.X < Lines[CursorPos.Y].Length)
            {
                Lines[CursorPos.Y].DeleteCharAt(CursorPos.X);
            }
            else
            {
                // At the end of the last row nothing changes and no journal entry is pushed.
                if (CursorPos.Y >= NumLines - 1) return;

                // At the end of a folded row the key only expands the fold, and no character is
                // removed.
                if (Lines[CursorPos.Y].Expandable)
                {
                    Expand(CursorPos.Y);
                }
                else
                {
                    Lines[CursorPos.Y].Append(Lines[CursorPos.Y + 1]);

                    foreach (ColoredTextLine l in Lines[CursorPos.Y + 1].Lines)
                        Lines[CursorPos.Y].Lines.Add(l);

                    Lines.RemoveAt(CursorPos.Y + 1);
                }
            }

            PushLinesOnTheJournalStack();
        }

        public void Delete()
        {
            // A selection takes precedence, so Delete and Backspace remove it rather than one
            // character.
            if (SelectionBegin != null)
            {
                DelSelectedText();
                return;
            }
            DeleteNextChar();
        }

        public void Backspace()
        {
            if (SelectionBegin != null)
            {
                DelSelectedText();
                return;
            }
            DeletePrevChar();
        }

        #endregion

        #region undo/redo

        private void PushLinesOnTheJournalStack()
        {
            // Each edit stores the whole document through CSCDocument.Copy, together with the
            // caret and FirstLine, so undo restores complete states and replays no changes.
            Journal.Commit();
            Journal.Push(CSCDocument.Copy(Lines), CSCDocument.Copy(CursorPos), FirstLine);

            ReportTextUpdate();

        }

        private void ReportTextUpdate()
        {
            if (TextUpdateDelegate != null)
                TextUpdateDelegate();
        }

        public bool UndoStep()
        {
            // The journal moves first, then the rows, caret and scroll position are taken from its
            // current entry and the selection is cleared. Returns false when there is no step or
            // no current entry.
            if (Journal.UndoStep())
            {
                CSharpCodeEditorTextJournalEntry e = Journal.Current;
                if (e == null) return false;

                FirstLine = e.FirstLine;

                CursorPos.X = e.CursorPos.X;
                CursorPos.Y = e.CursorPos.Y;
                EndHighlight();

                Lines = CSCDocument.Copy(e.Document);

                ReportTextUpdate();

                return true;
            }

            return false;
        }

        public bool RedoStep()
        {
            // Works like UndoStep in the other direction.
            if (Journal.RedoStep())
            {
                CSharpCodeEditorTextJournalEntry e = Journal.Current;
                if (e == null) return false;

                FirstLine = e.FirstLine;

                CursorPos.X = e.CursorPos.X;
                CursorPos.Y = e.CursorPos.Y;
                EndHighlight();

                Lines = CSCDocument.Copy(e.Document);

                ReportTextUpdate();

                return true;
            }

            return false;
        }

        #endregion

        ////////////////////////////////////////////////////////////////////////////////

        #region line iterator

        public int NumLines
        {
            get { return Lines.Count; }
        }

        /// <summary>
        /// Position shared by GetFirstLine and GetNextLine; -1 means no iteration is running, so
        /// GetNextLine without GetFirstLine returns null.
        /// </summary>
        int _iterator = -1;

        public ColoredTextLine GetFirstLine()
        {
            // Iteration starts at the top visible row and runs to the last row, then returns null
            // and resets to -1.
            _iterator = FirstLine;

            if (Exists(_iterator))
                return _lines[_iterator++];
            
            _iterator = -1;
            return null;
        }

        public ColoredTextLine GetNextLine()
        {
            if (Exists(_iterator))
                return _lines[_iterator++];

            _iterator = -1;
            return null;
        }

        #endregion

        ////////////////////////////////////////////////////////////////////////////////

        #region cursor pos/selection

        public ColoredTextLine GetCurrentLine()
        {            
            if (Exists(CursorPos.Y))
                return _lines[CursorPos.Y];
            else
                return null;
        }

        public int TextWidth
        {
            get { return _textwidth; }
            set { _textwidth = value; }
        }

        public int FirstLine
        {
            get { return _firstline; }
            set
            {
                _firstline = value;

                // The top row can scroll at most to NumLines - HeightInLines + 5, which leaves
                // room for five empty rows after the text: 100 rows and a height of 20 allow at
                // most 85. The lower bound is applied last, so short texts pin it to 0.
                if (_firstline > NumLines - HeightInLines + 5) _firstline = NumLines - HeightInLines + 5;
                if (_firstline < 0) _firstline = 0;
            }
        }

        public int HeightInLines
        {
            get { return _heightinlines; }
            set { _heightinlines = value < 5 ? 5 : value; }
        }

        public int FirstColumn
        {
            get { return _firstcolumn; }
            set
            {
                _firstcolumn = value;

                if (_firstcolumn < 0)
                    _firstcolumn = 0;
            }
        }

        /// <summary>
        /// Private, so other code reads CursorX and CursorY and moves the caret only through the
        /// methods below.
        /// </summary>
        private TextPosition CursorPos
        {
            get 
            {
                return _cursorpos;
            }
            set 
            {
                _cursorpos = value;
            }
        }

        public int CursorX
        {
            get { return _cursorpos.X; }
        }

        public int CursorY
        {
            get { return _cursorpos.Y; }
        }


        public TextPosition HighlightPos
        {
            get { return _highlightpos; }
            set
            {
                _highlightpos = value;
            }
        }

        public TextPosition SelectionBegin
        {
            get
            {
                // Returns the live object that compares lower with TextPosition's <=, so a
                // SelectionBegin read earlier follows later caret moves when it is the caret.
                if (HighlightPos == null)
                    return null;

                if (CursorPos <= HighlightPos)
                    return CursorPos;
                else
                    return HighlightPos;
            }
        }

        public TextPosition SelectionEnd
        {
            get
            {
                if (HighlightPos == null)
                    return null;

                if (CursorPos > HighlightPos)
                    return CursorPos;
                else
                    return HighlightPos;
            }
        }

        public void IncCursorX()
        {
            // With no rows at all, the repository is reset to one empty row; the other cursor
            // moves do the same.
            if (NumLines == 0)
            {
                Clear();
                return;
            }

            // A caret row past the text snaps to the start of the last row.
            if (!Exists(CursorPos.Y))
            {
                CursorPos.Y = NumLines - 1;
                CursorPos.X = 0;
                return;
            }
                

            // At the end of a row the caret wraps to the start of the next; at the end of the last
            // row it stays.
            if (CursorPos.X >= Lines[CursorPos.Y].Length)
            {
                if (CursorPos.Y < NumLines-1)
                {
                    CursorPos.X = 0;
                    CursorPos.Y++;
                }

                return;
            }

            CursorPos.X++;
        }

        public void DecCursorX()
        {
            if (NumLines == 0)
            {
                Clear();
                return;
            }

            if (!Exists(CursorPos.Y))
            {
                CursorPos.Y = NumLines - 1;
                CursorPos.X = 0;
                return;
            }

            if (CursorPos.X <= 0 && CursorPos.Y <= 0)
            {
                CursorPos.X = 0;
                CursorPos.Y = 0;
                return;
            }

            // From column 0 the caret wraps to the end of the previous row.
            if (CursorPos.X <= 0)
            {
                CursorPos.X = Lines[CursorPos.Y - 1].Length;
                CursorPos.Y--;
                return;
            }

            CursorPos.X--;
        }

        public void IncCursorY()
        {
            if (NumLines == 0)
            {
                Clear();
                return;
            }


            // On the last row, moving down goes to its end.
            if (CursorPos.Y >= NumLines - 1)
            {
                CursorPos.Y = NumLines - 1;
                CursorPos.X = Lines[CursorPos.Y].Length;
                return;
            }

            CursorPos.Y++;

            // The column is clamped to a shorter target row and is not remembered for later moves.
            if (CursorPos.X >= Lines[CursorPos.Y].Length)
                CursorPos.X = Lines[CursorPos.Y].Length;
        }

        public void DecCursorY()
        {
            if (NumLines == 0)
            {
                Clear();
                return;
            }


            // On the first row, moving up goes to column 0.
            if (CursorPos.Y < 1)
            {
                CursorPos.X = 0;
                return;
            }
            
            CursorPos.Y--;

            if (CursorPos.X >= Lines[CursorPos.Y].Length)
                CursorPos.X = Lines[CursorPos.Y].Length;
        }

        public void MoveCursorTo(int x, int y)
        {
            int _x = x;
            int _y = y;

            // The row is clamped first, then the column against that row's length: (50, 200) on
            // ten rows whose last row has 7 characters gives (7, 9). At least one row must exist,
            // since with none the row clamps to 0 and indexing it fails.
            if (_y >= NumLines) _y = NumLines - 1;
            if (_y < 0) _y = 0;

            CursorPos.Y = _y;

            if (_x > Lines[CursorPos.Y].Length)
                _x = Lines[CursorPos.Y].Length;
            if (_x < 0)
                _x = 0;

            CursorPos.X = _x;
        }

        public void MoveCursorToStart()
        {
            CursorPos.X = 0;
        }

        public void MoveCursorToEnd()
        {
            CursorPos.X = Lines[CursorPos.Y].Length;
        }

        public void PageUpCursor(int displayheight)
        {
            // Moves displayheight - 1 rows so one row stays visible across the page: row 30 with
            // height 20 goes to row 11, and the column resets to 0.
            int _y = CursorPos.Y - displayheight + 1;
            if (_y < 0) _y = 0;

            CursorPos.Y = _y;
            CursorPos.X = 0;
        }

        public void PageDownCursor(int displayheight)
        {
            int _y = CursorPos.Y + displayheight - 1;
            if (_y >= NumLines) _y = NumLines - 1;

            CursorPos.Y = _y;
            CursorPos.X = 0;
        }

        public void EnsureCaretVisible(int width, int height)
        {
           // Scrolls one step at a time until the caret lies in the window of width columns and
           // height rows that starts at FirstColumn and FirstLine; the setters' clamps apply at
           // every step.
           while (CursorPos.X < FirstColumn)
                --FirstColumn;
            while (CursorPos.X > FirstColumn + width - 1)
                ++FirstColumn;
            while (CursorPos.Y < FirstLine)
                --FirstLine;
            while (CursorPos.Y > FirstLine + height - 1)
                ++FirstLine;
        }

        public void UpdateTextWidth()
        {
            // Reset first so the width can also shrink, since the private overload only ever
            // raises it to the longest row.
            TextWidth = 0;

            foreach (ColoredTextLine l in Lines)
                UpdateTextWidth(l);
        }

        private void UpdateTextWidth(ColoredTextLine l)
        {
            if (l.Length > TextWidth)
                TextWidth = l.Length;
        }

        public void BeginHighlight()
        {
            // The anchor is a new TextPosition built from the caret, so later caret moves leave it
            // in place, and an existing anchor is kept so extending a selection keeps its start.
            if (HighlightPos == null)
            {
                HighlightPos = new TextPosition(CursorPos);
            }
        }

        public void EndHighlight()
        {
            HighlightPos = null;
        }

        private bool CheckHighlight(int x, int y)
        {
            if (HighlightPos == null) return false;
            if (HighlightPos == CursorPos) return false;

            // Tests whether (x, y) lies in the half-open range from the lower of anchor and caret
            // up to, not including, the higher: anchor (2,0) with caret (5,0) highlights columns
            // 2, 3 and 4.
            TextPosition _cursor = new TextPosition(x, y);

            TextPosition _low, _high;

            if (HighlightPos < CursorPos)
            {
                _low = HighlightPos;
                _high = CursorPos;

                if (_low <= _cursor && _cursor < _high)
                    return true;
            }
            else
            {
                _low = CursorPos;
                _high = HighlightPos;

                if (_low <= _cursor && _cursor < _high)
                    return true;
            }

            return false;
        }

        #endregion

        ////////////////////////////////////////////////////////////////////////////////

        #region line/token highlighting

        public void ClearHighlightTokens()
        {
            _highlighttokens.Clear();
        }

        public void AddHighlightTextToken(string token, TextType style)
        {
            _highlighttokens.Add(new TextToken(token, style));
        }

        public void ProcessTokenHighlighting(int line)
        {

            int _character_index = 0;

            if (!Exists(line)) return;

            // Selection flags are refreshed on every call, while the token styles below are rerun
            // only on rows whose Clean flag was cleared.
            foreach (ColoredChar c in Lines[line].Characters)
                c.IsHighlighted = CheckHighlight(_character_index++, line);

            if (Lines[line].Clean) return;

            // TOKENS
            foreach (TextToken l in _highlighttokens)
                Lines[line].ProcessTextToken(l);

            Lines[line].Clean = true;

        }

        /// <summary>
        /// These characters double as the states of the string and comment automaton below; NCF is
        /// its idle state.
        /// </summary>
        static char NCF = ' ';
        static char SF1 = '\'';
        static char SF2 = '\"';
        static char SF3 = '@';
        static char CF1 = '/';
        static char CF2 = '*';

        static char BRO = '{';
        static char BRC = '}';

        /// <summary>
        /// Walks all rows once and carries string, comment and brace state from row to row. For
        /// each row it threads the running line number through SetLineNumber, stores the row index,
        /// resets the text context and feeds each character to the automaton. Folded rows skip
        /// brace counting.
        /// </summary>
        public void ProcessContextualHighlighting()
        {
            char _state = NCF;
            bool _open_comment = false;
            bool _open_dq_string = false;

            ColoredChar _open_dq = null;

            int _new_level = 0;
            int _scope_up_down = 0;
            int _next_line_number = 0;
            int _line_num = 0;

            foreach (ColoredTextLine l in Lines)
            {
                
                _next_line_number = l.SetLineNumber(_next_line_number);
                l.LineIndex = _line_num++;

                l.FirstChar = NCF;

                // Brace changes found on the previous row take effect from this row on.
                _new_level += _scope_up_down;
                _scope_up_down = 0;

                l.ResetTextContext();

                foreach (ColoredChar c in l.Characters)
                {

                    l.PushFirstChar(c.C);

                    if (_open_comment) c.TextContext = TextType.Comment;

                    if (!l.Expandable)
                    {
                        // An opening brace that is the row's FirstChar raises this row's own
                        // level; any other opening brace and every closing brace change only the
                        // following rows. If FirstChar holds the brace on a "{" row, the rows if
                        // (x), {, a;, }, b; get levels 0, 1, 1, 1, 0, so the if row can fold the
                        // braced block.
                        if (c.TextContext != TextType.Comment && c.C == BRO)
                        {
                            if (l.FirstChar == BRO)
                                _new_level++;
                            else
                                _scope_up_down++;
                        }

                        if (c.TextContext != TextType.Comment && c.C == BRC)
                            _scope_up_down--;
                    }


                    // automaton to catch strings/comments
                    if (_state == NCF)
                    {
                        if (c.C == SF1 && !_open_comment)
                        {
                            _state = SF1;
                            c.TextContext = TextType.String;
                        }

                        if (c.C == SF2 && !_open_comment)
                        {
                            _state = SF2;
                            c.TextContext = TextType.String;
                        }

                        // An @ only marks a possible verbatim string: the state stays idle,
                        // _open_dq_string keeps the construct open past the end of the row, and
                        // the @ itself is coloured as string by the first character inside the
                        // quote that follows.
                        if (c.C == SF3 && !_open_comment)
                        {
                            _open_dq = c;
                            _open_dq_string = true;
                        }

                        // The slash is remembered so it can be coloured as comment after the fact
                        // if a second slash or an asterisk follows.
                        if (c.C == CF1)
                        {
                            _open_dq = c;
                            _state = CF1;
                        }

                        if (c.C == CF2) _state = CF2;

                    }
                    else if (_state == SF1)
                    {

                        c.TextContext = TextType.String;

                        if (_open_dq != null)
                            _open_dq.TextContext = TextType.String;

                        if (c.C == SF1) { _state = NCF; _open_dq_string = false; }

                        _open_dq = null;

                    }
                    else if (_state == SF2)
                    {

                        c.TextContext = TextType.String;

                        if (_open_dq != null)
                            _open_dq.TextContext = TextType.String;

                        if (c.C == SF2) { _state = NCF; _open_dq_string = false; }

                        _open_dq = null;

                    }
                    else if (_state == CF1)
                    {
                        _state = NCF;

                        if (c.C == CF1)
                        {
                            c.TextContext = TextType.Comment;

                            if (_open_dq != null)
                                _open_dq.TextContext = TextType.Comment;

                            // A line comment clears _open_dq_string so it ends with the row, while
                            // a block comment sets it so it lasts past the end of the row.
                            _open_dq_string = false;
                            _open_comment = true;
                        }
                        else if (c.C == CF2)
                        {
                            c.TextContext = TextType.Comment;

                            if (_open_dq != null)
                                _open_dq.TextContext = TextType.Comment;

                            _open_dq_string = true;
                            _open_comment = true;
                        }

                        _open_dq = null;

                    }
                    else if (_state == CF2)
                    {
                        // An asterisk leads here; a following slash closes the block comment, and
                        // any other character but another asterisk returns to idle.
                        if (c.C != CF2) _state = NCF;

                        if (c.C == CF1)
                        {
                            _open_dq_string = false;
                            _open_comment = false;
                        }
                    }

                }

                // Set after the characters, so it includes a leading opening brace of this row but
                // not the changes put off to the next row.
                l.CollapseLevel = _new_level;

                // check new line
                if (!_open_dq_string)
                {
                    // Unless a verbatim string or block comment is open, the automaton restarts on
                    // each row, so line comments and unclosed quotes end with their row.
                    _state = NCF;
                    _open_comment = false;
                }

            } // foreach

        } // proc

        public void ProcessCollapseLevels()
        {
            // Makes the text end with an empty row so the last non-empty row has a next row to
            // compare with; Lines must not be empty.
            string t = Lines[Lines.Count - 1].GetString();
            if (!string.IsNullOrEmpty(t))
                Lines.Add(new ColoredTextLine(""));

            Lines[0].Collapsable = false;

            for (int i = 0; i < NumLines - 1; i++)
            {
                Lines[i].Collapsable = false;

                // A row can fold when the next row is deeper and the row is not folded already.
                if (Lines[i].CollapseLevel < Lines[i + 1].CollapseLevel)
                    if (!Lines[i].Expandable)
                        Lines[i].Collapsable = true;
                
            }

        }

       

        public void ToggleCollapseState(int line)
        {
            // A folded row is expanded and a collapsable row is folded; either way the caret goes
            // to the start of that row and the selection is dropped.
            if (!Exists(line)) return;

            if (Lines[line].Expandable)
            {
                
                Expand(line);
                CursorPos.X = 0;
                CursorPos.Y = line;
                HighlightPos = null;

            }

            if (Lines[line].Collapsable)
            {

                Collapse(line);
                CursorPos.X = 0;
                CursorPos.Y = line;
                HighlightPos = null;
            }
        }

        public bool CollapseOne(int collapselevel)
        {
            // Folds the first collapsable row at exactly the given level and reports whether one
            // was found.
            for (int i = 0; Exists(i); i++)
            {
                if (Lines[i].CollapseLevel == collapselevel && Lines[i].Collapsable)
                {
                    Collapse(i);
                    return true;
                }
            }

            return false;
        }

        public void CollapseAll(int collapselevel)
        {
            // ProcessCollapseLevels runs before every CollapseOne, the first included, so each
            // search sees flags for the current rows; the loop stops once no row at that level can
            // fold.
            for (bool k = true; k; k = CollapseOne(collapselevel)) 
                ProcessCollapseLevels();
        }

        private void Collapse(int line)
        {
            // Moves the run of rows just below that are deeper than the fold row into its Lines:
            // if rows 3 to 7 are deeper than row 2, c ends at 8 and five rows move, so a caret on
            // row 10 goes to row 5 and one on row 5 goes to (0,2).
            int c = line + 1;
            ColoredTextLine parent = Lines[line];

            List<ColoredTextLine> _remove = new List<ColoredTextLine>();

            while (Exists(c) && Lines[c].CollapseLevel > parent.CollapseLevel)
                _remove.Add(Lines[c++]);

            foreach (ColoredTextLine l in _remove)
            {
                Lines.Remove(l);
                parent.Lines.Add(l);
            }

            // The caret stays on its line, or goes to the fold line that now holds it
            if (CursorPos.Y >= c)
                CursorPos.Y -= _remove.Count;
            else if (CursorPos.Y > line)
                MoveCursorTo(0, line);
            HighlightPos = null;
        }

        private void Expand(int line)
        {
            // Puts the hidden rows back right after the row and empties its list; the caret is not
            // moved, so callers shift it themselves as DeletePrevChar does.
            if (!Exists(line)) return;
            
            ColoredTextLine parent = Lines[line];

            if (Lines.Count == line + 1)
            {
                Lines.AddRange(parent.Lines);
                parent.Lines.Clear();
            }
            else
            {
                Lines.InsertRange(line + 1, parent.Lines);
                parent.Lines.Clear();
            }
        }

        private ColoredTextLine Indent(int level)
        {
            string ind;

            // One space per level up to 10 spaces, and no indent for a negative level; level 3
            // gives three spaces.
            switch (level)
            {
                case 0: /* Don't change */ ind = ""; break;
                case 1: /* Don't change */ ind = " "; break;
                case 2: /* Don't change */ ind = "  "; break;
                case 3: /* Don't change */ ind = "   "; break;
                case 4: /* Don't change */ ind = "    "; break;
                case 5: /* Don't change */ ind = "     "; break;
                case 6: /* Don't change */ ind = "      "; break;
                case 7: /* Don't change */ ind = "       "; break;
                case 8: /* Don't change */ ind = "        "; break;
                case 9: /* Don't change */ ind = "         "; break;
                default: /* Don't change */ ind = "          "; break;
            }

            if (level < 0) ind = "";

            return new ColoredTextLine(ind, false);
        }

        #endregion

        ///////////////////////////////////////////////////////////////////////////////

        #region

        public int DisplayedLines 
        {
            get { return _displayedlines; }
            set { _displayedlines = value; }
        }

        #endregion

    }

}
