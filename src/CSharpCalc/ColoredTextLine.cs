/*
 * Holds one editable line as a list of ColoredChar, each with a syntax category, plus child lines
 * that can be folded under it. Editing methods change the characters and mark the line not Clean.
 * ProcessTextToken only marks characters that are still Default, so ResetTextContext has to run
 * before tokens are applied again. GetStrings, Copy and SetLineNumber walk the child lines
 * recursively, depth first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CSharpCalc
{
  public class ColoredTextLine 
  {
    public ColoredTextLine()
    {
    }

    public ColoredTextLine(string text)
    {
      SetString(text);
    }

    public ColoredTextLine(string text, bool trim)
    {
      SetString(text,trim);
    }

    public ColoredTextLine(List<ColoredChar> charlist)
    {
      _line.AddRange(charlist);
    }

    public ColoredChar this[int index]
    {
      get
      {
        if (index < 0 || index >= _line.Count)
          return null;

        return _line[index];
      }
    }

    /// <summary>
    /// Makes a deep copy: characters and child lines are copied recursively, so edits to the copy
    /// leave this line alone.
    /// </summary>
    public ColoredTextLine Copy()
    {
      ColoredTextLine nline = new ColoredTextLine();
      nline._linenumber = _linenumber;
      nline._lineindex = _lineindex;
      nline._collapsable = _collapsable;
      nline._collapselevel = _collapselevel;
      nline._firstchar = _firstchar;
      nline._clean = _clean;
      foreach (ColoredChar c in Characters)
        nline.Characters.Add(c.Copy());


      foreach(ColoredTextLine line in Lines)
      {
        nline.Lines.Add(line.Copy());
      }
      return nline;
    }

    public string GetString()
    {
      StringBuilder builder = new StringBuilder();
      for (int i = 0; i < _line.Count; i++)
      {
       
        builder.Append(_line[i].C);
      }

      return builder.ToString();
    }

    /// <summary>
    /// Returns this line's text followed by the text of each child, recursively, with each child
    /// preceded by "\r\n".
    /// </summary>
    public string GetStrings()
    {
      StringBuilder builder = new StringBuilder();
      for (int i = 0; i < _line.Count; i++)
      {
        builder.Append(_line[i].C);
      }

      if (Lines.Count > 0)
      {
        foreach (ColoredTextLine line in Lines)
        {
          builder.Append("\r\n");
          builder.Append(line.GetStrings());
        }
      }
     
      return builder.ToString();
    }

    public string GetStrings(int start)
    {
      StringBuilder builder = new StringBuilder();
      for (int i = start; i < _line.Count; i++)
      {
        builder.Append(_line[i].C);
      }

      if (Lines.Count > 0)
      {
        foreach (ColoredTextLine line in Lines)
        {
          builder.Append("\r\n");
          builder.Append(line.GetStrings());
        }
      }

      return builder.ToString();
    }

    /// <summary>
    /// Clamps stop to the line length, so GetString(2, 100) on "abcd" gives "cd".
    /// </summary>
    public string GetString(int start, int stop)
    {
      StringBuilder builder = new StringBuilder();
      if (_line.Count < stop)
        stop = _line.Count;

      for (int i = start; i < stop; i++)
      {
        builder.Append(_line[i].C);
      }

      return builder.ToString();
    }

    public void SetString(string text)
    {
      Clean = false;
      string txt = text.TrimEnd();

      _line.Clear();

      for (int i = 0; i < txt.Length; i++)
      {
        _line.Add(new ColoredChar(txt[i],TextType.Default));
      }
    }

    public void SetString(string text, bool trim)
    {
      Clean = false;
      string txt;
      if (trim)
        txt = text.TrimEnd();
      else
        txt = text;
      _line.Clear();

      for (int i = 0; i < txt.Length; i++)
      {
        _line.Add(new ColoredChar(txt[i], TextType.Default));
      }
    }

    public void DelStrings(int start)
    {
      Lines.Clear();
      if (start >= _line.Count)
        return;

      _line.RemoveRange(start, _line.Count - start);
    }

    public void DelString(int start, int stop)
    {
      if (start >= _line.Count)
        return;

      if (stop - start <= 0)
        return;

      _line.RemoveRange(start, stop-start);
    }

    /// <summary>
    /// Splits the line at pos. The characters from pos on move into the returned line as the same
    /// ColoredChar objects, and this line keeps the part before.
    /// </summary>
    public ColoredTextLine CutToEnd(int pos)
    {
      Clean = false;
      ColoredTextLine newline = new ColoredTextLine(_line.GetRange(pos, _line.Count - pos));
      _line.RemoveRange(pos, _line.Count - pos);
      return newline;
    }

    /// <summary>
    /// Adds the other line's ColoredChar objects themselves, so both lines then hold the same
    /// objects.
    /// </summary>
    public void Append(ColoredTextLine line)
    {
      Clean = false;
      _line.AddRange(line._line);
    }

    public void Prepend(ColoredTextLine line)
    {
      Clean = false;
      _line.InsertRange(0,line._line);
    }

    public void InsertCharAt(int pos, char c)
    {
      Clean = false;
      ColoredChar newchar = new ColoredChar(c,TextType.Default);
      if (pos >= Length)
      {
        _line.Add(newchar);
      }
      else
      {
        _line.Insert(pos, newchar);
      }
    }

    public void DeleteCharAt(int pos)
    {
      if (pos < 0 || pos >= _line.Count)
        return;

      Clean = false;
      _line.RemoveAt(pos);
    }

    /// <summary>
    /// Inserts the characters last to first at the same pos, so for a pos within the line the
    /// string reads in order: "xy" with "ab" at 1 becomes "xaby".
    /// </summary>
    public void InsertStringAt(int pos, string s)
    {    
      for (int i = s.Length - 1; i >= 0; i--)
      {
        InsertCharAt(pos, s[i]);
      }
    }

    

    /// <summary>
    /// A line that is not Clean has every category reset to Default. A Clean line keeps its
    /// Reserved and Class marks and resets the rest, and any Comment mark found there makes the
    /// line not Clean.
    /// </summary>
    public void ResetTextContext()
    {
      if (!Clean)
      {
        foreach (ColoredChar c in Characters)
        {
          c.TextContext = TextType.Default;
        }
      }
      else
      {
        foreach (ColoredChar c in Characters)
        {
          if (c.TextContext != TextType.Reserved && c.TextContext != TextType.Class)
          {
            if(c.TextContext== TextType.Comment)
              Clean = false;

            c.TextContext = TextType.Default;            
          }         
        }
      }
    }

    /// <summary>
    /// Scans Default characters left to right. After a match the index skips the token plus one
    /// more character, which is a separator whenever the token ended inside the line.
    /// </summary>
    public void ProcessTextToken(TextToken token)
    {
      for (int i = 0; i < _line.Count; i++)
      {
        if(_line[i].TextContext==TextType.Default)
         i+=MatchToken(i, token);
      }

    }

    /// <summary>
    /// Returns how many characters the caller should skip, or 0 when there is no match. A match
    /// needs a separator or the line edge on both sides. In "if (x)" the token "if" at 0 ends
    /// before the space at 2, so positions 0 and 1 take the token's type and 2 is returned. A token
    /// that would run past the line end marks nothing but still returns its length.
    /// </summary>
    private int MatchToken(int pos, TextToken token)
    {
      int end = pos + token.Length;

      if (pos > 0)
      {
        if (!SeparatorChar.Matches(_line[pos - 1].C))
          return 0;
      }

      if (end < Length)
      {
        if (!SeparatorChar.Matches(_line[end].C))
          return 0;
      }

      if (token.Length == 0)
        return 0;

      if (end > Length)
        return token.Length;

      for (int i = pos; i < end; i++)
      {
        if (token[i - pos] != _line[i].C)
          return 0;
      }

      for (int i = pos; i < end; i++)
      {
        _line[i].TextContext = token.Type;
      }

      return token.Length;
    }

    /// <summary>
    /// Keeps the first non-whitespace character pushed; once it is set, later pushes do not change
    /// it.
    /// </summary>
    public void PushFirstChar(char c)
    {
      if (FirstChar == ' ')
      {
        if (char.IsWhiteSpace(c))
          FirstChar = ' ';
        else
          FirstChar = c;
      }
    }

    public int Length
    {
      get { return _line.Count; }
    }
    public List<ColoredChar> Characters
    {
      get { return _line; }
    }


    /// <summary>
    /// Numbers this line and its descendants depth first and returns the next free number. A line
    /// with two childless children, given 5, takes 5, the children take 6 and 7, and 8 is returned.
    /// </summary>
    public int SetLineNumber(int index)
    {
      _linenumber = index;

      int nextindex = _linenumber+1;

      foreach (ColoredTextLine l in Lines)
      {
        nextindex=l.SetLineNumber(nextindex);
      }

      return nextindex;
    }


    public List<ColoredTextLine> Lines { get { return _lines; } set { _lines = value; } }
    public int LineNumber{get{return _linenumber;}}
    public int LineIndex { get { return _lineindex; } set { _lineindex = value; } }
    public bool Collapsable { get { return _collapsable; } set { _collapsable = value; } }
    public int CollapseLevel { get { return _collapselevel; } set { _collapselevel = value; } }
    public bool Expandable { get { if (Lines.Count > 0) return true; else return false; } }
    public char FirstChar { get { return _firstchar; } set { _firstchar = value; } }
    public bool Clean { get { return _clean; } set { _clean = value; } }

    List<ColoredChar> _line = new List<ColoredChar>();
    List<ColoredTextLine> _lines = new List<ColoredTextLine>();
    int _linenumber;
    int _lineindex;
    bool _collapsable;
    int _collapselevel;
    char _firstchar = ' ';
    bool _clean = false;
  }
}
