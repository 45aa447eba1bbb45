/*
 * Checks the compile path through CSCCalculatorStub. SetCode takes editor text with its
 * <classcode>, <maincode> and //inline parts, Compile builds it, and each failure becomes a
 * CSCError whose position points back into the editor text. One test runs a combined script
 * through Gui.RunScript and inspects how CSCCodeSegmentation split it; another only compiles a 3D
 * scene script.
 */
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using CSharpCalc;
using Xunit;

namespace CSharpCalc.Tests
{
    public class CompilerTests
    {
        /// <summary>
        /// Compiles editor text the way OnCompile does and returns the first error.
        /// </summary>
        private static CSCError FirstError(string code)
        {
            // Compile returns false here because the code holds an error; a text that SetCode
            // refuses fails the first assertion instead.
            Assert.True(CSCCalculatorStub.SetCode(code));
            Assert.False(CSCCalculatorStub.Compile());
            // Warnings can come before errors in the list, so the first entry that is not a
            // warning is wrapped; a run with warnings alone would make First throw.
            return new CSCError(CSCCalculatorStub.Results.Errors.Cast<CompilerError>().First(e => !e.IsWarning));
        }

        [Fact]
        public void ErrorsReportTheLineOfTheFaultyCode()
        {
            CSCError error = FirstError("<maincode>\r\nint y = undefinedVar;\r\n<maincode>\r\nint z=1;\r\n");
            Assert.Equal(1, error.Line);
            Assert.Equal("CS0103", error.ErrorNo);

            error = FirstError("<classcode>\r\nclass A { int F() { return undefinedVar; } }\r\n<maincode>\r\nint z=1;\r\n");
            Assert.Equal(1, error.Line);
            Assert.Contains("undefinedVar", error.ErrorText);

            error = FirstError("int a = 1;\r\nint b = undefinedVar;\r\nint c = 2;\r\n");
            // Text with no section markers also reports its second line as 1.
            Assert.Equal(1, error.Line);

            //An error inside an inline file names the file instead of a line
            Directory.CreateDirectory(CSCWorkspaceManager.InlineFolder);
            // An error in a file pulled in by //inline has no editor line, so LineStr stays empty
            // and the text ends with the file's full path.
            string inline = Path.Combine(CSCWorkspaceManager.InlineFolder, "faulty.cs");
            File.WriteAllText(inline, "public class Faulty { int f = undefinedVar; }");
            error = FirstError("//inline faulty.cs\r\nint z=1;\r\n");
            Assert.Equal("", error.LineStr);
            Assert.Equal(Settings.InlineCompilationError + inline, error.ErrorText);
        }
    
        [Fact]
        public void ScriptSectionsAndInlineFilesMakeOneProgram()
        {
            Directory.CreateDirectory(CSCWorkspaceManager.InlineFolder);
            File.WriteAllText(Path.Combine(CSCWorkspaceManager.InlineFolder, "twice.cs"),
                "public static class Twice { public static int Of(int x) { return 2 * x; } }");
            // Twice comes from the inline file and Adder from the class section, and the main
            // section combines them: Twice.Of(2) is 4, plus 1 gives sum=5.
            string output = Gui.RunScript("//inline twice.cs\r\n<classcode>\r\n" +
                "public class Adder { public static int Add(int a, int b) { return a + b; } }\r\n" +
                "<maincode>\r\nCSCConsole.Recordln(\"sum=\" + Adder.Add(Twice.Of(2), 1));\r\n");
            Assert.Contains("sum=5", output);
            // The segmentation keeps the class declaration in the class code and the call in the
            // main code.
            Assert.Contains("class Adder", CSCCodeSegmentation.GetClassCode());
            Assert.DoesNotContain("Adder.Add", CSCCodeSegmentation.GetClassCode());
            Assert.Contains("Adder.Add", CSCCodeSegmentation.GetMainCode());

            //Inline files come from the Inline folder only
            File.WriteAllText(Path.Combine(CSCWorkspaceManager.WorkspaceFolder, "outside.cs"), "");
            // The file exists, yet SetCode refuses the name because ../ would leave the Inline
            // folder.
            Assert.False(CSCCalculatorStub.SetCode("//inline ../outside.cs"));
        }

        [Fact]
        public void ThreeDimensionalScriptsCompile()
        {
            // Only compilation is checked; it shows that the 3D types and Color resolve although
            // the script has no using line.
            Assert.True(CSCCalculatorStub.SetCode(
                "CSC3DObject o = CSC3DFactory.CreateCube();\r\n" +
                "o.SetDiffuse(new CSC3DTexture(CSC3DTextureType.Checker, CSC3DTextureSize.Small));\r\n" +
                "o.SetSpecular(Color.White, 40);\r\n" +
                "o.SetEmissive(Color.Red);\r\n" +
                "CSC3DObjectGroup g = CSC3DFactory.CreateCoordinateTripod(1);\r\n" +
                "g.SetSpecular(Color.White, 40);\r\n" +
                "g.SetEmissive(Color.Blue);\r\n" +
                "CSC3DScene.BeginConstruction();\r\n" +
                "CSC3DScene.Add(o);\r\n" +
                "CSC3DScene.Add(g);\r\n" +
                "CSC3DScene.SetAmbientLightColor(Color.Gray);\r\n" +
                "CSC3DScene.SetDirectionalLightColor(Color.White);\r\n" +
                "CSC3DScene.EndConstruction();\r\n" +
                "CSC3DScene.Render();\r\n"));
            Assert.True(CSCCalculatorStub.Compile());
            Assert.False(CSCCalculatorStub.Results.Errors.HasErrors);
        }
    }
}
