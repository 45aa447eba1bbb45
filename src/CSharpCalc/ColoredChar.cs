/*
 * Represents one character of editor text with its syntax category and a highlight flag; new
 * characters start as Default and unhighlighted.
 */
namespace CSharpCalc
{
  public class ColoredChar
  {
    public char C;
    public TextType TextContext;
    public bool IsHighlighted;

    public ColoredChar()
    {
      C = ' ';
      TextContext = TextType.Default;
      IsHighlighted = false;
    }


    public ColoredChar(char c, TextType context)
    {
      C = c;
      TextContext = context;
      IsHighlighted = false;
    }

    public ColoredChar Copy()
    {
      return new ColoredChar(){C=C,TextContext=TextContext};
    }
  }
}
