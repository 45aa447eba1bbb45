/*
 * Holds a mutable pair of character index (X) and line (Y), with equality on both coordinates and
 * an ordering that compares lines first and characters only within one line. The <= and >=
 * operators test == first and then fall back to < or >, so every comparison shares one notion of
 * position.
 */
using System;

namespace CSharpCalc
{
    public class TextPosition
    {

        private int _x;
        private int _y;

        public TextPosition()
        {

        }
        /// <summary>
        /// X is the character index and Y the line, so the character comes first among the
        /// arguments.
        /// </summary>
        public TextPosition(int x, int y)
        {
            X = x;
            Y = y;
        }
        public TextPosition(TextPosition TP)
        {
            X = TP.X;
            Y = TP.Y;
        }
        public override string ToString()
        {
            return "Line: " + Y.ToString() + "Char: " + X.ToString();
        }
        public override bool Equals(object obj)
        {
            // Because of the exact type check, a derived-class instance never equals a plain
            // TextPosition with the same coordinates.
            if (obj == null || this.GetType() != obj.GetType())
                return false;
            TextPosition TP = obj as TextPosition;
            if (TP.X == X && TP.Y == Y)
                return true;
            else
                return false;
        }

        public override int GetHashCode()
        {
            // Equal positions give equal hash codes
            return (Y << 16) ^ X;
        }

        public static bool operator ==(TextPosition TP1, TextPosition TP2)
        {
            // Handles a null left operand without calling Equals: two nulls are equal, but null
            // and a position are not.
            if (ReferenceEquals(TP1, null))
                return ReferenceEquals(TP2, null);
            return TP1.Equals(TP2);
        }

        public static bool operator !=(TextPosition TP1, TextPosition TP2)
        {
            return !(TP1 == TP2);
        }

        public static bool operator <(TextPosition TP1, TextPosition TP2)
        {
            if (TP1.Y < TP2.Y)
                return true;
            if (TP1.Y > TP2.Y)
                return false;
            if (TP1.X < TP2.X)
                return true;
            return false;
        }

        public static bool operator >(TextPosition TP1, TextPosition TP2)
        {
            if (TP1.Y > TP2.Y)
                return true;
            if (TP1.Y < TP2.Y)
                return false;
            if (TP1.X > TP2.X)
                return true;
            return false;
        }

        public static bool operator <=(TextPosition TP1, TextPosition TP2)
        {
            if (TP1 == TP2)
                return true;
            return TP1 < TP2;
        }

        public static bool operator >=(TextPosition TP1, TextPosition TP2)
        {
            if (TP1 == TP2)
                return true;
            return TP1 > TP2;
        }

        public int X
        {
            get { return _x; }
            set { _x = value; }
        }
        public int Y
        {
            get { return _y; }
            set { _y = value; }
        }
    }
}
