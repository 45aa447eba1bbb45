/*
 * Tests whether a character is one of the fixed separators that must border a token for MatchToken
 * to accept it.
 */
namespace CSharpCalc
{
  public static class SeparatorChar
  {
    public static bool Matches(char c)
    {
      for (int i = 0; i < _chars.Length; i++)
      {
        if (c==_chars[i])
          return true;
      }

      return false;
    }

    private static char[] _chars = {' ','\t','(',')','[',']','{','}',';',',','.',':','<', '>' };
  }
}
