/*
 * Draws functions and parametric curves into CSCDisplay inside a coordinate frame, keeping every
 * setting in static fields shared by all calls. The first Plot or ParametricPlot after Initialize
 * fixes the plot range, either from Initialize's bounds or from the function's own extent. That
 * first call draws the frame once and sets _initialized, and later plots are drawn over the same
 * frame with the current line style. Style setters only change fields, so they affect only what is
 * drawn afterwards. Calling Initialize again starts a new plot with default styles.
 */
using System;
using System.Drawing;

using CSCRuntime;

namespace CSCRuntime
{
    public static class CSCFunctionPlot
    {
        /// <summary>
        /// Resets all settings to their defaults; the range will come from the first plotted
        /// function.
        /// </summary>
        public static void Initialize()
        {
            Reset();
            _initialized = false;
            _sizeset = false;
        }
        /// <summary>
        /// Fixes the range to the given bounds, so the first plot does not take the function's
        /// extent.
        /// </summary>
        public static void Initialize(double left, double bottom, double right, double top)
        {
            Reset();
            _xmin = left;
            _ymin = bottom;
            _xmax = right;
            _ymax = top;
            _initialized = false;
            _sizeset = true;
        }
        /// <summary>
        /// Pixel margins around the frame, passed to SetPhysicalSize when the frame is drawn.
        /// </summary>
        public static void SetMargins(int left, int bottom, int right, int top)
        {
            _xminmargin = left;
            _yminmargin = bottom;
            _xmaxmargin = right;
            _ymaxmargin = top;
        }
        public static void SetLabels(string xlabel, string ylabel)
        {
            _xlabel = xlabel;
            _ylabel = ylabel;
        }
        public static void SetBackground(Color color)
        {
            _background = color;
        }
        public static void SetStyle(Color color, double linewidth)
        {
            _color = color;
            _linewidth = (float)linewidth;
        }
        public static void SetStyle(bool drawgrid, bool drawframe, bool drawaxes)
        {
            _drawgrid = drawgrid;
            _drawframe = drawframe;
            _drawaxes = drawaxes;
        }
        public static void SetAxesStyle(Color color, double linewidth)
        {
            _axescolor = color;
            _axeswidth = (float)linewidth;
        }
        public static void SetGridStyle(Color color, double linewidth)
        {
            _gridcolor = color;
            _gridwidth = (float)linewidth;
        }
        /// <summary>
        /// Each count is raised to at least 2; the grid spacing is the range divided by the count.
        /// </summary>
        public static void SetNumberOfGridLines(int xgridlines, int ygridlines)
        {
            _numxgridlines = xgridlines;
            _numygridlines = ygridlines;
            if (_numxgridlines < 2.0) _numxgridlines = 2.0;
            if (_numygridlines < 2.0) _numygridlines = 2.0;
        }
        public static void SetFrameStyle(Color color, double linewidth)
        {
            _framecolor = color;
            _framewidth = (float)linewidth;
        }
        public static void SetLabelColor(Color color)
        {
            _labelcolor = color;
        }
        public static void SetLegendTextOffset(int dx, int dy)
        {
            _xoffset = dx;
            _yoffset = dy;
        }
        /// <summary>
        /// Bounds come from the function only when no range was set: XMin and XMax for x, Minimum
        /// and Maximum for y. The curve is clipped to the plot range, so parts outside the frame
        /// are not drawn.
        /// </summary>
        public static void Plot(CSCRealFunction f)
        {
            if (!_initialized)
            {
                if (!_sizeset)
                {
                    _xmin = f.XMin;
                    _ymin = f.Minimum;
                    _xmax = f.XMax;
                    _ymax = f.Maximum;
                }
                DrawCoordinateFrame();
                _initialized = true;
            }
            CSCDisplay.BeginRendering();
            CSCRender2D.SetLineStyle(_color, _linewidth);
            CSCDisplay.SetClippingRect(_xmin, _ymin, _xmax, _ymax);
            CSCRender2D.DrawFunction(f);
            CSCDisplay.UnsetClippingRect();
            CSCDisplay.EndRendering();
        }
        /// <summary>
        /// Fewer than two samples draw nothing. Each sample gives x from component 0 and y from
        /// component 1, both for the automatic range and for the points.
        /// </summary>
        public static void ParametricPlot(CSCRealVectorFunction f)
        {
            if (f.Samples.Count < 2) return;
            if (!_initialized)
            {
                if (!_sizeset)
                {
                    _xmin = f.C(0).Minimum;
                    _ymin = f.C(1).Minimum;
                    _xmax = f.C(0).Maximum;
                    _ymax = f.C(1).Maximum;
                }
                DrawCoordinateFrame();
                _initialized = true;
            }
            CSCDisplay.BeginRendering();
            CSCRender2D.SetLineStyle(_color, _linewidth);
            CSCDisplay.SetClippingRect(_xmin, _ymin, _xmax, _ymax);
            // Draws one segment between each pair of consecutive samples, so n samples give n−1
            // lines. With samples s0, s1 and s2, the loop draws s0→s1 and moves on to s2, and the
            // final call draws s1→s2.
            double pX = f.Samples[0][0];
            double pY = f.Samples[0][1];
            double x = f.Samples[1][0];
            double y = f.Samples[1][1];
            for (int cc = 2; cc < f.Samples.Count; cc++)
            {
                CSCRender2D.DrawLine(pX, pY, x, y);
                pX = x;
                pY = y;
                x = f.Samples[cc][0];
                y = f.Samples[cc][1];
            }
            CSCRender2D.DrawLine(pX, pY, x, y);
            CSCDisplay.UnsetClippingRect();
            CSCDisplay.EndRendering();
        }
        /// <summary>
        /// Draws a legend line in the current curve style from (x, y) to (x + linelength, y) in
        /// plot coordinates, with the text at its end shifted by the legend offset.
        /// </summary>
        public static void PlotLegend(double x, double y, string text, double linelength)
        {
            CSCDisplay.BeginRendering();
            CSCRender2D.SetLineStyle(_color, _linewidth);
            CSCRender2D.DrawLine(x, y, x + linelength, y);
            CSCRender2D.DrawText(x + linelength, y, text, _xoffset, _yoffset);
            CSCDisplay.EndRendering();
        }
        /// <summary>
        /// Grid spacing is the range divided by the grid line count, so range -1..1 with 4 lines
        /// gives 0.5. The display is sized to the system and cleared to the background color before
        /// the frame is drawn, which erases earlier plots.
        /// </summary>
        private static void DrawCoordinateFrame()
        {
            CSCCartesianCoordinateSystem ccs = new CSCCartesianCoordinateSystem(_xmin, _ymin, _xmax, _ymax, (_xmax - _xmin) / _numxgridlines, (_ymax - _ymin) / _numygridlines);
            ccs.XLabel = _xlabel;
            ccs.YLabel = _ylabel;
            CSCDisplay.SetPhysicalSize(ccs, _xminmargin, _yminmargin, _xmaxmargin, _ymaxmargin);
            CSCDisplay.Clear(_background);
            CSCDisplay.BeginRendering();
            Draw(ccs);
            CSCDisplay.EndRendering();
        }
        /// <summary>
        /// Grid, frame and axes each follow their own flag. Labels and the min and max values,
        /// formatted as 0.00, are always drawn at pixel offsets from the frame corners.
        /// </summary>
        private static void Draw(CSCCartesianCoordinateSystem ccs)
        {
            if (_drawgrid) CSCRender2D.DrawGrid(ccs, _gridcolor, _gridwidth);
            if (_drawframe) CSCRender2D.DrawFrame(ccs, _framecolor, _framewidth);
            if (_drawaxes) CSCRender2D.DrawAxes(ccs, _axescolor, _axeswidth);
            CSCRender2D.SetFillColor(_labelcolor);
            CSCRender2D.DrawXLabelAtBoundary(ccs, 0, 0);
            CSCRender2D.DrawYLabelAtBoundary(ccs, -10, 0);
            CSCRender2D.DrawCenteredText(_xmin, _ymin, _xmin.ToString("0.00"), 0, -10);
            CSCRender2D.DrawCenteredText(_xmax, _ymin, _xmax.ToString("0.00"), 0, -10);
            CSCRender2D.DrawCenteredText(_xmin, _ymin, _ymin.ToString("0.00"), -20, 5);
            CSCRender2D.DrawCenteredText(_xmin, _ymax, _ymax.ToString("0.00"), -20, -5);
        }
        /// <summary>
        /// Defaults: range -1..1 on both axes, 20 px margins, grid and frame on, axes off and 4
        /// grid lines per axis.
        /// </summary>
        private static void Reset()
        {
            _xmin = -1.0;
            _ymin = -1.0;
            _xmax = 1.0;
            _ymax = 1.0;
            _xminmargin = 20;
            _yminmargin = 20;
            _xmaxmargin = 20;
            _ymaxmargin = 20;
            _xlabel = "x";
            _ylabel = "y";
            _initialized = false;
            _sizeset = false;
            _drawframe = true;
            _drawgrid = true;
            _drawaxes = false;
            _axescolor = Color.Black;
            _axeswidth = 2;
            _gridcolor = Color.Gainsboro;
            _gridwidth = 1.0F;
            _numxgridlines = 4.0;
            _numygridlines = 4.0;
            _framecolor = Color.Black;
            _framewidth = 1.0F;
            _color = Color.Black;
            _linewidth = 1.0F;
            _background = Color.White;
            _labelcolor = Color.Black;
            _xoffset = 5;
            _yoffset = 8;
        }
        /// <summary>
        /// The field initializers hold the same values as Reset, so plotting works before any
        /// Initialize call.
        /// </summary>
        private static double _xmin = -1.0;
        private static double _ymin = -1.0;
        private static double _xmax = 1.0;
        private static double _ymax = 1.0;
        private static int _xminmargin = 20;
        private static int _yminmargin = 20;
        private static int _xmaxmargin = 20;
        private static int _ymaxmargin = 20;
        private static string _xlabel = "x";
        private static string _ylabel = "y";
        private static bool _initialized = false;
        private static bool _sizeset = false;
        private static bool _drawframe = true;
        private static bool _drawgrid = true;
        private static bool _drawaxes = false;
        private static Color _axescolor = Color.Black;
        private static float _axeswidth = 2;
        private static Color _gridcolor = Color.Gainsboro;
        private static float _gridwidth = 1.0F;
        private static double _numxgridlines = 4.0;
        private static double _numygridlines = 4.0;
        private static Color _framecolor = Color.Black;
        private static float _framewidth = 1.0F;
        private static Color _color = Color.Black;
        private static float _linewidth = 1.0F;
        private static Color _background = Color.White;
        private static Color _labelcolor = Color.Black;
        private static int _xoffset = 5;
        private static int _yoffset = 8;
    }
}
