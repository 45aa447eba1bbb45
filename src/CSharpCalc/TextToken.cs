/*
 * Holds a token's characters and the TextType that ColoredTextLine assigns to text matching it.
 */
using System;
using System.Linq;
using System.Text;

namespace CSharpCalc
{
  public class TextToken
  {
    public TextToken()
    {
    }

    public TextToken(string str, TextType type)
    {
      int c = str.Length;
      _line = new char[c];
      for (int i = 0; i < c; i++)
      {
        _line[i] = str[i];
      }

      _type = type;
    }


    /// <summary>
    /// Follows each character with '.', so "if" prints as "i.f.".
    /// </summary>
    public override string ToString()
    {
      StringBuilder builder = new StringBuilder();
      for (int i = 0; i < _line.Length; i++)
      {
        builder.Append(_line[i] + ".");
      }
      return builder.ToString();
    }

    /// <summary>
    /// Returns ' ' for out of range reads and ignores out of range writes.
    /// </summary>
    public char this[int index]
    { 
      get
      {
        if (index < 0 || index >= _line.Length)
          return ' ';

        return _line[index];
      }

      set
      {
        if (index < 0 || index >= _line.Length)
          return;

        _line[index] = value;
      }
    }


    public TextType Type { get { return _type; } set { _type = value; } }

    /// <summary>
    /// Returns 0 for a token made by the parameterless constructor, whose character array stays
    /// null.
    /// </summary>
    public int Length
    {
      get 
      {
        if (_line == null)
          return 0;

        return _line.Length;
      }
    }

   
    char[] _line;
    TextType _type;
  }
}
