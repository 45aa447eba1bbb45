using System.Linq;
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
