/*
 * Tests the code editor control, mostly on its own. Keystrokes and mouse events go straight to the
 * private handlers of its TextDisplay and gutter through Gui.Call, and the tests read the results
 * back from CodeRepository as text, caret and colouring. MoveCursorTo takes the column first, then
 * the line, both counted from zero. Folding, undo history, selection clearing and syntax colouring
 * are each checked on small texts.
 */
using System.Linq;
using System.Windows.Forms;
using CSharpCalc;
using Xunit;

namespace CSharpCalc.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// GetText(true) includes text hidden in folded blocks; Trim drops the line ends around it.
        /// </summary>
        private static string Text(CSharpCodeEditorControl editor)
        {
            return editor.GetText(true).Trim();
        }

        /// <summary>
        /// The folded editor text: line 0 "void f() {" holds " x;" and "}", line 1 is "y".
        /// </summary>
        private static CSharpCodeEditorControl FoldedEditor()
        {
            CSharpCodeEditorControl editor = new CSharpCodeEditorControl();
            editor.SetText("void f() {\n x;\n}\ny");
            editor.CodeRepository.ToggleCollapseState(0);
            Assert.Equal(2, editor.CodeRepository.Lines[0].Lines.Count);
            return editor;
        }

        private static void Type(Control display, string text)
        {
            // Each character goes through OnKeyPress, so editing follows the same path as typing.
            foreach (char c in text)
                Gui.Call(display, "OnKeyPress", display, new KeyPressEventArgs(c));
        }

        private static void Key(Control display, Keys key, int times = 1)
        {
            for (int i = 0; i < times; i++)
                Gui.Call(display, "OnKeyDown", display, new KeyEventArgs(key));
        }

        private static MouseEventArgs At(int column, int line)
        {
            // Converts a text cell to pixels; the extra pixel puts the point inside the line
            // instead of on its top edge.
            return new MouseEventArgs(MouseButtons.Left, 1, column * CSharpCodeEditorStyles.CharWidth,
                line * CSharpCodeEditorStyles.LineHeight + 1, 0);
        }

        [Fact]
        public void TypingEditsSelectsColoursAndNumbersLines()
        {
            Form form = new Form();
            CSharpCodeEditorControl editor = new CSharpCodeEditorControl();
            editor.Dock = DockStyle.Fill;
            form.Controls.Add(editor);
            form.Show();
            Control display = Gui.Field<Control>(editor, "TextDisplay");

            Type(display, "int xx = 1; // c");
            Key(display, Keys.Home);
            Key(display, Keys.Right, 5);
            Key(display, Keys.Delete);
            Key(display, Keys.End);
            Key(display, Keys.Return);
            Type(display, "string s = \"a\";;");
            Key(display, Keys.Back);
            Assert.Equal("int x = 1; // c\r\nstring s = \"a\";", Text(editor));

            display.Refresh();
            var lines = editor.CodeRepository.Lines;
            // Line numbers start at zero, so the second line is 1.
            Assert.Equal(1, lines[1].LineNumber);
            Assert.Equal(TextType.Reserved, lines[0][0].TextContext);
            Assert.Equal(TextType.Default, lines[0][4].TextContext);
            Assert.Equal(TextType.Comment, lines[0][14].TextContext);
            Assert.Equal(TextType.Reserved, lines[1][0].TextContext);
            Assert.Equal(TextType.String, lines[1][12].TextContext);

            // Dragging from column 4 to column 9 selects columns 4 to 8, the text "x = 1", which
            // the typed y then replaces.
            Gui.Call(display, "OnMouseDown", display, At(4, 0));
            Gui.Call(display, "OnMouseMove", display, At(9, 0));
            Assert.Equal("x = 1", editor.GetSelectedText());
            Type(display, "y");
            Assert.Equal("int y; // c\r\nstring s = \"a\";", Text(editor));

            //Typing on past the right edge scrolls the caret into view
            Key(display, Keys.End);
            // A hundred characters run past the visible width; the caret must then lie within the
            // shown columns, and the horizontal scroll bar must sit on FirstColumn.
            Type(display, new string('z', 100));
            CSharpCodeEditorTextRepository repository = editor.CodeRepository;
            Assert.InRange(repository.CursorX - repository.FirstColumn, 0, ((CSharpCodeEditorTextDisplay)display).DisplayWidth - 1);
            Assert.Equal(repository.FirstColumn, Gui.Field<HScrollBar>(editor, "HorizontalScrollBar").Value);
            form.Dispose();
        }

        [Fact]
        public void GutterClicksAndCollapseAllFoldBlocksButKeepTheCode()
        {
            string code = "class A {\r\n void f() {\r\n  x;\r\n }\r\n}";
            Gui.Editor.SetText(code);
            Settings.Unsaved = false;
            Control gutter = Gui.Field<Control>(Gui.Editor, "LineNumberDisplay");
            CSharpCodeEditorTextRepository repository = Gui.Editor.CodeRepository;

            Gui.Call(gutter, "OnMouseClick", gutter, At(0, 0));
            Assert.True(repository.Lines[0].Expandable);
            Assert.Equal("class A {", Gui.Editor.GetText(false).Trim());
            Assert.Equal(code, Text(Gui.Editor));
            Gui.Call(gutter, "OnMouseClick", gutter, At(0, 0));
            Assert.Equal(code, Gui.Editor.GetText(false).Trim());

            Gui.Click("CollapseAllMenuItem");
            Assert.False(repository.Lines[0].Expandable);
            Assert.True(repository.Lines[1].Expandable);
            Assert.Equal("class A {\r\n void f() {\r\n}", Gui.Editor.GetText(false).Trim());
            Assert.Equal(code, Text(Gui.Editor));
        }

        [Fact]
        public void CollapseAllLeavesTheCaretOnAShownLine()
        {
            CSharpCodeEditorControl editor = new CSharpCodeEditorControl();
            Control display = Gui.Field<Control>(editor, "TextDisplay");
            string code = "class A {\n void f() {\n  x;\n }\n}\ny";

            //After the block the caret moves up with its line, and the selection goes
            editor.SetText(code);
            editor.CodeRepository.MoveCursorTo(0, 5);
            editor.CodeRepository.BeginHighlight();
            editor.CodeRepository.MoveCursorTo(1, 5);
            editor.CollapseAll(1);
            Type(display, "z");
            Assert.Equal("class A {\r\n void f() {\r\n  x;\r\n }\r\n}\r\nyz", Text(editor));

            //Inside the block it goes to the fold line
            editor.SetText(code);
            editor.CodeRepository.MoveCursorTo(2, 2);
            editor.CollapseAll(1);
            Type(display, "z");
            Assert.Equal("class A {\r\nz void f() {\r\n  x;\r\n }\r\n}\r\ny", Text(editor));
        }

        [Fact]
        public void SetTextHoldsJustTheTextAndStartsTheHistory()
        {
            CSharpCodeEditorControl editor = new CSharpCodeEditorControl();
            editor.SetText("a\nb");
            Assert.Equal("a", editor.CodeRepository.Lines[0].GetString());
            // Lines holds an entry at index 2, beyond the two text lines, and that entry is
            // numbered 2.
            Assert.Equal(2, editor.CodeRepository.Lines[2].LineNumber);
            // The set text is the start of the history, so undo has nothing earlier to return to.
            editor.UndoStep();
            Assert.Equal("a\r\nb", Text(editor));
        }

        [Fact]
        public void UndoAndNewTextLeaveNoSelectionBehind()
        {
            CSharpCodeEditorControl editor = new CSharpCodeEditorControl();
            editor.SetText("abc");
            editor.CodeRepository.MoveCursorTo(3, 0);
            // Trace: abc gets a line break and de. Undo then drops the selection from the end back
            // to the start, so Delete removes only the a at the caret.
            editor.InsertText("\r\nde");
            editor.CodeRepository.BeginHighlight();
            editor.CodeRepository.MoveCursorTo(0, 0);
            editor.UndoStep();
            editor.Delete();
            Assert.Equal("bc", Text(editor));

            editor.SetText("a\nb\nc");
            editor.CodeRepository.MoveCursorTo(1, 2);
            editor.CodeRepository.BeginHighlight();
            editor.CodeRepository.MoveCursorTo(0, 0);
            // SetText also clears the selection made on the old text and leaves the caret at the
            // start, so Delete removes the single x.
            editor.SetText("x");
            editor.Delete();
            Assert.Equal("", Text(editor));
        }

        [Fact]
        public void EnterSplitsAFoldedLastLine()
        {
            CSharpCodeEditorControl editor = new CSharpCodeEditorControl();
            Control display = Gui.Field<Control>(editor, "TextDisplay");
            editor.SetText("x{\n a");
            // With the block folded only one line shows. Return between x and { splits the fold
            // line, and the hidden line stays after {.
            editor.CodeRepository.ToggleCollapseState(0);
            Assert.Equal(1, editor.CodeRepository.NumLines);
            editor.CodeRepository.MoveCursorTo(1, 0);
            Key(display, Keys.Return);
            Assert.Equal("x\r\n{\r\n a", Text(editor));
            // The whole split is undone in one step.
            editor.UndoStep();
            Assert.Equal("x{\r\n a", Text(editor));
        }

        [Fact]
        public void EqualPositionsAreOneKey()
        {
            // Equals and GetHashCode must agree on an equal column and line for the set lookup to
            // find the position.
            Assert.Contains(new TextPosition(3, 1), new System.Collections.Generic.HashSet<TextPosition> { new TextPosition(3, 1) });
        }

        [Fact]
        public void SetTextAfterUndoStartsANewHistory()
        {
            CSharpCodeEditorControl editor = new CSharpCodeEditorControl();
            editor.SetText("abc");
            editor.CodeRepository.InsertChar('x');
            editor.CodeRepository.InsertChar('y');
            editor.UndoStep();
            editor.UndoStep();

            // After SetText the undone insertions do not come back into the new text, and ! lands
            // at column 0.
            editor.SetText("new");
            editor.CodeRepository.InsertChar('!');
            Assert.Equal("!new", Text(editor));
        }

        [Fact]
        public void StringsAndCommentsAreColouredAfterAStar()
        {
            CSharpCodeEditorControl editor = new CSharpCodeEditorControl();
            editor.SetText("x = a * b; // note\ns = 2 * 3; t = \"str\";\n/* c */ int a; // d\n/** e **/ int b;");
            var lines = editor.CodeRepository.Lines;

            // Column 12 is the second slash of // note, so the lone * before it did not open a
            // comment.
            Assert.Equal(TextType.Comment, lines[0][12].TextContext);
            // Column 18 is the r of "str", still coloured as string after 2 * 3.
            Assert.Equal(TextType.String, lines[1][18].TextContext);
            Assert.Equal(TextType.Comment, lines[2][16].TextContext);
            Assert.Equal(TextType.Default, lines[2][8].TextContext);
            Assert.Equal(TextType.Default, lines[3][10].TextContext);
        }

        [Fact]
        public void PastedLineEndsLeaveNoCarriageReturn()
        {
            CSharpCodeEditorControl editor = new CSharpCodeEditorControl();
            editor.SetText("abc");
            editor.CodeRepository.MoveCursorTo(1, 0);
            // The \r\n counts as one break: bc goes after a, de starts the new line, and the old
            // bc follows it.
            editor.InsertText("bc\r\nde");
            Assert.Equal("abc\r\ndebc", Text(editor));
        }

        [Fact]
        public void DeletingIntoAFoldedLineKeepsTheCodeInOrder()
        {
            //A selection from the end of the folded line to the start of the next one
            CSharpCodeEditorControl editor = FoldedEditor();
            // The selection ends at column 0 of y; deleting it removes the hidden lines and joins
            // y to the fold line.
            editor.CodeRepository.MoveCursorTo(10, 0);
            editor.CodeRepository.BeginHighlight();
            editor.CodeRepository.MoveCursorTo(0, 1);
            editor.DelSelectedText();
            Assert.Equal("void f() {y", Text(editor));

            //Backspace at the start of the line after the folded one
            editor = FoldedEditor();
            // Backspace at the start of y joins it after the last hidden line, the closing brace,
            // so the folded content stays in order.
            editor.CodeRepository.MoveCursorTo(0, 1);
            editor.CodeRepository.Backspace();
            Assert.Equal("void f() {\r\n x;\r\n}y", Text(editor));
        }
    }
}
