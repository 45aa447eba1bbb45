/*
 * Defines the token kinds used for syntax coloring and the drawing resources and metrics shared by
 * the code editor. The brushes, pens, font and metrics are static, so every caller sees the same
 * values. Initialize must run with a Graphics before HeightInLines and WidthInCharacters give real
 * counts, because until then both metrics stay at 1 pixel and the divisions return raw pixel
 * sizes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CSharpCalc
{
	#region enums

	public enum TextType
	{
		Default,
		Reserved,
		Class,
		String,
		Comment
	}
	#endregion

	#region Styles

	public static class CSharpCodeEditorStyles
	{
		public static Font CodeFont = new Font("Courier New", 10, FontStyle.Regular);

		/// <summary>
		/// A value of 1 marks a metric as not yet measured; Initialize measures while either stays
		/// at 1 or below.
		/// </summary>
		public static int CharWidth = 1;
		public static int LineHeight = 1;
		public static float LineSpacing = 1;
		public static int CharOffset = 2;

		public static Brush NumberBrush = Brushes.CadetBlue;
		public static Pen NumberSeparatorPen = new Pen(NumberBrush, 1);

		public static Brush CollapseLineBrush = Brushes.LightGray;
		public static Pen CollapseLinePen = new Pen(CollapseLineBrush, 1);

		public static Brush CollapseBrush = Brushes.Gray;
		public static Pen CollapsePen = new Pen(CollapseBrush, 1);

		public static Brush TextBrush = Brushes.Black;
		public static Brush ReservedBrush = Brushes.Blue;
		public static Brush ClassBrush = Brushes.CadetBlue;
		public static Brush StringBrush = Brushes.DarkRed;
		public static Brush CommentBrush = Brushes.Green;
		public static Brush EtcBrush = Brushes.SlateGray;
		
		public static Pen CaretPen = new Pen(TextBrush, 1);

		public static Brush HighlightBGBrush = Brushes.DarkSlateGray;
		public static Brush HighlightFGBrush = Brushes.White;
		public static char[] NL = new char[] { '\n' };
		public static char[] CR = new char[] { '\r' };

		#region initialization

		public static void Initialize(Graphics GC, bool force)
		{
			if (CharWidth <= 1 || LineHeight <= 1 || force)
			{
				float width, height;
				// Measuring 50 M characters and dividing gives an average width: 400 pixels gives
				// CharWidth 8, and the int cast drops any fraction.
				SizeF size = GC.MeasureString("MMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMMM", CodeFont);
				width = size.Width/50;
				height = size.Height;
				CharWidth = (int)width;
				LineHeight = (int)(height * LineSpacing);
			}
		}

		public static int HeightInLines(int windowheight)
		{
			// Integer division drops a partly visible line: 100 pixels at LineHeight 15 gives 6.
			return windowheight / LineHeight;
		}

		public static int WidthInCharacters(int windowwidth)
		{
			return windowwidth / CharWidth;
		}

		public static Brush Get(TextType context)
		{
			switch (context)
			{
				case TextType.Default: return TextBrush;
				case TextType.Reserved: return ReservedBrush;
				case TextType.Class: return ClassBrush;
				case TextType.String: return StringBrush;
				case TextType.Comment: return CommentBrush;
				// Any value outside the listed kinds falls back to the plain text brush.
				default: return TextBrush;
			}
		}
		#endregion
	}
	#endregion
}
