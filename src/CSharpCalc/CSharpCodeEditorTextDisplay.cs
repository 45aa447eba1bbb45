/*
 * Turns keyboard and mouse input into calls on a shared CodeRepository and paints that
 * repository's visible lines, selection and caret. The repository owns all cursor, selection and
 * scroll state. Each input handler changes that state, usually keeps the caret in view, then asks
 * the host through two delegates to update and repaint. OnPaint walks the repository's lines in
 * order. DrawLine uses the repository's DisplayedLines counter as the row to draw on, so OnPaint
 * must reset it to zero before the walk.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace CSharpCalc
{
	public class CSharpCodeEditorTextDisplay : System.Windows.Forms.UserControl
	{
		public CSharpCodeEditorTextRepository  CodeRepository;
		/// <summary>
		/// Called through UpdateControl and InvalidateControl only when set; without
		/// InvalidateControlDelegate, none of these handlers requests a repaint.
		/// </summary>
		public CSharpCodeEditorUpdateControlDelegate UpdateControlDelegate;
		public CSharpCodeEditorInvalidateControlDelegate InvalidateControlDelegate;

		private System.ComponentModel.IContainer components;
		public CSharpCodeEditorTextDisplay()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The wheel handler is attached here because the designer code below does not wire
			// MouseWheel.
			this.MouseWheel += new MouseEventHandler(OnMouseWheel);
		}

		private void OnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics GC = e.Graphics;
			// initialize spreadsheet display parameters
			CSharpCodeEditorStyles.Initialize(GC, false);
			ColoredTextLine line = null;

			if(CodeRepository == null) return;

			// Recomputed on every paint, so a resize takes effect on the next paint.
			CodeRepository.HeightInLines = 
					CSharpCodeEditorStyles.HeightInLines(Height);

			// DrawLine reads this as the row index and increments it, so without this reset each
			// paint would draw further down.
			CodeRepository.DisplayedLines = 0;
			// draw
			line = CodeRepository.GetFirstLine();
			while(line!=null)
			{
				DrawLine(GC, line);
				line = CodeRepository.GetNextLine();
			}
			// Caret coordinates are relative to the scroll origin: CursorX 12 with FirstColumn 4
			// puts the caret at visible column 8.
			DrawCaret(GC,
					  CodeRepository.CursorX - CodeRepository.FirstColumn, 
					  CodeRepository.CursorY - CodeRepository.FirstLine);
		}

		private void OnResize(object sender, System.EventArgs e)
		{
			InvalidateControl();
		}



		private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Navigation keys call CheckHighlightingGesture before moving, so a Shift selection
			// starts from the caret's old position.
			bool changed = false;
			if(e.KeyCode==Keys.Left) 
			{
				CheckHighlightingGesture();
				CodeRepository.DecCursorX(); 
				changed = true;
			}
			if(e.KeyCode==Keys.Right)
			{
				CheckHighlightingGesture();
				CodeRepository.IncCursorX();
				changed = true;
			}
			if(e.KeyCode==Keys.Up)
			{
				CheckHighlightingGesture();
				CodeRepository.DecCursorY();
				changed = true;
			}
			if(e.KeyCode==Keys.Down)
			{
				CheckHighlightingGesture();
				CodeRepository.IncCursorY();
				changed = true;
			}
			if(e.KeyCode==Keys.Home) 
			{
				CheckHighlightingGesture();
				CodeRepository.MoveCursorToStart();
				changed = true;
			}
			if(e.KeyCode==Keys.End)
			{
				CheckHighlightingGesture();
				CodeRepository.MoveCursorToEnd(); 
				changed = true;
			}
			if(e.KeyCode==Keys.PageUp)
			{
				CheckHighlightingGesture();
				CodeRepository.PageUpCursor(DisplayHeight);
				changed = true;
			}
			if(e.KeyCode==Keys.PageDown)
			{
				CheckHighlightingGesture();
				CodeRepository.PageDownCursor(DisplayHeight);
				changed = true;
			}
			if(e.KeyCode==Keys.Return)
			{
				// Any selection is removed before the new line is inserted, so Enter replaces
				// selected text.
				CodeRepository.DelSelectedText();
				CodeRepository.InsertLine();
				changed = true;
			}
			if(e.KeyCode==Keys.Delete)
			{
				CodeRepository.Delete();
				changed = true;
			}
			if(e.KeyCode==Keys.Back)
			{
				CodeRepository.Backspace();
				changed = true;
			}
			if(changed)
			{
				// Scrolls the caret into view before the host update and repaint, so both see the
				// final scroll position.
				CodeRepository.EnsureCaretVisible(DisplayWidth, DisplayHeight);
				UpdateControl();
				InvalidateControl();
		
			}
		}

		private void OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		/// OnKeyPress
		private void OnKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter, Backspace and similar keys also arrive here as control characters; OnKeyDown
			// already handles them, and skipping them avoids acting twice.
			if(char.IsControl(e.KeyChar))
				return; 
			CodeRepository.DelSelectedText();
			CodeRepository.InsertChar(e.KeyChar);
			CodeRepository.EnsureCaretVisible(DisplayWidth, DisplayHeight);
			UpdateControl();
			InvalidateControl();
		}

		private void OnPreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			if(e.KeyCode == Keys.Left || e.KeyCode == Keys.Right ||
				e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
			{
				// Without this, Windows Forms treats arrow keys as focus navigation and they never
				// reach OnKeyDown.
				e.IsInputKey = true; 
			}
		}
		private void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Shift-click extends a selection from the current caret, while a plain click clears
			// the selection before the caret moves.
			if(ShiftFlag)
				CodeRepository.BeginHighlight();
			else
				CodeRepository.EndHighlight();
			CodeRepository.MoveCursorTo(GetCharXPos(e.X),GetCharYPos(e.Y));
			CodeRepository.EnsureCaretVisible(DisplayWidth, DisplayHeight);
			UpdateControl();
			InvalidateControl();
		}

		private void OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				// During a left-button drag, the first move starts a selection anchored where
				// MouseDown put the caret.
				if(CodeRepository.HighlightPos == null)
					CodeRepository.BeginHighlight();
				CodeRepository.MoveCursorTo(GetCharXPos(e.X),GetCharYPos(e.Y));
				CodeRepository.EnsureCaretVisible(DisplayWidth, DisplayHeight);
				UpdateControl();
				InvalidateControl();
			}
		}


		private void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		/// OnMouseScroll
		private void OnMouseWheel(object sender, MouseEventArgs e)
		{
			if(e.Delta ==0)
				return;
			// A negative Delta scrolls down five lines and a positive one scrolls up; no bounds
			// are checked here.
			if(e.Delta <0) CodeRepository.FirstLine+=5; else CodeRepository.FirstLine-=5;
			UpdateControl();
			InvalidateControl();
		}

		// helper properties
		public int DisplayWidth
		{
			get 
			{
				return CSharpCodeEditorStyles.WidthInCharacters(this.Width);
			}
		}

		public int DisplayHeight
		{
			get 
			{
				return CSharpCodeEditorStyles.HeightInLines(this.Height);
			}
		}
		public bool ShiftFlag
		{
			get
			{
				// True only when Shift is the sole modifier, so Ctrl+Shift yields false.
				if ((Control.ModifierKeys == Keys.Shift))
					return true;
				return false;
			}
		}



		private void DrawLine(Graphics GC, ColoredTextLine line)
		{		
			// A negative start column places characters left of the view at negative x: with
			// FirstColumn 3, character 3 lands at x 0.
			int j = -CodeRepository.FirstColumn;
			int i = CodeRepository.DisplayedLines;

			// Token highlighting for this line is processed before its characters are read.
			CodeRepository.ProcessTokenHighlighting(line.LineIndex);

			for(int  k =0; k<line.Length; k++)
			{
				ColoredChar ch = line[k];
				if(ch.IsHighlighted)
				{
					// The cell is one pixel wider than CharWidth, so adjacent highlighted cells
					// overlap by a pixel.
					GC.FillRectangle(CSharpCodeEditorStyles.HighlightBGBrush,
							(j+k)*CSharpCodeEditorStyles.CharWidth, 
							i*CSharpCodeEditorStyles.LineHeight,
							CSharpCodeEditorStyles.CharWidth+1,
							CSharpCodeEditorStyles.LineHeight);
					GC.DrawString(ch.C.ToString(), CSharpCodeEditorStyles.CodeFont,
						CSharpCodeEditorStyles.HighlightFGBrush,
						(j + k)*CSharpCodeEditorStyles.CharWidth - CSharpCodeEditorStyles.CharOffset,
						i*CSharpCodeEditorStyles.LineHeight);
				}
				else
				{
					GC.DrawString(ch.C.ToString(), CSharpCodeEditorStyles.CodeFont,
						CSharpCodeEditorStyles.Get(ch.TextContext),
						(j + k)*CSharpCodeEditorStyles.CharWidth -
							CSharpCodeEditorStyles.CharOffset,
						i*CSharpCodeEditorStyles.LineHeight);
				}
			}
			// The "{..}" marker is drawn in the cell just after the line's last character.
			if(line.Expandable)
				GC.DrawString("{..}", CSharpCodeEditorStyles.CodeFont,
					CSharpCodeEditorStyles.EtcBrush,
					(j + line.Length)*CSharpCodeEditorStyles.CharWidth -
					CSharpCodeEditorStyles.CharOffset,
					i*CSharpCodeEditorStyles.LineHeight);
			//update display counters			
			CodeRepository.DisplayedLines++;

		}

		/// CheckHighlightingGesture
		public void CheckHighlightingGesture()
		{
			// Shift begins a selection and no Shift ends it, so every navigation key either
			// extends or clears the selection.
			if(ShiftFlag)
				CodeRepository.BeginHighlight();
			if(!ShiftFlag)
				CodeRepository.EndHighlight();
		}
		/// DrawCaret
		private void DrawCaret(Graphics GC, int x, int y)
		{
			// At column 0 the caret is drawn at pixel 0, not at the general formula's offset of 1
			// - CharOffset.
			if(x==0)	
			{
				GC.DrawLine(CSharpCodeEditorStyles.CaretPen,
							0, 
							y*CSharpCodeEditorStyles.LineHeight,
							0, 
							(y+1)*CSharpCodeEditorStyles.LineHeight);
			}
			else
			{
				GC.DrawLine(CSharpCodeEditorStyles.CaretPen, 
					x*CSharpCodeEditorStyles.CharWidth-CSharpCodeEditorStyles.CharOffset+1,
					y*CSharpCodeEditorStyles.LineHeight,
					x*CSharpCodeEditorStyles.CharWidth-CSharpCodeEditorStyles.CharOffset+1,
					(y+1)*CSharpCodeEditorStyles.LineHeight);
			}
		}


		private int GetCharXPos(int pixelx)
		{
			// Rounds to the nearest character boundary: with CharWidth 8, pixel 13 gives (13+4)/8
			// = column 2 past FirstColumn.
			return CodeRepository.FirstColumn + 
				(pixelx + CSharpCodeEditorStyles.CharWidth/2)/CSharpCodeEditorStyles.CharWidth;
		}

		private int GetCharYPos(int pixely)
		{
			// Integer division assigns a click anywhere inside a line's height to that line.
			return CodeRepository.FirstLine + 
				pixely / CSharpCodeEditorStyles.LineHeight;
		}

		private void UpdateControl()
		{
			if(UpdateControlDelegate != null)
				UpdateControlDelegate();
		}

		private void InvalidateControl()
		{
			if(InvalidateControlDelegate != null)
				InvalidateControlDelegate();
		}

		/// <summary>
		/// Returns true for the four arrow keys and Return.
		/// </summary>
		private bool IsHandledControlKey(Keys key)
		{
			if(key == Keys.Left) return true;
			if(key == Keys.Right) return true;
			if(key == Keys.Up) return true;
			if(key == Keys.Down) return true;
			if(key == Keys.Return) return true;
			return false;
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit Dispose, not during
			// finalization.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CSharpCodeEditorTextDisplay
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.DoubleBuffered = true;
			this.Margin = new Padding(0);
			this.Name = "CSharpCodeEditorTextDisplay";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
			this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnPreviewKeyDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
			this.Resize += new System.EventHandler(this.OnResize);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
