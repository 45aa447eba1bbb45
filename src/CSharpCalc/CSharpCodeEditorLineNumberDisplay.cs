/*
 * Draws the gutter beside the code editor: right-aligned line numbers plus a fold column with
 * minus boxes for collapsable lines and plus boxes for expandable ones. It reads lines from the
 * shared CodeRepository by cursor iteration, calling GetFirstLine and then GetNextLine until null.
 * The repository's DisplayedLines serves as the running row counter, so painting and clicks walk
 * the same sequence of rows. A click toggles folding of the line in the clicked row, then calls
 * the owner's update and invalidate delegates so the editor can lay out and repaint.
 */
namespace CSharpCalc {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

public class CSharpCodeEditorLineNumberDisplay : UserControl {
        /// <summary>
        /// Set by the owner; while it is null, painting draws only the background.
        /// </summary>
        public CSharpCodeEditorTextRepository CodeRepository = null;
        public CSharpCodeEditorUpdateControlDelegate UpdateControlDelegate = null;
        public CSharpCodeEditorInvalidateControlDelegate InvalidateControlDelegate = null;

        public CSharpCodeEditorLineNumberDisplay() {
            InitializeComponent();
        }
        /// <summary>
        /// DisplayedLines is reset before the walk because DrawLine takes its y position from it
        /// and increments it per row. For example, with LineHeight 15 the third row is drawn at
        /// y=30.
        /// </summary>
        private void OnPaint(object sender, PaintEventArgs e) {
            Graphics GC = e.Graphics;
            CSharpCodeEditorStyles.Initialize(GC, false);
            ColoredTextLine line = null;
            DrawBackground(GC);
            if (CodeRepository == null) {
                return;
            }
            CodeRepository.DisplayedLines = 0;
            line = CodeRepository.GetFirstLine();
            while (line != null) {
                DrawLine(GC, line);
                line = CodeRepository.GetNextLine();
            }
        }
        /// <summary>
        /// Everything is placed relative to Width, so a resize needs a full repaint.
        /// </summary>
        private void OnResize(object sender, EventArgs e) {
            this.Invalidate();
        }
        /// <summary>
        /// Converts the click's y to a row index and walks rows in paint order until the counter
        /// reaches it. It then toggles that line by its LineIndex, which need not equal the row
        /// number. A click below the last row toggles nothing, yet both delegates still run.
        /// </summary>
        private void OnMouseClick(object sender, MouseEventArgs e) {
            int line_y_position = CSharpCodeEditorStyles.HeightInLines(e.Y);
            ColoredTextLine line = null;
            int index = 0;
            line = CodeRepository.GetFirstLine();
            while (line != null) {
                if (index == line_y_position) {
                    CodeRepository.ToggleCollapseState(line.LineIndex);
                    break;
                }
                line = CodeRepository.GetNextLine();
                ++index;
            }
            UpdateControl();
            InvalidateControl();
        }
        private void UpdateControl() {
            if (UpdateControlDelegate != null) {
                UpdateControlDelegate();
            }
        }
        private void InvalidateControl() {
            if (InvalidateControlDelegate != null) {
                InvalidateControlDelegate();
            }
        }
        /// <summary>
        /// Fills a 15-pixel white strip at the right edge, with a separator on its left border and
        /// a fold guide at Width - 7. For the default width of 76, the strip spans x=61 to 76 and
        /// the guide sits at 69, the centre of the 8-pixel markers placed at Width - 11.
        /// </summary>
        private void DrawBackground(Graphics GC) {
            GC.FillRectangle(Brushes.White, this.Width - 15, 0, 15, this.Height);
            GC.DrawLine(CSharpCodeEditorStyles.NumberSeparatorPen, this.Width - 15, 0, this.Width - 15, this.Height);
            GC.DrawLine(CSharpCodeEditorStyles.CollapseLinePen, this.Width - 7, 0, this.Width - 7, this.Height);
        }
        /// <summary>
        /// Right-aligns the number so it ends 20 pixels from the right edge, 5 pixels left of the
        /// fold strip.
        /// </summary>
        private void DrawLine(Graphics GC, ColoredTextLine line) {
            string text = line.LineNumber.ToString();
            float text_width = GC.MeasureString(text, CSharpCodeEditorStyles.CodeFont).Width;
            GC.DrawString(text, CSharpCodeEditorStyles.CodeFont, CSharpCodeEditorStyles.NumberBrush, this.Width - 20 - text_width, CSharpCodeEditorStyles.LineHeight * CodeRepository.DisplayedLines);
            if (line.Collapsable) {
                DrawMinus(GC, this.Width - 11, CSharpCodeEditorStyles.LineHeight * CodeRepository.DisplayedLines + 4);
            }
            if (line.Expandable) {
                DrawPlus(GC, this.Width - 11, CSharpCodeEditorStyles.LineHeight * CodeRepository.DisplayedLines + 4);
            }
            ++CodeRepository.DisplayedLines;
        }
        /// <summary>
        /// The white fill hides the guide line inside the box; the plus is the minus bar with a
        /// vertical bar added.
        /// </summary>
        private void DrawPlus(Graphics GC, int x, int y) {
            GC.FillRectangle(Brushes.White, x, y, 8, 8);
            GC.DrawRectangle(CSharpCodeEditorStyles.CollapsePen, x, y, 8, 8);
            GC.DrawLine(CSharpCodeEditorStyles.CollapsePen, x + 2, y + 4, x + 6, y + 4);
            GC.DrawLine(CSharpCodeEditorStyles.CollapsePen, x + 4, y + 2, x + 4, y + 6);
        }
        private void DrawMinus(Graphics GC, int x, int y) {
            GC.FillRectangle(Brushes.White, x, y, 8, 8);
            GC.DrawRectangle(CSharpCodeEditorStyles.CollapsePen, x, y, 8, 8);
            GC.DrawLine(CSharpCodeEditorStyles.CollapsePen, x + 2, y + 4, x + 6, y + 4);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private IContainer components;

        /// <summary>
        /// Double buffering keeps the full repaint on every paint from flickering.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // CSharpCodeEditorLineNumberDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(10, 10);
            this.Name = "CSharpCodeEditorLineNumberDisplay";
            this.Size = new System.Drawing.Size(76, 287);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            this.Resize += new System.EventHandler(this.OnResize);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
