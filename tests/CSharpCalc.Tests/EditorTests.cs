using System.Linq;
using System.Windows.Forms;
using CSharpCalc;
using Xunit;

namespace CSharpCalc.Tests
{
    public class EditorTests
    {
        private static string Text(CSharpCodeEditorControl editor)
        {
            return editor.GetText(true).Trim();
        }

        /// <summary>
        /// The folded editor text: line 1 "void f() {" holds " x;" and "}", line 2 is "y".
        /// </summary>
        private static CSharpCodeEditorControl FoldedEditor()
        {
            CSharpCodeEditorControl editor = new CSharpCodeEditorControl();
            editor.SetText("void f() {\n x;\n}\ny");
            editor.CodeRepository.ToggleCollapseState(1);
            Assert.Equal(2, editor.CodeRepository.Lines[1].Lines.Count);
            return editor;
        }

        private static void Type(Control display, string text)
        {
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
            Assert.Equal(1, lines[1].LineNumber);
            Assert.Equal(TextType.Reserved, lines[0][0].TextContext);
            Assert.Equal(TextType.Default, lines[0][4].TextContext);
            Assert.Equal(TextType.Comment, lines[0][14].TextContext);
            Assert.Equal(TextType.Reserved, lines[1][0].TextContext);
            Assert.Equal(TextType.String, lines[1][12].TextContext);

            Gui.Call(display, "OnMouseDown", display, At(4, 0));
            Gui.Call(display, "OnMouseMove", display, At(9, 0));
            Assert.Equal("x = 1", editor.GetSelectedText());
            Type(display, "y");
            Assert.Equal("int y; // c\r\nstring s = \"a\";", Text(editor));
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

            Gui.Call(gutter, "OnMouseClick", gutter, At(0, 1));
            Assert.True(repository.Lines[1].Expandable);
            Assert.Equal("class A {", Gui.Editor.GetText(false).Trim());
            Assert.Equal(code, Text(Gui.Editor));
            Gui.Call(gutter, "OnMouseClick", gutter, At(0, 1));
            Assert.Equal(code, Gui.Editor.GetText(false).Trim());

            Gui.Click("CollapseAllMenuItem");
            Assert.False(repository.Lines[1].Expandable);
            Assert.True(repository.Lines[2].Expandable);
            Assert.Equal("class A {\r\n void f() {\r\n}", Gui.Editor.GetText(false).Trim());
            Assert.Equal(code, Text(Gui.Editor));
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

            editor.SetText("new");
            editor.CodeRepository.InsertChar('!');
            Assert.Equal("!\r\nnew", Text(editor));
        }

        [Fact]
        public void StringsAndCommentsAreColouredAfterAStar()
        {
            CSharpCodeEditorControl editor = new CSharpCodeEditorControl();
            editor.SetText("x = a * b; // note\ns = 2 * 3; t = \"str\";\n/* c */ int a; // d\n/** e **/ int b;");
            var lines = editor.CodeRepository.Lines;

            Assert.Equal(TextType.Comment, lines[1][12].TextContext);
            Assert.Equal(TextType.String, lines[2][18].TextContext);
            Assert.Equal(TextType.Comment, lines[3][16].TextContext);
            Assert.Equal(TextType.Default, lines[3][8].TextContext);
            Assert.Equal(TextType.Default, lines[4][10].TextContext);
        }

        [Fact]
        public void PastedLineEndsLeaveNoCarriageReturn()
        {
            CSharpCodeEditorControl editor = new CSharpCodeEditorControl();
            editor.SetText("abc");
            editor.CodeRepository.MoveCursorTo(1, 1);
            editor.InsertText("bc\r\nde");
            Assert.Equal("abc\r\ndebc", Text(editor));
        }

        [Fact]
        public void DeletingIntoAFoldedLineKeepsTheCodeInOrder()
        {
            //A selection from the end of the folded line to the start of the next one
            CSharpCodeEditorControl editor = FoldedEditor();
            editor.CodeRepository.MoveCursorTo(10, 1);
            editor.CodeRepository.BeginHighlight();
            editor.CodeRepository.MoveCursorTo(0, 2);
            editor.DelSelectedText();
            Assert.Equal("void f() {y", Text(editor));

            //Backspace at the start of the line after the folded one
            editor = FoldedEditor();
            editor.CodeRepository.MoveCursorTo(0, 2);
            editor.CodeRepository.Backspace();
            Assert.Equal("void f() {\r\n x;\r\n}y", Text(editor));
        }
    }
}
