using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using CSharpCalc;

namespace CSCRuntime
    {
    /// <summary>
    /// CSCDisplay is a class used for rendering graphics that are then presented on a 
    /// PictureBox control. Graphics are rendered into an internal Bitmap called the Surface
    /// which is of a certain pixel width and pixel height as defined by calling SetSurfaceSize.
    /// Physical coordinates are mapped to the Surface by calling SetPhysicalSize.
    /// </summary>
    public static class CSCDisplay
        {
        /// <summary>
        /// Initialize the display with a PictureBox control. Graphics that are rendered
        /// in the internal Surface will be shown on this PictureBox
        /// </summary>
        /// <param name="canvas"></param>
        public static void Initialize(PictureBox canvas)
            {
            _maincanvas = canvas;
            }

        /// <summary>
        /// Clear the CSCDisplay surface to white
        /// </summary>
        public static void Clear()
            {
            if (Locked)
                {
                CSCConsole.Writeln("ERROR: CSCDisplay.Clear cannot be executed between BeginRendering and EndRendering!"); 
                return;
                }
            _surface = new Bitmap(PixelWidth, PixelHeight, PixelFormat.Format32bppArgb);
            using (Graphics gc = Graphics.FromImage(Surface))
                {
                gc.FillRectangle(System.Drawing.Brushes.White, 0, 0, PixelWidth, PixelHeight);
                }
            }

        /// <summary>
        /// Clear the CSCDisplay surface with specified color
        /// </summary>
        public static void Clear(Color color)
            {
            if (Locked)
                {
                CSCConsole.Writeln("ERROR: CSCDisplay.Clear cannot be executed between BeginRendering and EndRendering!");
                return;
                }
            _surface = new Bitmap(PixelWidth, PixelHeight, PixelFormat.Format32bppArgb);
            using (Graphics gc = Graphics.FromImage(Surface))
            using (SolidBrush brush = new SolidBrush(color))
                {
                gc.FillRectangle(brush, 0, 0, PixelWidth, PixelHeight);
                }
            }

        /// <summary>
        /// Erase the CSCDisplay surface with specified color, must be called between
        /// BeginRendering and EndRendering
        /// </summary>
        public static void EraseSurface(Color color)
            {
            if (Locked == false)
                {
                CSCConsole.Writeln("ERROR: CSCDisplay.EraseSurface must be executed between BeginRendering and EndRendering!");
                return;
                }
            using (Graphics gc = Graphics.FromImage(Surface))
            using (SolidBrush brush = new SolidBrush(color))
                {
                gc.FillRectangle(brush, 0, 0, PixelWidth, PixelHeight);
                }
            }

        /// <summary>
        /// Set the pixel size of the Surface
        /// </summary>
        public static void SetSurfaceSize(int width, int height)
            {
            if (Locked)
                {
                CSCConsole.Writeln("ERROR: CSCDisplay.SetSurfaceSize cannot be executed between BeginRendering and EndRendering!");
                return;
                }
            _pixelwidth = width;
            _pixelheight = height;
            _surface = new Bitmap(PixelWidth, PixelHeight, PixelFormat.Format32bppArgb);
            }

        /// <summary>
        /// Set the physical size of the Surface in terms of physical coordinates
        /// </summary>
        public static void SetPhysicalSize(double xmin, double ymin, double xmax, double ymax)
            {
            if (Locked)
                {
                CSCConsole.Writeln("ERROR: CSCDisplay.SetPhysicalSize cannot be executed between BeginRendering and EndRendering!");
                return;
                }
            if (xmin >= xmax || ymin >= ymax)
                { CSCConsole.Writeln("ERROR: CSCDisplay.SetLogicalSize requires minimum values that are smaller than the maximum values!"); return; }
            _xmin = xmin; _xmax = xmax; _ymin = ymin; _ymax = ymax;
            }

        /// <summary>
        /// Set the physical size of the Surface in terms of physical coordinates by
        /// adding a margin to the specified Cartesian coordinate system
        /// </summary>
        public static void SetPhysicalSize(CSCCartesianCoordinateSystem ccs, double xmargin, double ymargin)
            {
            if (Locked)
                {
                CSCConsole.Writeln("ERROR: CSCDisplay.SetPhysicalSize cannot be executed between BeginRendering and EndRendering!");
                return;
                }
            _xmin = ccs.XMin - xmargin;
            _xmax = ccs.XMax + xmargin;
            _ymin = ccs.YMin - ymargin;
            _ymax = ccs.YMax + ymargin;
            }

        /// <summary>
        /// Set the physical size of the Surface in terms of physical coordinates by
        /// adding a margin to the specified Cartesian coordinate system
        /// </summary>
        public static void SetPhysicalSize(CSCCartesianCoordinateSystem ccs, double xminmargin, double yminmargin, double xmaxmargin, double ymaxmargin)
            {
            if (Locked)
                {
                CSCConsole.Writeln("ERROR: CSCDisplay.SetPhysicalSize cannot be executed between BeginRendering and EndRendering!");
                return;
                }
            _xmin = ccs.XMin - xminmargin;
            _xmax = ccs.XMax + xmaxmargin;
            _ymin = ccs.YMin - yminmargin;
            _ymax = ccs.YMax + ymaxmargin;
            }

        /// <summary>
        /// Set the physical size of the Surface in terms of physical coordinates by
        /// adding a relative margin to the specified Cartesian coordinate system
        /// </summary>
        public static void SetPhysicalSize(CSCCartesianCoordinateSystem ccs, int xmargin, int ymargin)
            {
            if (Locked)
                {
                CSCConsole.Writeln("ERROR: CSCDisplay.SetPhysicalSize cannot be executed between BeginRendering and EndRendering!");
                return;
                }
            _xmin = ccs.XMin - xmargin * (ccs.XMax - ccs.XMin) / 100.0;
            _xmax = ccs.XMax + xmargin * (ccs.XMax - ccs.XMin) / 100.0;
            _ymin = ccs.YMin - ymargin * (ccs.YMax - ccs.YMin) / 100.0;
            _ymax = ccs.YMax + ymargin * (ccs.YMax - ccs.YMin) / 100.0;
            }

        /// <summary>
        /// Set the physical size of the Surface in terms of physical coordinates by
        /// adding a relative margin to the specified Cartesian coordinate system
        /// </summary>
        public static void SetPhysicalSize(CSCCartesianCoordinateSystem ccs, int xminmargin, int yminmargin, int xmaxmargin, int ymaxmargin)
            {
            if (Locked)
                {
                CSCConsole.Writeln("ERROR: CSCDisplay.SetPhysicalSize cannot be executed between BeginRendering and EndRendering!");
                return;
                }
            _xmin = ccs.XMin - xminmargin * (ccs.XMax - ccs.XMin) / 100.0;
            _xmax = ccs.XMax + xmaxmargin * (ccs.XMax - ccs.XMin) / 100.0;
            _ymin = ccs.YMin - yminmargin * (ccs.YMax - ccs.YMin) / 100.0;
            _ymax = ccs.YMax + ymaxmargin * (ccs.YMax - ccs.YMin) / 100.0;
            }

        /// <summary>
        /// Start a graphics rendering. Rendering can only take place between calls 
        /// to BeginRendering and EndRendering
        /// </summary>
        public static void BeginRendering()
            {
            if (Locked == true)
                return;
            Locked = true;
            _gc = Graphics.FromImage(Surface);
            _gc.SmoothingMode = SmoothingMode.AntiAlias;
            _gc.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            CSCRender2D.ResetStyles();
            }

        /// <summary>
        /// Stop graphics rendering
        /// </summary>
        public static void EndRendering()
            {
            if (_gc != null)
                _gc.Dispose();
            _gc = null;
            Locked = false;
            }

        /// <summary>
        /// Take the surface that has been rendered and display it on the PictureBox control
        /// that has been provided in the Initialize method. Use this method to place the
        /// finished rendering.
        /// NOTE: Present cannot be called between calls to BeginRendering and EndRendering.
        /// </summary>
        public static void Present()
            {
            if (Locked)
                {
                CSCConsole.Writeln("ERROR: CSCDisplay.Present cannot be executed between BeginRendering and EndRendering!");
                return;
                }
            if (_maincanvas != null)
                {
                Image shown = _maincanvas.Image;
                _maincanvas.Image = (Bitmap)Surface.Clone();
                // The image shown before is released on the control's own thread, once it is no longer painted
                if (shown != null)
                    _maincanvas.BeginInvoke(new Action(shown.Dispose));
                }
            }

        #region Getters

        /// <summary>
        /// Return the width of the Surface in pixels
        /// </summary>
        public static int PixelWidth { get { return _pixelwidth; } }

        /// <summary>
        /// Return the height of the Surface in pixels
        /// </summary>
        public static int PixelHeight { get { return _pixelheight; } }

        /// <summary>
        /// Return the width of the Surface in terms of physical coordinates
        /// </summary>
        public static double PhysicalWidth { get { return _xmax - _xmin; } }

        /// <summary>
        /// Return the height of the Surface in terms of physical coordinates
        /// </summary>
        public static double PhysicalHeight { get { return _ymax - _ymin; } }

        /// <summary>
        /// Return the position of the origin in pixel coordinates
        /// </summary>
        public static Point O { get { return ToPixel(0, 0); } }

        /// <summary>
        /// Return the minimum x-coordinate in the Surface in terms of physical coordinates
        /// </summary>
        public static double XMin { get { return _xmin; } }

        /// <summary>
        /// Return the maximum x-coordinate in the Surface in terms of physical coordinates
        /// </summary>
        public static double XMax { get { return _xmax; } }

        /// <summary>
        /// Return the minimum y-coordinate in the Surface in terms of physical coordinates
        /// </summary>
        public static double YMin { get { return _ymin; } }

        /// <summary>
        /// Return the maximum y-coordinate in the Surface in terms of physical coordinates
        /// </summary>
        public static double YMax { get { return _ymax; } }

        /// <summary>
        /// Return true if rendering is currently active
        /// </summary>
        public static bool IsLocked { get { return _locked; } }

        /// <summary>
        /// Return the Bitmap that is used as the render target
        /// </summary>
        public static Bitmap Surface { get { return _surface; } }

        /// <summary>
        /// Return the Graphics object that is used as the GC
        /// </summary>
        public static Graphics GC { get { if (IsLocked == false) return null;  return _gc; } }

        /// <summary>
        /// Return the width of the Surface in pixels as a double
        /// </summary>
        static double PixelWidthF { get { return PixelWidth; } }

        /// <summary>
        /// Return the height of the Surface in pixels as a double
        /// </summary>
        static double PixelHeightF { get { return PixelHeight; } }

        #endregion

        #region Methods
        /// <summary>
        /// Set the pixel to the specified color
        /// NOTE: This method only works when graphics rendering is locked/active
        /// </summary>
        public static void SetPixel(int x, int y, Color c)
            {
            if (IsLocked == false)
                return;
            if (x < 0 || x >= PixelWidth) return;
            if (y < 0 || y >= PixelHeight) return;
            Surface.SetPixel(x, y, c);
            }
        #endregion

        #region Private properties
        private static bool Locked { get { return _locked; } set { _locked = value; } }
        #endregion

        #region Coordinate conversion
        /// <summary>
        /// Convert a physical coordinate to a pixel coordinate
        /// </summary>
        public static Point ToPixel(double x, double y)
            {
            Point p = new Point();
            try
                {
                p.X = (int)(System.Math.Round(PixelWidthF * (x - XMin) / (XMax - XMin)));
                p.Y = PixelHeight - (int)(System.Math.Round(PixelHeightF * (y - YMin) / (YMax - YMin)));
                }
            catch (Exception)
                {
                }
            return p;
            }

        /// <summary>
        /// Enable clipping of graphics operations inside the specified rectangle. Must be called 
        /// inside calls of BeginRendering-EndRendering.
        /// </summary>
        public static void SetClippingRect(double x1, double y1, double x2, double y2)
            {
            GC.SetClip(ToRectangle(x1, y1, x2, y2), CombineMode.Intersect);
            }

        /// <summary>
        /// Disable clipping. Must be called inside calls of BeginRendering-EndRendering.
        /// </summary>
        public static void UnsetClippingRect()
            {
            GC.ResetClip();
            }

        /// <summary>
        /// Convert a physical rectangle to a pixel rectangle
        /// </summary>
        public static Rectangle ToRectangle(double x1, double y1, double x2, double y2)
            {
            Rectangle r = new Rectangle();
            Point p1 = new Point();
            Point p2 = new Point();
            try
                {
                p1.X = (int)(PixelWidthF * (x1 - XMin) / (XMax - XMin));
                p1.Y = PixelHeight - (int)(PixelHeightF * (y1 - YMin) / (YMax - YMin));
                p2.X = (int)(PixelWidthF * (x2 - XMin) / (XMax - XMin));
                p2.Y = PixelHeight - (int)(PixelHeightF * (y2 - YMin) / (YMax - YMin));

                r.X = p1.X;
                r.Y = p2.Y;
                r.Width = p2.X - p1.X;
                r.Height = p1.Y - p2.Y;
                if (r.Width < 1)
                    r.Width = 1;
                if (r.Height < 1)
                    r.Height = 1;
                }
            catch (Exception)
                {
                r.X = 0;
                r.Y = 0;
                r.Width = 1;
                r.Height = 1;
                }
            return r;
            }

        /// <summary>
        /// Convert a pixel coordinate to a physical coordinate
        /// </summary>
        public static double XFromPixel(int xpixel)
            {
            return (XMin + (double)xpixel / PixelWidth * PhysicalWidth);
            }

        /// <summary>
        /// Convert a pixel coordinate to a physical coordinate
        /// </summary>
        public static double YFromPixel(int ypixel)
            {
            return (YMax - (double)ypixel / PixelHeight * PhysicalHeight);
            }
        #endregion

        #region Internal storage
        /// <summary>
        /// The surface pixel width
        /// </summary>
        private static int _pixelwidth = 16;

        /// <summary>
        /// The surface pixel height
        /// </summary>
        private static int _pixelheight = 16;

        /// <summary>
        /// The logical minimum x-coordinate
        /// </summary>
        private static double _xmin = -1;

        /// <summary>
        /// The logical minimum y-coordinate
        /// </summary>
        private static double _ymin = -1;

        /// <summary>
        /// The logical maximum x-coordinate
        /// </summary>
        private static double _xmax = 1;

        /// <summary>
        /// The logical maximum y-coordinate
        /// </summary>
        private static double _ymax = 1;

        /// <summary>
        /// True if graphics rendering is currently active
        /// </summary>
        private static bool _locked = false;

        /// <summary>
        /// The internal surface used for rendering
        /// </summary>
        private static Bitmap _surface = null;

        /// <summary>
        /// The Graphics object that is used for rendering
        /// </summary>
        private static Graphics _gc = null;

        /// <summary>
        /// The picture box that is used as the canvas
        /// </summary>
        private static PictureBox _maincanvas = null;
        #endregion

        #region Interface
        /// <summary>
        /// Unlock the CSCDisplay, enables all graphics rendering operations
        /// </summary>
        public static void Unlock()
            {
            _locked = false;
            }
        #endregion
        }
    }
