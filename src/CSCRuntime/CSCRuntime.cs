using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Media.Imaging;
using System.IO;
using System.Drawing.Imaging;
using System.Text;

namespace CSCRuntime
{
    public class CSC3DTextureStyle
    {
        private Color _fgcolor = Color.Black;       // foreground color
        private Color _bgcolor = Color.White;       // background color
        private int _linewidth = 5;                 // width of a line in percents
        private int _level = 1;                     // the level of detail that is rendered, for things such as chess maps
        private float _dx;
        private float _dy;

        public CSC3DTextureStyle()
        {

        }
        public CSC3DTextureStyle(Color fgcolor, Color bgcolor)
        {
            FGColor = fgcolor;
            BGColor = bgcolor;
        }
        public CSC3DTextureStyle(Color fgcolor, Color bgcolor, int level)
        {
            FGColor = fgcolor;
            BGColor = bgcolor;
            Level = level;
        }
        public CSC3DTextureStyle(Color fgcolor, Color bgcolor, int level, int linewidth)
        {
            FGColor = fgcolor;
            BGColor = bgcolor;
            Level = level;
            LineWidth = linewidth;
        }
        public CSC3DTextureStyle(Color fgcolor, Color bgcolor, int level, int linewidth, double xoffset, double yoffset)
        {
            FGColor = fgcolor;
            BGColor = bgcolor;
            Level = level;
            LineWidth = linewidth;
            XOffset = (float)xoffset;
            YOffset = (float)yoffset;
        }

        public Color FGColor
        {
            get
            {
                return _fgcolor;
            }
            set
            {
                _fgcolor = value;
            }
        }
        public Color BGColor
        {
            get
            {
                return _bgcolor;
            }
            set
            {
                _bgcolor = value;
            }
        }
        // Percentage width of the line 
        public int LineWidth
        {
            get
            {
                return _linewidth;
            }
            set
            {
                _linewidth = value;
                if (_linewidth < 1)
                {
                    _linewidth = 1;
                }
            }
        }
        // Modification factor in percent
        public double LineMod
        {
            get
            {
                return LineWidth / 100.0;
            }
        }
        // number of tiles in the texture
        public int Level
        {
            get
            {
                return _level;
            }
            set
            {
                _level = value;
            }
        }
        // Offset for text font in the x direction
        public float XOffset
        {
            get
            {
                return _dx;
            }
            set
            {
                _dx = value;
            }
        }
        // Offset for text fond in the y direction
        public float YOffset
        {
            get
            {
                return _dy;
            }
            set
            {
                _dy = value;
            }
        }
    }
    
    ////////////////////////////////////////////////////////////////////////////////////////////////////////////
    // 3D Texture
    ////////////////////////////////////////////////////////////////////////////////////////////////////////////
    public class CSC3DTexture
    {
        BitmapImage _texture;
        CSC3DTextureStyle _style = new CSC3DTextureStyle();
        double _ratiow = 1.0;
        double _ratioh = 1.0;        

        public CSC3DTexture(Bitmap bitmap)
        {
            if (bitmap == null)         // if there is no bitmap create a default texture
            {
                Create(CreateChecker(CSC3DTextureSize.Small));
            }
            else
            {
                Create((Bitmap)bitmap.Clone());     // Create releases the bitmap it is given, and this one stays the caller's
            }
        }
        // This constructors creates a 3D texture of a given type and size
        public CSC3DTexture(CSC3DTextureType type, CSC3DTextureSize size)
        {
            if (type == CSC3DTextureType.Checker)
            {
                Create(CreateChecker(size));
            }
            else if (type == CSC3DTextureType.Grid)
            {
                Create(CreateGrid(size));
            }
            else if (type == CSC3DTextureType.Mesh)
            {
                Create(CreateMesh(size));
            }
            else
            {
                Create(CreateCustom(size));
            }
        }
        // This constructors creates a 3D texture of a given type, size and style
        public CSC3DTexture(CSC3DTextureType type, CSC3DTextureSize size, CSC3DTextureStyle style)
        {
            _style = style;
            if (type == CSC3DTextureType.Checker)
            {
                Create(CreateChecker(size));
            }
            else if (type == CSC3DTextureType.Grid)
            {
                Create(CreateGrid(size));
            }
            else if (type == CSC3DTextureType.Mesh)
            {
                Create(CreateMesh(size));
            }
            else // Custom
            {
                Create(CreateCustom(size));
            }
        }
        // Text texture
        public CSC3DTexture(string text, CSC3DTextureSize size, CSC3DTextureStyle style)
        {
            _style = style;
            Create(CreateLabel(text, size));
        }

        public BitmapImage Texture
        {
            get
            {
                return _texture;
            }
        }
        public double RatioW
        {
            get
            {
                return _ratiow;
            }
        }
        public double RatioH
        {
            get
            {
                return _ratioh;
            }
        }
        // virtual method for custom texture painting
        public virtual void Render(int width, int height, Graphics GC)
        {
            System.Drawing.Brush bgbrush = new SolidBrush(_style.BGColor);
            GC.FillRectangle(bgbrush, 0, 0, width, height);     // paint a background color
            System.Drawing.Brush fgbrush = new SolidBrush(_style.FGColor);
            GC.FillRectangle(fgbrush, 100, height - 100, width - 200, 100);
            GC.FillRectangle(System.Drawing.Brushes.Red, 0, 0, 50, 50);
            bgbrush.Dispose();
            fgbrush.Dispose();
        }
        // Helper functions
        //
        private Bitmap CreateBitmap(CSC3DTextureSize size)
        {
            Bitmap bitmap = null;
            switch (size)
            {
                case CSC3DTextureSize.Small:
                    bitmap = new Bitmap(256, 256);           // creates a rectangular bitmap with the specified width and height
                    break;
                case CSC3DTextureSize.Medium:
                    bitmap = new Bitmap(512, 512);
                    break;
                case CSC3DTextureSize.Large:
                    bitmap = new Bitmap(1024, 1024);
                    break;
                case CSC3DTextureSize.Huge:
                    bitmap = new Bitmap(2048, 2048);
                    break;
                default:
                    bitmap = new Bitmap(256, 256);
                    break;
            }
            return bitmap;
        }
        private Bitmap CreateChecker(CSC3DTextureSize size)
        {
            Bitmap bitmap = CreateBitmap(size);
            // Implementation of a chess board
            // Warning, this must be a square 
            int level = 2;
            switch (_style.Level)
            {
                case 1:
                    level = 2;      // 2^1
                    break;
                case 2:
                    level = 4;      // 2^2
                    break;
                case 3:
                    level = 8;      // 2^3
                    break;
                case 4:
                    level = 16;     // 2^4
                    break;
                case 5:
                    level = 32;     // 2^5
                    break;
                case 6:
                    level = 64;     // 2^6
                    break;
                default:
                    level = 2;      // 2^1
                    break;
            }
            int ext = Extension(size);
            int step = ext / level;
            Brush brush1 = new SolidBrush(_style.BGColor);      // white
            Brush brush2 = new SolidBrush(_style.FGColor);      // black
            Brush brush = brush1;

            using (Graphics gc = Graphics.FromImage(bitmap))
            {
                gc.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                for (int i = 0; i < level; i++)
                {
                    if ((i % 2) == 0)
                    {
                        brush = brush1;
                    }
                    else
                    {
                        brush = brush2;
                    }
                    for (int j = 0; j < level; j++)         // drawing from left to right and top to bottom
                    {
                        gc.FillRectangle(brush, j * step, i *step, step, step);
                        if (brush == brush1)
                        {
                            brush = brush2;
                        }
                        else
                        {
                            brush = brush1;
                        }
                    } // j
                } // i
            }
            brush1.Dispose();
            brush2.Dispose();
            return bitmap;
        }
        private Bitmap CreateGrid(CSC3DTextureSize size)
        {
            Bitmap bitmap = CreateBitmap(size);
            // Implementation of a grid-net board
            // Warning, this must be a square 
            int level = 2;
            switch (_style.Level)
            {
                case 1:
                    level = 2;      // 2^1
                    break;
                case 2:
                    level = 4;      // 2^2
                    break;
                case 3:
                    level = 8;      // 2^3
                    break;
                case 4:
                    level = 16;     // 2^4
                    break;
                case 5:
                    level = 32;     // 2^5
                    break;
                case 6:
                    level = 64;     // 2^6
                    break;
                default:
                    level = 2;      // 2^1
                    break;
            }
            int ext = Extension(size);
            int step = ext / level;
            int lw = (int)(_style.LineMod * step);

            Brush bgbrush = new SolidBrush(_style.BGColor);                 // background
            Pen pen = new Pen(_style.FGColor, lw);
            
            using (Graphics gc = Graphics.FromImage(bitmap))
            {
                gc.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                gc.FillRectangle(bgbrush, 0, 0, ext, ext);      // draw a background
                // vertical lines
                for (int i = 1; i < level; i++)         // drawing from left to right and top to bottom
                {
                    gc.DrawLine(pen, i * step, 0, i * step, ext);       // top down
                }
                // horizontal lines
                for (int i = 1; i < level; i++)         // drawing from left to right and top to bottom
                {
                    gc.DrawLine(pen, 0, i * step, ext, i * step);       // left right
                }              
            }
            bgbrush.Dispose();
            pen.Dispose();
            return bitmap;
        }
        private Bitmap CreateMesh(CSC3DTextureSize size)
        {
            Bitmap bitmap = CreateBitmap(size);
            // Implementation of a mesh board
            // Warning, this must be a square 
            int ext = Extension(size);
            int lw = _style.Level * (int)(_style.LineMod * ext);

            Brush bgbrush = new SolidBrush(_style.BGColor);                 // background
            Pen pen = new Pen(_style.FGColor, lw);

            using (Graphics gc = Graphics.FromImage(bitmap))
            {
                gc.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                gc.FillRectangle(bgbrush, 0, 0, ext, ext);    // draw a background
                // top left-to-right
                gc.DrawLine(pen, 0, 0, ext, 0);
                // right top-to-bottom
                gc.DrawLine(pen, ext, 0, ext, ext);
                // bottom right-to-left
                gc.DrawLine(pen, ext, ext, 0, ext);
                // left bottom-to-top
                gc.DrawLine(pen, 0, ext, 0, 0);
                // diagonal lift-to-right
                gc.DrawLine(pen, 0, ext, ext, 0);

            }
            bgbrush.Dispose();
            pen.Dispose();
            return bitmap;
        }
        private Bitmap CreateLabel(string text, CSC3DTextureSize size)
        {
            Font font = null;
            switch (size)
            {
                case CSC3DTextureSize.Small:
                    font = new Font(SystemFonts.DefaultFont.Name, 10);      // size in points
                    break;
                case CSC3DTextureSize.Medium:
                    font = new Font(SystemFonts.DefaultFont.Name, 16);      // size in points
                    break;
                case CSC3DTextureSize.Large:
                    font = new Font(SystemFonts.DefaultFont.Name, 32);      // size in points
                    break;
                case CSC3DTextureSize.Huge:
                    font = new Font(SystemFonts.DefaultFont.Name, 64);      // size in points
                    break;
                default:
                    font = new Font(SystemFonts.DefaultFont.Name, 16);      // size in points
                    break;
            }
            int w = 128, h = 128;
            SizeF bitmapsize;
            Bitmap measurebitmap = new Bitmap(w, h);
            using (Graphics mg = Graphics.FromImage(measurebitmap))
            {
                bitmapsize = mg.MeasureString(text, font);        // bitmap parameters
                w = (int)(bitmapsize.Width + 1);
                h = (int)(bitmapsize.Height + 1);
                _ratiow = (double)w / h;        // set w/h ratio of texture image
                _ratioh = (double)h / w;
            }
            measurebitmap.Dispose();
            Bitmap bitmap = new Bitmap(w, h);
            Brush bgbrush = new SolidBrush(_style.BGColor);
            Brush fgbrush = new SolidBrush(_style.FGColor);

            using (Graphics gc = Graphics.FromImage(bitmap))
            {
                gc.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                gc.FillRectangle(bgbrush, 0, 0, bitmapsize.Width, bitmapsize.Height);       // draws the background
                gc.DrawString(text, font, fgbrush, new RectangleF(0 + _style.XOffset, 0 + _style.YOffset, w, h));       // text paints the foreground
            }
            font.Dispose();
            bgbrush.Dispose();
            fgbrush.Dispose();
            return bitmap;
        }
        private Bitmap CreateCustom(CSC3DTextureSize size)
        {
            Bitmap bitmap = CreateBitmap(size);
            using (Graphics gc = Graphics.FromImage(bitmap))
            {
                Render(bitmap.Width, bitmap.Height, gc);
            }
            return bitmap;
        }
        private void Create(Bitmap bitmap)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Png);
                ms.Position = 0;
                BitmapImage b = new BitmapImage();
                b.BeginInit();
                b.StreamSource = ms;
                b.CacheOption = BitmapCacheOption.OnLoad;
                b.EndInit();
                b.Freeze();
                _texture = b;
            }
            bitmap.Dispose();
        }
        private int Extension(CSC3DTextureSize size)
        {
            switch (size)
            {
                case CSC3DTextureSize.Small:
                    return 256;
                case CSC3DTextureSize.Medium:
                    return 512;
                case CSC3DTextureSize.Large:
                    return 1024;
                case CSC3DTextureSize.Huge:
                    return 2048;
                default:
                    return 256;
            }
        }
    }

    /// <summary>
    /// This class represents a bounded 2D region that corresponds to the surface of the display with 
    /// interpretation in a 2D Cartesian coordinate system.
    /// </summary>
    public class CSCCartesianCoordinateSystem
    {
        private double _xmin;           // minimum horizontal extension
        private double _ymin;           // minimum vertical extension
        private double _xmax = 1;       // maximum horizontal extension
        private double _ymax = 1;       // maximum vertical extension

        private double _xgridmin;       // minimum horizontal extension of grid system
        private double _ygridmin;       // minimum vertical extension of grid system
        private double _xgridmax = 1;   // maximum horizontal extension of grid system
        private double _ygridmax = 1;   // maximum vertical extension of grid system

        private double _xgridspacing = 0.25;        // space between horizontal grid lines
        private double _ygridspacing = 0.25;        // space between vertical grid lines
        private double _xgridoffset;                // shifts the horizontal gridlines
        private double _ygridoffset;                // shifts the vertical gridlines
        private string _xlabel = "x";               // label (x-axis)
        private string _ylabel = "y";               // label (y-axis)

        /// <summary>
        /// Create an instance of the default cartesian system  [0,1] x [0,1]
        /// </summary>
        public CSCCartesianCoordinateSystem()
        {

        }
        /// <summary>
        /// Create an instance with the given extension and grid spacing; the grid covers the whole extension.
        /// </summary>
        /// <param name="xmin"> minimum horizontal extension </param>
        /// <param name="ymin"> minimum vertical extension </param>
        /// <param name="xmax"> maximum horizontal extension </param>
        /// <param name="ymax"> maximum vertical extension </param>
        /// <param name="xgridspace"> space between horizontal grid lines </param>
        /// <param name="ygridspace"> space between vertical grid lines </param>
        public CSCCartesianCoordinateSystem(double xmin, double ymin, double xmax, double ymax, double xgridspace, double ygridspace)
        {
            XMin = xmin;
            YMin = ymin;
            XMax = xmax;
            YMax = ymax;

            XGridMin = xmin;
            YGridMin = ymin;
            XGridMax = xmax;
            YGridMax = ymax;

            XGridSpacing = xgridspace;
            YGridSpacing = ygridspace;
        }

        // pursors & modifier
        // physical extension of the whole space

        public double XMin
        {
            get
            {
                return _xmin;
            }
            set
            {
                _xmin = value;
            }
        }
        public double XMax
        {
            get
            {
                return _xmax;
            }
            set
            {
                _xmax = value;
            }
        }
        public double YMin
        {
            get
            {
                return _ymin;
            }
            set
            {
                _ymin = value;
            }
        }
        public double YMax
        {
            get
            {
                return _ymax;
            }
            set
            {
                _ymax = value;
            }
        }
        // distance between two grid lines
        public double XGridSpacing
        {
            get
            {
                return _xgridspacing;
            }
            set
            {
                _xgridspacing = value;
            }
        }
        public double YGridSpacing
        {
            get
            {
                return _ygridspacing;
            }
            set
            {
                _ygridspacing = value;
            }
        }
        // offset for grid lines
        public double XGridOffset
        {
            get
            {
                return _xgridoffset;
            }
            set
            {
                _xgridoffset = value;
            }
        }
        public double YGridOffset
        {
            get
            {
                return _ygridoffset;
            }
            set
            {
                _ygridoffset = value;
            }
        }
        // extension of grid lines (sub set of the whole system)
        public double XGridMin
        {
            get
            {
                return _xgridmin;
            }
            set
            {
                _xgridmin = value;
            }
        }
        public double XGridMax
        {
            get
            {
                return _xgridmax;
            }
            set
            {
                _xgridmax = value;
            }
        }
        public double YGridMin
        {
            get
            {
                return _ygridmin;
            }
            set
            {
                _ygridmin = value;
            }
        }
        public double YGridMax
        {
            get
            {
                return _ygridmax;
            }
            set
            {
                _ygridmax = value;
            }
        }
        /// <summary>
        /// Specifies the name of the horizontal axis, by default this is the 'x' axis
        /// </summary>
        public string XLabel
        {
            get
            {
                return _xlabel;
            }
            set
            {
                _xlabel = value;
            }
        }
        /// <summary>
        /// Specifies the name of the vertical axis, by default this is the 'y' axis
        /// </summary>
        public string YLabel
        {
            get
            {
                return _ylabel;
            }
            set
            {
                _ylabel = value;
            }
        }
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////////////////
    // Console
    ////////////////////////////////////////////////////////////////////////////////////////////////////////////////
    public static class CSCConsole
    {
        private static System.Windows.Forms.TextBox _mainconsole = null;
        private static System.Text.StringBuilder _protocol = new System.Text.StringBuilder();
        private static bool _verbose = true;        // by default we want to see something in the console if anything is recorded
        
        // Initialize the console
        public static void Initialize(System.Windows.Forms.TextBox console)
        {
            _mainconsole = console;
        }

        // turn log display in console on/off
        public static void SetVerbose(bool verbose)
        {
            _verbose = verbose;
        }

        //  Clear the console and log protocol
        public static void Clear()
        {
            _protocol = new System.Text.StringBuilder();
            if (_mainconsole == null) { return; }
            try
            {
                _mainconsole.Invoke(new Action(() =>      // have to invoke to have cross-thread access to visual component controls
                {      _mainconsole.Text = ""; }));
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Writes text into the console
        /// </summary>
        public static void Write(string text)
        {
            if (_mainconsole == null) { return; }
            try
            {
                _mainconsole.Invoke(new Action(() =>      // have to invoke to have cross-thread access to visual component controls
                {      _mainconsole.AppendText(text);  }));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes a line break into the console
        /// </summary>
        public static void Writeln()
        {
            if (_mainconsole == null) { return; }
            try             
            {
                _mainconsole.Invoke(new Action(() =>      // have to invoke to have cross-thread access to visual component controls
                { _mainconsole.AppendText("\r\n"); }));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes a new line of text into the console
        /// </summary>
        public static void Writeln(string text)
        {
            if (_mainconsole == null) { return; }
            try
            {
                _mainconsole.Invoke(new Action(() =>      // have to invoke to have cross-thread access to visual component controls
                { _mainconsole.AppendText(text+"\r\n"); }));
            }
            catch (Exception)
            {
            }
        }   

        /// <summary>
        /// Writes a string into the log protocol and writes the same text into the console if verbose==true.
        /// </summary>
        public static void Record(string text)
        {
            _protocol.Append(text);
            if (_verbose)
            {
                Write(text);
            }
        }

        /// <summary>
        /// Writes a line break into the log protocol and into the console if verbose==true.
        /// </summary>
        public static void Recordln()
        {
            _protocol.Append("\r\n");
            if (_verbose)
            {
                Writeln();
            }
        }

        /// <summary>
        /// Writes a line of text into the log protocol and into the console if verbose==true.
        /// </summary>
        public static void Recordln(string text)
        {
            _protocol.Append(text + "\r\n");
            if (_verbose)
            {
                Writeln(text);
            }
        }

        /// <summary>
        /// Records an occuring error location and description
        /// </summary>
        public static void Error(string location, string description)
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("CSC Error: ");
            builder.Append("  Location: " + location.Trim());
            builder.Append("  Description: " + description.Trim());
            Recordln(builder.ToString());
        }

        /// <summary>
        /// Writes the text of the console into a file (hence transfer to local sytem)
        /// </summary>
        public static void SaveText(string filename)
        {
            CSCDataIO.WriteTextToFile(filename, Text);
        }
        /// <summary>
        /// Writes the log protocol to a file.
        /// </summary>
        public static void SaveProtocol(string filename)
        {
            CSCDataIO.WriteTextToFile(filename, Protocol);
        }
        /// <summary>
        /// Gets the console text.
        /// </summary>
        public static string Text
        {
            get
            {
                if (_mainconsole == null) { return ""; }
                if (_mainconsole.InvokeRequired)        // have to invoke to have cross-thread access to visual component controls
                    return (string)_mainconsole.Invoke(new Func<string>(() => _mainconsole.Text));
                return _mainconsole.Text;
            }
        }
        /// <summary>
        /// Gets the recorded protocol.
        /// </summary>
        public static string Protocol
        {
            get
            {
                return _protocol.ToString();
            }
        }
    }

    // Vector-valued function that maps from R -> R^n (i.e. an arc)
    public class CSCRealVectorFunction
    {
        private double _xmin;
        private double _xmax = 1;
        private List<CSCRealVector> _samples = new List<CSCRealVector>();
        private bool _interpolate = true;             // by default we should accress functions in an interpolated manner

        public CSCRealVectorFunction()
        {
            XMin = 0;
            XMax = 1;
            _samples = new List<CSCRealVector>();
        }
        public CSCRealVectorFunction(double xmin, double xmax, CSCRealVector[] values)
        {
            XMin = xmin;
            XMax = xmax;
            _samples = new List<CSCRealVector>(values);
        }
        public CSCRealVectorFunction(double xmin, double xmax)
        {
            XMin = xmin;
            XMax = xmax;
            _samples = new List<CSCRealVector>();
        }

        public CSCRealVectorFunction(string serialization)
        {
            try
            {
                var result = serialization.Split(';');
                XMin = Convert.ToDouble(result[0]);
                XMax = Convert.ToDouble(result[1]);
                _samples = new List<CSCRealVector>();
                for(int i=2; i<result.Length; i++)
                {
                    _samples.Add(new CSCRealVector(result[i]));
                }              
            }
            catch (Exception)
            {
                XMin = 0;
                XMax = 1;
                _samples = new List<CSCRealVector>();
                CSCConsole.Error("CSCRealVectorFunction::CSCRealVectorFunction(string serialization)", "Parse error in serialization, please check the syntax");
            }
        }
        public CSCRealVectorFunction(string serialization, string name)
        {
            try
            {
                var result = serialization.Split(';');
                XMin = Convert.ToDouble(result[0]);
                XMax = Convert.ToDouble(result[1]);
                _samples = new List<CSCRealVector>();
                for (int i = 2; i < result.Length; i++)
                {
                    _samples.Add(new CSCRealVector(result[i]));
                }
            }
            catch (Exception)
            {
                XMin = 0;
                XMax = 1;
                _samples = new List<CSCRealVector>();
                CSCConsole.Error("CSCRealVectorFunction::CSCRealVectorFunction(string serialization)", "Parse error in serialization of object: "+name+", please check the syntax");
            }
        }

        public List<CSCRealVector> Samples
        {
            get
            {
                return _samples;
            }
        }
        // Decompose into piecewaise linear function with numsamples pieces
        public void Resample(int numsamples)
        {
            if (numsamples <= 0) { return; }
            Samples.Clear();
            double step = (XMax - XMin) / numsamples;
            for (int i = 0; i <= numsamples; i++)       // note that there are numsamples+1 entries
            {
                _samples.Add(Value(XMin + i*step));
            }
        }
        /// <summary>
        /// Overridable method which defines the values that are returned for an instance of a CSCRealFunction, does not call the interpolation algorithm
        /// </summary>
        public virtual CSCRealVector Value(double arg)
        {
            return new CSCRealVector();    
        }
        /// <summary>
        /// Sets the interpolation mode, when interpolation mode is true, all function values are fetched using the interpolation algorithm, otherwise the overridable Value method is called.
        /// The default interpolation mode is 'true'.
        /// </summary>
        public void SetInterpolationMode(bool value)
        {
            _interpolate = value;
        }
        // value of function depending on setting interpolation mode
        public CSCRealVector this[double arg]
        {
            get
            {
                if (_interpolate)
                {
                    return Eval(arg);
                }
                else
                {
                    return Value(arg);
                }
            }
        }
        public void Append(CSCRealVector samplevalue)
        {
            _samples.Add(samplevalue);
        }
        // Creates a string from the list of samples in which the components of the vectors are comma-separated and the vectors are separated by a carriage return and linefeed
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            foreach (CSCRealVector v in _samples)
            {
                sb.Append(v.ToString() + "\r\n");
            }
            return sb.ToString().Trim();
        }
        // Creates a string with the range followed by the serialized samples, all separated by semicolons
        public string Serialize()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append(XMin.ToString()+";");
            sb.Append(XMax.ToString()+";");
            foreach (CSCRealVector v in _samples)
            {
                sb.Append(v.Serialize()+"; ");
            }
            return sb.ToString().Trim(';', ' ');
        }
        public string ToFormatString(string format)
        {
            var sb = new System.Text.StringBuilder();
            foreach (CSCRealVector v in _samples)
            {
                sb.Append(v.ToFormatString(format) + ",\r\n");
            }
            return sb.ToString().TrimEnd(',',' ','\r','\n');
        }
        /// <summary>
        /// Creates a CSCRealFunction that represents the c-th(componentwise) component of all the vectors sampled values in a vector valued function
        /// </summary>
        public CSCRealFunction C(int component)
        {
            if (component < 0) { return null; }
            var f = new CSCRealFunction(XMin, XMax);
            foreach(CSCRealVector v in _samples)
            {
                if (v.Dimensions > component)
                {
                    f.Append(v[component]);
                }
                else
                {
                    f.Append(0);
                }
            }
            return f;
        }
        public double XMin
        {
            get
            {
                return _xmin;
            }
            set
            {
                _xmin = value;
            }
        }
        public double XMax
        {
            get
            {
                return _xmax;
            }
            set
            {
                _xmax = value;
            }
        }
        /// <summary>
        /// Maximum allowed index in an instance of CSCRealVectorFunction
        /// </summary>
        public int MaxIndex
        {
            get
            {
                if (_samples == null || _samples.Count < 2) { return 0; }
                return _samples.Count - 1;
            }
        }
        // StepSize between samples sampled equidistantly
        public double StepSize
        {
            get
            {
                if (MaxIndex < 1) { return 0; }
                return (XMax - XMin) / MaxIndex;
            }
        }
        /// <summary>
        /// Returns the cartesian value that corresponds to a sampling index (list index in the linked list)
        /// </summary>
        public double XFromIndex(int index)
        {
            if (index <= 0) { return XMin; }
            if(index >= MaxIndex) { index = MaxIndex; }
            return XMin + index * StepSize;
        }
        /// <summary>
        /// Operator for computing the interpolated values of a function by piecewise linear interpolation
        /// </summary>
        protected virtual CSCRealVector Eval(double arg)
        {
            if (_samples == null || MaxIndex < 1) { return null; }
            if (arg <= XMin) { return _samples[0]; }
            if (arg >= XMax) { return _samples[MaxIndex]; }
            double x = MaxIndex * ((arg - XMin) / (XMax - XMin));
            int i = (int)Math.Floor(x);
            double f = x - i;
            CSCRealVector result = (1 - f) * _samples[i] + f * _samples[i + 1];
            return result;
        }
    }
}
