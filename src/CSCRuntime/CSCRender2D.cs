/*
 * Draws pixels, outlined and filled shapes, text, axes, grids and sampled curves on the display
 * surface. Points are mapped to pixels with CSCDisplay.ToPixel or ToRectangle, and drawing goes
 * through CSCDisplay.GC. Every drawing and pixel method does nothing unless CSCDisplay.IsLocked is
 * true; GetPixel then returns Color.Black. All methods share one static pen for outlines, one
 * brush for fills and text, and one font. The Set* methods and ResetStyles replace these, and so
 * do the styled overloads of DrawAxes, DrawFrame and DrawGrid, so their settings stay in effect
 * for later calls. Overloads taking int positions use them as pixels, while double positions are
 * converted first.
 */
using System;
using System.Drawing;


namespace CSCRuntime
{
  public static class CSCRender2D
  {

    public static Color GetPixel(int x, int y)
    {
      // Reads outside the lock, or off the surface, return Color.Black instead of failing.
      if(!CSCDisplay.IsLocked) {
        return Color.Black;
      }
      // Valid pixels run from 0 to Width-1 and from 0 to Height-1. With a width of 640, x = 639 is
      // read and x = 640 is not.
      if(x < 0 || y < 0 || x > CSCDisplay.Surface.Width - 1 || y > CSCDisplay.Surface.Height - 1) {
        return Color.Black;
      }
      return CSCDisplay.Surface.GetPixel(x, y);
    }

    public static void PutPixel(int x, int y, Color color)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      // Writes that fall off the surface are dropped silently.
      if(x < 0 || y < 0 || x > CSCDisplay.Surface.Width - 1 || y > CSCDisplay.Surface.Height - 1) {
        return;
      }
      CSCDisplay.Surface.SetPixel(x, y, color);
    }

    public static void DrawPoint(double x, double y, int size)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      // When no shape is given, the point is drawn as an outlined circle.
      DrawPoint(x, y, size, CSCPointShape.Circle);
    }

    /// <summary>
    /// size is a half-extent in pixels around the mapped centre. For example, size 3 gives a 6×6
    /// box from p.X-3 to p.X+3. The Point shape ignores size and sets a single pixel in the pen
    /// colour.
    /// </summary>
    public static void DrawPoint(double x, double y, int size, CSCPointShape shape)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      Point p = CSCDisplay.ToPixel(x, y);
      Point[] dia = null;

      switch(shape) {
      case CSCPointShape.Point:
        // Point, Cross and XCross return here, so they skip any code after the switch.
        CSCDisplay.SetPixel(p.X, p.Y, ActivePen.Color);
        return;
      case CSCPointShape.Cross:
        CSCDisplay.GC.DrawLine(ActivePen, p.X - size, p.Y, p.X + size, p.Y);
        CSCDisplay.GC.DrawLine(ActivePen, p.X, p.Y - size, p.X, p.Y + size);
        return;
      case CSCPointShape.XCross:
        CSCDisplay.GC.DrawLine(ActivePen, p.X - size, p.Y - size, p.X + size, p.Y + size);
        CSCDisplay.GC.DrawLine(ActivePen, p.X - size, p.Y + size, p.X + size, p.Y - size);
        return;
      case CSCPointShape.Square:
        CSCDisplay.GC.DrawRectangle(ActivePen, p.X - size, p.Y - size, 2 * size, 2 * size);
        break;
      case CSCPointShape.FilledSquare:
        CSCDisplay.GC.FillRectangle(ActiveBrush, p.X - size, p.Y - size, 2 * size, 2 * size);
        break;
      // The diamond's corners lie size pixels left of, above, right of and below the centre. The
      // fifth entry repeats the first.
      case CSCPointShape.Diamond:
        dia = new Point[5];
        dia[0] = new Point(p.X - size, p.Y);
        dia[1] = new Point(p.X, p.Y - size);
        dia[2] = new Point(p.X + size, p.Y);
        dia[3] = new Point(p.X, p.Y + size);
        dia[4] = new Point(p.X - size, p.Y);
        CSCDisplay.GC.DrawPolygon(ActivePen, dia);
        break;
      case CSCPointShape.FilledDiamond:
        dia = new Point[5];
        dia[0] = new Point(p.X - size, p.Y);
        dia[1] = new Point(p.X, p.Y - size);
        dia[2] = new Point(p.X + size, p.Y);
        dia[3] = new Point(p.X, p.Y + size);
        dia[4] = new Point(p.X - size, p.Y);
        CSCDisplay.GC.FillPolygon(ActiveBrush, dia);
        break;

      case CSCPointShape.Circle:
        CSCDisplay.GC.DrawEllipse(ActivePen, p.X - size, p.Y - size, 2 * size, 2 * size);
        break;
      case CSCPointShape.FilledCircle:
        CSCDisplay.GC.FillEllipse(ActiveBrush, p.X - size, p.Y - size, 2 * size, 2 * size);
        break;
      // Any shape value not listed above is drawn like Square.
      default:
        CSCDisplay.GC.DrawRectangle(ActivePen, p.X - size, p.Y - size, 2 * size, 2 * size);
        break;
      }
    }

    public static void DrawLine(double x1, double y1, double x2, double y2)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      Point p1 = CSCDisplay.ToPixel(x1, y1);
      Point p2 = CSCDisplay.ToPixel(x2, y2);
      CSCDisplay.GC.DrawLine(ActivePen, p1, p2);
    }

    public static void DrawRectangle(double x1, double y1, double x2, double y2)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      Rectangle r = CSCDisplay.ToRectangle(x1, y1, x2, y2);
      CSCDisplay.GC.DrawRectangle(ActivePen, r);
    }

    public static void DrawRectangle(double x, double y, double size)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      // This builds a square of side size in coordinate units, centred on (x, y). For example, x =
      // 1 and size = 2 give corners at x = 0 and x = 2.
      Rectangle r = CSCDisplay.ToRectangle(x - size / 2, y - size / 2, x + size / 2, y + size / 2);
      CSCDisplay.GC.DrawRectangle(ActivePen, r);
    }

    public static void FillRectangle(double x1, double y1, double x2, double y2)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      Rectangle r = CSCDisplay.ToRectangle(x1, y1, x2, y2);
      CSCDisplay.GC.FillRectangle(ActiveBrush, r);
    }

    public static void FillRectangle(double x, double y, double size)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      Rectangle r = CSCDisplay.ToRectangle(x - size / 2, y - size / 2, x + size / 2, y + size / 2);
      CSCDisplay.GC.FillRectangle(ActiveBrush, r);
    }

    public static void DrawCircle(double x, double y, double radius)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      // The circle is drawn inside its bounding box, centre ± radius on both axes. The conversion
      // to pixels then sets its on-screen size.
      Rectangle r = CSCDisplay.ToRectangle(x - radius, y - radius, x + radius, y + radius);
      CSCDisplay.GC.DrawEllipse(ActivePen, r);
    }

    public static void FillCircle(double x, double y, double radius)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      Rectangle r = CSCDisplay.ToRectangle(x - radius, y - radius, x + radius, y + radius);
      CSCDisplay.GC.FillEllipse(ActiveBrush, r);
    }

    public static void DrawEllipse(double x1, double y1, double x2, double y2)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      Rectangle r = CSCDisplay.ToRectangle(x1, y1, x2, y2);
      CSCDisplay.GC.DrawEllipse(ActivePen, r);
    }

    public static void FillEllipse(double x1, double y1, double x2, double y2)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      Rectangle r = CSCDisplay.ToRectangle(x1, y1, x2, y2);
      CSCDisplay.GC.FillEllipse(ActiveBrush, r);
    }

    public static void DrawTriangle(double x1, double y1, double x2, double y2, double x3, double y3)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      Point p;
      // Each converted integer pixel point is copied into a PointF, so the polygon corners land on
      // whole pixels.
      PointF[] poly = new PointF[3];
      p= CSCDisplay.ToPixel(x1, y1);
      poly[0] = new PointF(p.X, p.Y);
      p = CSCDisplay.ToPixel(x2, y2);
      poly[1] = new PointF(p.X, p.Y);
      p = CSCDisplay.ToPixel(x3, y3);
      poly[2] = new PointF(p.X, p.Y);
      CSCDisplay.GC.DrawPolygon(ActivePen, poly);
    }

    public static void FillTriangle(double x1, double y1, double x2, double y2, double x3, double y3)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      Point p;
      PointF[] poly = new PointF[3];
      p = CSCDisplay.ToPixel(x1, y1);
      poly[0] = new PointF(p.X, p.Y);
      p = CSCDisplay.ToPixel(x2, y2);
      poly[1] = new PointF(p.X, p.Y);
      p = CSCDisplay.ToPixel(x3, y3);
      poly[2] = new PointF(p.X, p.Y);
      CSCDisplay.GC.FillPolygon(ActiveBrush, poly);
    }

    public static void DrawQuad(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      PointF[] poly = new PointF[4];
      Point p;
      p = CSCDisplay.ToPixel(x1, y1);
      poly[0] = new PointF(p.X, p.Y);
      p = CSCDisplay.ToPixel(x2, y2);
      poly[1] = new PointF(p.X, p.Y);
      p = CSCDisplay.ToPixel(x3, y3);
      poly[2] = new PointF(p.X, p.Y);
      p = CSCDisplay.ToPixel(x4, y4);
      poly[3] = new PointF(p.X, p.Y);
      CSCDisplay.GC.DrawPolygon(ActivePen, poly);
    }

    public static void FillQuad(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      PointF[] poly = new PointF[4];
      Point p;
      p = CSCDisplay.ToPixel(x1, y1);
      poly[0] = new PointF(p.X, p.Y);
      p = CSCDisplay.ToPixel(x2, y2);
      poly[1] = new PointF(p.X, p.Y);
      p = CSCDisplay.ToPixel(x3, y3);
      poly[2] = new PointF(p.X, p.Y);
      p = CSCDisplay.ToPixel(x4, y4);
      poly[3] = new PointF(p.X, p.Y);
      CSCDisplay.GC.FillPolygon(ActiveBrush, poly);
    }

    /// <summary>
    /// x and y are already pixels. dx is added and dy subtracted, and GDI+ y grows downward, so a
    /// positive dy moves the text up on screen.
    /// </summary>
    public static void DrawText(int x, int y, string text, int dx, int dy)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      CSCDisplay.GC.DrawString(text, ActiveFont, ActiveBrush, x + dx, y - dy);
    }

    public static void DrawVerticalText(int x, int y, string text, int dx, int dy)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      // The origin is moved to the anchor first, so that the rotation turns the text about that
      // point.
      CSCDisplay.GC.TranslateTransform(x + dx, y - dy);
      // After this rotation, text runs upward from the anchor and its glyph height extends to the
      // right.
      CSCDisplay.GC.RotateTransform(270); // 90 counter-clockwise
      CSCDisplay.GC.DrawString(text, ActiveFont, ActiveBrush, 0, 0);
      // This clears the whole GC transform, not just the two steps above. Any transform set
      // earlier on CSCDisplay.GC is lost.
      CSCDisplay.GC.ResetTransform();
    }

    public static void DrawCenteredText(int x, int y, string text, int dx, int dy)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      // With both alignments centred, (x+dx, y-dy) becomes the centre of the text box rather than
      // its top-left corner.
      StringFormat sf = new StringFormat();
      sf.LineAlignment = StringAlignment.Center;
      sf.Alignment = StringAlignment.Center;
      CSCDisplay.GC.DrawString(text, ActiveFont, ActiveBrush, x + dx, y - dy, sf);
      sf.Dispose();
    }

    public static void DrawVerticalCenteredText(int x, int y, string text, int dx, int dy)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      // The text is measured before the transform is changed, so the width comes out in unrotated
      // pixels.
      SizeF sz = CSCDisplay.GC.MeasureString(text, ActiveFont);
      CSCDisplay.GC.TranslateTransform(x + dx, y - dy);
      CSCDisplay.GC.RotateTransform(270); // 90 counter-clockwise
      // Drawing at -width/2 along the rotated x-axis centres the text vertically on the anchor.
      // For example, a width of 40 spans from 20 px below the anchor to 20 px above it.
      CSCDisplay.GC.DrawString(text, ActiveFont, ActiveBrush, -sz.Width / 2, 0);
      CSCDisplay.GC.ResetTransform();
    }

    public static void DrawText(double x, double y, string text, int dx, int dy)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      // This is the same as the pixel overload, except that (x, y) is converted first. dx and dy
      // are still pixel offsets.
      Point p = CSCDisplay.ToPixel(x, y);
      CSCDisplay.GC.DrawString(text, ActiveFont, ActiveBrush, p.X + dx, p.Y - dy);
    }

    public static void DrawVerticalText(double x, double y, string text, int dx, int dy)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      Point p = CSCDisplay.ToPixel(x, y);
      CSCDisplay.GC.TranslateTransform(p.X + dx, p.Y - dy);
      CSCDisplay.GC.RotateTransform(270); // 90 counter-clockwise
      CSCDisplay.GC.DrawString(text, ActiveFont, ActiveBrush, 0, 0);
      CSCDisplay.GC.ResetTransform();
    }

    public static void DrawCenteredText(double x, double y, string text, int dx, int dy)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      StringFormat sf = new StringFormat();
      sf.LineAlignment = StringAlignment.Center;
      sf.Alignment = StringAlignment.Center;
      Point p = CSCDisplay.ToPixel(x, y);
      CSCDisplay.GC.DrawString(text, ActiveFont, ActiveBrush, p.X + dx, p.Y - dy, sf);
      sf.Dispose();
    }

    public static void DrawVerticalCenteredText(double x, double y, string text, int dx, int dy)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      SizeF sz = CSCDisplay.GC.MeasureString(text, ActiveFont);
      Point p = CSCDisplay.ToPixel(x, y);
      CSCDisplay.GC.TranslateTransform(p.X + dx, p.Y - dy);
      CSCDisplay.GC.RotateTransform(270.0f); // 90 counter-clockwise
      CSCDisplay.GC.DrawString(text, ActiveFont, ActiveBrush, -sz.Width / 2, 0);
      CSCDisplay.GC.ResetTransform();
    }

    public static void DrawAxes(CSCCartesianCoordinateSystem ccs)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      // The axes are drawn through the coordinate zero on each axis, spanning the full XMin..XMax
      // and YMin..YMax range, with the current pen.
      DrawLine(ccs.XMin, 0, ccs.XMax, 0); // horiz
      DrawLine(0, ccs.YMin, 0, ccs.YMax); // vert
    }

    public static void DrawAxes(CSCCartesianCoordinateSystem ccs, Color col, float width)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      // The colour and width stay on the shared pen after this call returns.
      SetLineColor(col);
      SetLineWidth(width);
      DrawAxes(ccs);
    }

    public static void DrawFrame(CSCCartesianCoordinateSystem ccs)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      DrawRectangle(ccs.XMin, ccs.YMin, ccs.XMax, ccs.YMax);
    }

    public static void DrawFrame(CSCCartesianCoordinateSystem ccs, Color col, float width)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      SetLineColor(col);
      SetLineWidth(width);
      DrawFrame(ccs);
    }

    public static void DrawGrid(CSCCartesianCoordinateSystem ccs)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      // Lines are stepped outward from the offset in both directions until they pass the grid
      // limits. The line at the offset is drawn by both loops. The spacing must be positive or
      // these loops never end. For example, offset 0, spacing 1, min -2 and max 3 give lines at 0,
      // 1, 2, 3 and 0, -1, -2.
      for(double x = ccs.XGridOffset; x <= ccs.XGridMax; x += ccs.XGridSpacing) {
        DrawLine(x, ccs.YGridMin, x, ccs.YGridMax); // vert
      }
      for(double x = ccs.XGridOffset; x >= ccs.XGridMin; x -= ccs.XGridSpacing) {
        DrawLine(x, ccs.YGridMin, x, ccs.YGridMax); // vert
      }
      for(double y = ccs.YGridOffset; y <= ccs.YGridMax; y += ccs.YGridSpacing) {
        DrawLine(ccs.XGridMin, y, ccs.XGridMax, y); // horiz
      }
      for(double y = ccs.YGridOffset; y >= ccs.YGridMin; y -= ccs.YGridSpacing) {
        DrawLine(ccs.XGridMin, y, ccs.XGridMax, y); // horiz
      }
    }

    public static void DrawGrid(CSCCartesianCoordinateSystem ccs, Color col, float width)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      SetLineColor(col);
      SetLineWidth(width);
      DrawGrid(ccs);
    }

    public static void DrawFunction(CSCRealFunction f)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      // This draws MaxIndex segments, joining the function values at sample positions i and i+1.
      // The loop therefore evaluates MaxIndex+1 positions, and nothing is drawn when MaxIndex is
      // 0.
      for(int i = 0; i < f.MaxIndex; i++) {
        double x1 = f.XFromIndex(i);
        double y1 = f[x1];
        double x2 = f.XFromIndex(i + 1);
        double y2 = f[x2];
        DrawLine(x1, y1, x2, y2);
      }
    }
    /// <summary>
    /// Components c1 and c2 of each sample vector become the x and y of a polyline through
    /// Samples[0] to Samples[MaxIndex].
    /// </summary>
    public static void DrawTrajectory(CSCRealVectorFunction f, int c1, int c2)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      for(int i = 0; i < f.MaxIndex; i++) {
        CSCRealVector v1 = f.Samples[i];
        CSCRealVector v2 = f.Samples[i + 1];
        double x1 = v1[c1];
        double y1 = v1[c2];
        double x2 = v2[c1];
        double y2 = v2[c2];
        DrawLine(x1, y1, x2, y2);
      }
    }
    public static void DrawSamplePoints(CSCRealVectorFunction f, int c1, int c2, int size, CSCPointShape shape)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      // The bound is inclusive, so MaxIndex+1 markers are drawn, one per sample.
      for(int i = 0; i <= f.MaxIndex; i++) {
        CSCRealVector v = f.Samples[i];
        double x = v[c1];
        double y = v[c2];
        DrawPoint(x, y, size, shape);
      }
    }

    public static void DrawXLabelAtAxis(CSCCartesianCoordinateSystem ccs, int dx, int dy)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      // The label is right-aligned to the pixel column of XMax. Its top sits a quarter of its
      // height below the row of CSCDisplay.O.
      Point p = CSCDisplay.ToPixel(ccs.XMax, ccs.YMax);
      int x = (int)(p.X - GetStringWidth(ccs.XLabel));
      int y = (int)(CSCDisplay.O.Y + GetStringHeight(ccs.XLabel) / 4); // hack
      DrawText(x, y, ccs.XLabel, dx, dy);
    }

    public static void DrawXLabelAtBoundary(CSCCartesianCoordinateSystem ccs, int dx, int dy)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      // The label is centred horizontally on the middle of the x range and placed a quarter of its
      // height below the YMin row.
      Point p = CSCDisplay.ToPixel(ccs.XMin + (ccs.XMax - ccs.XMin) / 2, ccs.YMin);
      int x = (int)(p.X - GetStringWidth(ccs.XLabel) / 2);
      int y = (int)(CSCDisplay.ToPixel(ccs.XMin, ccs.YMin).Y + GetStringHeight(ccs.XLabel) / 4); // hack
      DrawText(x, y, ccs.XLabel, dx, dy);
    }

    public static void DrawYLabelAtAxis(CSCCartesianCoordinateSystem ccs, int dx, int dy)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      Point p = CSCDisplay.O;
      // The label is centred on the column of CSCDisplay.O. Subtracting a full text height from
      // the YMax row makes its bottom edge meet that row.
      int x = (int)(p.X - GetStringWidth(ccs.YLabel) / 2);
      int y = (int)(CSCDisplay.ToPixel(ccs.XMax, ccs.YMax).Y - GetStringHeight(ccs.YLabel));
      DrawText(x, y, ccs.YLabel, dx, dy);
    }

    public static void DrawYLabelAtBoundary(CSCCartesianCoordinateSystem ccs, int dx, int dy)
    {
      if(!CSCDisplay.IsLocked) {
        return;
      }
      Point p = CSCDisplay.ToPixel(ccs.XMin, ccs.YMin);
      // Vertical text extends rightward from its anchor by one text height. Moving the anchor one
      // height left of the XMin column therefore makes the label end at that column.
      int x = (int)(p.X - GetStringHeight(ccs.YLabel));
      // Rotated text runs upward from its anchor. Starting half the text width below the middle
      // row centres the label vertically on the y range.
      int y = (int)(CSCDisplay.ToPixel(ccs.XMin, ccs.YMin + (ccs.YMax - ccs.YMin) / 2).Y + GetStringWidth(ccs.YLabel) / 2);
      DrawVerticalText(x, y, ccs.YLabel, dx, dy);
    }


    /// <summary>
    /// The old objects are disposed before they are replaced. The new values are the same defaults
    /// the static fields start with.
    /// </summary>
    public static void ResetStyles()
    {
      _brush.Dispose();
      _pen.Dispose();
      _font.Dispose();
      _brush = new SolidBrush(Color.Black);
      _pen = new Pen(Color.Black);
      _font = new Font("Arial", 10, FontStyle.Bold);
    }

    public static void SetLineColor(Color color)
    {
      // The new pen keeps the line width
      float width = _pen.Width;
      _pen.Dispose();
      // A new Pen is created because the colour is changed by replacing the pen, not by editing
      // the existing one.
      _pen = new Pen(color, width);
    }

    public static void SetLineWidth(double width)
    {
      // Widths of 0.01 or less are ignored, so the pen keeps its previous width. Valid widths are
      // changed in place on the current pen.
      if(width > 0.01) {
        ActivePen.Width = (float)width;
      } 
    }

    public static void SetLineStyle(Color color, float width)
    {
      // The colour must be set before the width, because SetLineColor copies the old width into
      // the new pen.
      SetLineColor(color);
      SetLineWidth(width);
    }

    public static void SetFillColor(Color color)
    {
      // The same brush fills shapes and paints all text.
      _brush.Dispose();
      _brush = new SolidBrush(color);
    }

    public static void SetFont(string family, float size, bool bold)
    {
      _font.Dispose();
      // If bold is false, the Font constructor without a style argument is used, which gives
      // regular text.
      if(bold) {
        _font = new Font(family, size, FontStyle.Bold);
      }
      else {
        _font = new Font(family, size);
      }
    }

    /// <summary>
    /// This measures with the active font on CSCDisplay.GC. It is only called from label methods
    /// that have already checked the lock.
    /// </summary>
    private static double GetStringWidth(string text)
    {
      return CSCDisplay.GC.MeasureString(text, ActiveFont).Width;
    }

    private static double GetStringHeight(string text)
    {
      return CSCDisplay.GC.MeasureString(text, ActiveFont).Height;
    }


    private static Brush ActiveBrush
    {
      get {
        return _brush;
      }
    }

    private static Pen ActivePen
    {
      get {
        return _pen;
      }
    }

    private static Font ActiveFont
    {
      get {
        return _font;
      }
    }

    /// <summary>
    /// These static objects form the style state shared by every drawing call. They are replaced,
    /// never mutated in place, except for the pen width in SetLineWidth.
    /// </summary>
    private static Brush _brush = new SolidBrush(Color.Black);
    private static Pen _pen = new Pen(Color.Black);
    private static Font _font = new Font("Arial", 10, FontStyle.Bold);
  }
}
