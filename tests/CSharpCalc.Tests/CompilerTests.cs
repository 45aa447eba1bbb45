using System.CodeDom.Compiler;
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
            Assert.True(CSCCalculatorStub.SetCode(code));
            Assert.False(CSCCalculatorStub.Compile());
            return new CSCError(CSCCalculatorStub.Results.Errors.Cast<CompilerError>().First(e => !e.IsWarning));
        }

        [Fact]
        public void ErrorsReportTheLineOfTheFaultyCode()
        {
            CSCError error = FirstError("\r\n<maincode>\r\nint y = undefinedVar;\r\n<maincode>\r\nint z=1;\r\n");
            Assert.Equal(2, error.Line);
            Assert.Equal("CS0103", error.ErrorNo);

            error = FirstError("\r\n<classcode>\r\nclass A { int F() { return undefinedVar; } }\r\n<maincode>\r\nint z=1;\r\n");
            Assert.Equal(2, error.Line);
            Assert.Contains("undefinedVar", error.ErrorText);

            error = FirstError("\r\nint a = 1;\r\nint b = undefinedVar;\r\nint c = 2;\r\n");
            Assert.Equal(2, error.Line);
        }
    
        [Fact]
        public void ScriptsPassDrawingColorsTo3DObjects()
        {
            Assert.True(CSCCalculatorStub.SetCode(
                "CSC3DObject o = CSC3DFactory.CreateCube();\r\n" +
                "o.SetSpecular(Color.White, 40);\r\n" +
                "o.SetEmissive(Color.Red);\r\n" +
                "CSC3DObjectGroup g = CSC3DFactory.CreateCoordinateTripod(1);\r\n" +
                "g.SetSpecular(Color.White, 40);\r\n" +
                "g.SetEmissive(Color.Blue);\r\n" +
                "CSC3DScene.SetAmbientLightColor(Color.Gray);\r\n" +
                "CSC3DScene.SetDirectionalLightColor(Color.White);\r\n"));
            Assert.True(CSCCalculatorStub.Compile());
            Assert.False(CSCCalculatorStub.Results.Errors.HasErrors);
        }
    }
}
