/*
 * Treats a document as a list of ColoredTextLine: New gives one empty line, and the Copy overloads
 * return independent copies of a document or a TextPosition.
 */
using System.Collections.Generic;

namespace CSharpCalc
{
  public static class CSCDocument
  {
    public static List<ColoredTextLine> New()
    {
      return new List<ColoredTextLine>() { new ColoredTextLine() };
    }

    public static List<ColoredTextLine> Copy(List<ColoredTextLine> document)
    {
      List<ColoredTextLine> result = new List<ColoredTextLine>();

      foreach (ColoredTextLine line in document)
      {
        result.Add(line.Copy());
      }

      return result;
    }

    public static TextPosition Copy(TextPosition pos)
    {
      return new TextPosition() { X = pos.X, Y = pos.Y };
    }
  }
}
