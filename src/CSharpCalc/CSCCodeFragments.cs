/*
 * Holds C# source lines that, read in the order HeaderCode, MidCode, FooterCode, open namespace
 * CSC, class Runtime and Main. Main wraps its body in a try block after calling
 * CSCCalculatorStub.Initialize.
 */
using System;

namespace CSharpCalc
{
  public static class CSCCodeFragments
  {
    public static string[] HeaderCode = {
      "using System;",
      "using System.Threading;",
      "using System.Drawing;",
      "using System.Text;",
      "using System.Collections.Generic;",
      "using System.Drawing.Imaging;",
      "using CSCRuntime;",
      " ",

      "namespace CSC",
      "{",
    };

    public static string[] MidCode = {
      "public class Runtime",
      "{",
      "public static void Main()",
      "{",
      "try {",
      "CSharpCalc.CSCCalculatorStub.Initialize();"
    };

    public static string[] FooterCode = {
      "CSharpCalc.CSCCalculatorStub.Cleanup();",

      "} catch(Exception ex) { if(ex.GetType() != typeof(ThreadAbortException)) { CSCConsole.Writeln(ex.ToString()); } }",
      "finally { CSharpCalc.CSCCalculatorStub.Cleanup(); }",
      
      "}",
      "}",
      "}"
    };
  }
}
