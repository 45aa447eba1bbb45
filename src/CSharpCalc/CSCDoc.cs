/*
 * Holds reference text for a scripting API as plain string data. A static class has one public
 * static string field per documented type, and each field holds a verbatim literal. The literal
 * lists that type's public members with explanatory comments but almost no bodies. No method here
 * reads, joins or checks the strings; each field stands alone and is read by name. The entries
 * refer to one another, so together they describe a single API: plotting on a 2D surface, console
 * and file output, real and complex numbers, vectors, matrices and sampled functions, and a 3D
 * scene with objects, textures and shape factories.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CSharpCalc
{
    /// <summary>
    /// Static, so it has no instances and each field exists once, set by its initializer. Every
    /// field is public static and not readonly, so any code can replace a text and later readers
    /// see the new value. Each field carries the name of the type it documents. Inside this class a
    /// simple name such as CSCDisplay therefore resolves to the string field rather than to a type
    /// of that name. Code added here must qualify such types with their namespace.
    /// </summary>
    public static class CSCClassDoc
    {
        /// <summary>
        /// Text for the coordinate frame type. It has a default constructor and one taking the
        /// corner extents (xmin, ymin)–(xmax, ymax) plus x and y grid spacings. It has properties
        /// for the extents and spacings, a grid offset, separate grid drawing limits, and two axis
        /// label strings that the text says the rendering class uses. Each literal in this class
        /// starts right after @" at a line end, so the stored text opens with a line break. Member
        /// entries have no bodies or get/set parts, so the text reads as a signature listing, not
        /// compilable C#.
        /// </summary>
        public static string CSCCartesianCoordinateSystem = @"

// ------------------------------------------------------------------------------------------------
// class CSCCartesianCoordinateSystem
// ------------------------------------------------------------------------------------------------
public class CSCCartesianCoordinateSystem

{
 // The default constructor.
 public CSCCartesianCoordinateSystem()

 // This constructor specifies the extensions of the coordinate frame from (xmin, ymin) to (xmax, ymax) and a grid spacing.
 public CSCCartesianCoordinateSystem(double xmin, double ymin, double xmax, double ymax, double xgridspace, double ygridspace)

 // Accessors to the coordinate system's extensions.
 public double XMin
 public double XMax
 public double YMin
 public double YMax

 // Accessors to the grid spacings.
 public double XGridSpacing
 public double YGridSpacing

 // The grid can be displaced by (XGridOffset, YGridOffset).
 public double XGridOffset
 public double YGridOffset

 // Drawing of the grid can be restricted to the area specified by these values.
 public double XGridMin
 public double XGridMax
 public double YGridMin
 public double YGridMax

 // Two strings for storing labels for the X and Y axes. These strings will be used by the appropriate
 // methods of CSCRender2D.
 public string XLabel
 public string YLabel
}
";

        /// <summary>
        /// Text for the colormap enum and the static colormap class. The enum lists 16 names with
        /// no explicit values, so under C# rules Gray would be 0 and HiContrast 15. Every method
        /// works on one shared active colormap, which SetToColor describes as 256 entries. SetTo
        /// picks a preset, and Interpolate, Invert, MakeSeamless, Desaturate, Contrast and Gamma
        /// reshape it. GetColor maps a value in [min, max] onto the range, clamping or repeating
        /// outside it. By the stated clamping rule, MultiplyColor on a component of 200 with
        /// multiplier 1.5 gives 300, stored as 255.
        /// </summary>
        public static string CSCColorMap = @"

// ------------------------------------------------------------------------------------------------
//  class CSCColorMap
// ------------------------------------------------------------------------------------------------
// An assorted variety of colormaps to be used as argument in the SetTo Method.
public enum CSCColorMapType
{
 Gray,
 Red,
 Green,
 Blue,
 RedToYellow,
 GreenToYellow,
 RedToMagenta,
 BlueToMagenta,
 BlueToCyan,
 GreenToCyan,
 Thermo,
 Bronze,
 Silver,
 Sulphur,
 ColorCircle,
 HiContrast
}

public static class CSCColorMap
{
 // Initialize the colormap. Calling this method is not required in scripts.
 public static void Initialize()

 // Specify one of the colormaps listed in the colormap type list to be the active colormap.
 public static void SetTo(CSCColorMapType type)

 // This method sets all 256 elements of the colormap to color.
 public static void SetToColor(Color color)

 // This method interpolates the colors between i1 and i2 from color1 to color2 in the active colormap.
 public static void Interpolate(int i1, Color color1, int i2, Color color2)

 // Invert the active colormap.
 public static void Invert()

 // Make the active colormap seamless for use as repeated effect.
 public static void MakeSeamless()

 // Desaturate the colors in the active colormap by a factor f.
 public static void Desaturate(double f)

 // Return a desaturated version of color.
 public static Color Desaturate(Color color, double f)

 // Stretch or compress the active colormap's contrast.
 public static void Contrast(double LMin, double LMax)

 // Adjust the brightness levels of the active colormap.
 public static void Gamma(double gamma)

 // Return the color at position index from the active colormap.
 public static Color GetColor(int index)

 // Assign (and return) a color to value assuming the interval [min, max] corresponds to the full color range. If value is outside of
 // the interval the returned color is either clamped (periodic = false) or repeated (periodic = true).
 public static Color GetColor(double value, double min, double max, bool periodic)

 // Combine the colors C1 and C2. Percent should be a number from [0, 1]. If percent equals 0 C2 will not be mixed in.
 public static Color MixColors(Color C1, Color C2, float percent)

 // Multiply C with multiplyer. Color components will be clamped at 0 and 255.
 public static Color MultiplyColor(Color C, double multiplyer)
}
";

        /// <summary>
        /// Text for the static console class. It has two outputs: the visible console text, written
        /// by Write and Writeln, and a separate protocol, written by Record and Recordln. In
        /// verbose mode, which the text calls the default, lines recorded to the protocol are also
        /// copied to the console. SetVerbose(false) keeps them in the protocol only. Clear empties
        /// both. SaveText and SaveProtocol write the matching buffer to a file in the active data
        /// directory. Text and Protocol are read-only views of the two buffers.
        /// </summary>
        public static string CSCConsole = @"
// ------------------------------------------------------------------------------------------------
//  class CSCConsole
// ------------------------------------------------------------------------------------------------
public static class CSCConsole

{
 // In verbose mode (default) recorded lines, written to the protocol, are carbon copied to the console.
 public static void SetVerbose(bool verbose)

 // Clear all text from the console and clear the protocol.
 public static void Clear()

 // Write text at the current cursor position.
 public static void Write(string text)

 // Writeln() sends a newline command to the console.
 public static void Writeln()

 // Write text at the current cursor position and subsequently send a newline command.
 public static void Writeln(string text)

 // Write text to the protocol without adding a newline.
 public static void Record(string text)

 // Send a newline command to the protocol.
 public static void Recordln()

 // Write text to the protocol and add a newline command.
 public static void Recordln(string text)

 // Save the text displayed in the console to a file. This file will be placed in the active data directory.
 public static void SaveText(string filename)

 // Save the protocol to a file. This file will be placed in the active data directory.
 public static void SaveProtocol(string filename)

 // Read only accessor to the console text.
 public static string Text

 // Read only accessor to the protocol
 public static string Protocol
}
";

        /// <summary>
        /// Text for the static file I/O class. The text says it can only reach files in the active
        /// data directory, with no way to choose another location. Write methods return bool, and
        /// reads return the text, bytes or a Bitmap. Two WriteTextToFile overloads differ in how
        /// the file is named: the one with a filename uses it, the one without uses the counting
        /// pattern. The order the text implies for counting is SetFilePattern(prefix, extension),
        /// EnableFileCounting(start), then WriteSurface (which writes .png), NextFilename or
        /// counted text writes, and finally DisableFileCounting.
        /// </summary>
        public static string CSCDataIO = @"
// ------------------------------------------------------------------------------------------------
//  class CSCDataIO
// ------------------------------------------------------------------------------------------------
// The class CSCDataIO can only access files contained in the active data directory.
// Hence, there is no way of selecting a different location!

public static class CSCDataIO
{
 // Write text to a text file named filename. The file will be stored in the data directory.
 public static bool WriteTextToFile(string filename, string text)

 // Write text to an indexed file in file counting mode. The file will be stored in the data directory.
 public static bool WriteTextToFile(string text)

 // Read text from a text file.  The text file is required to reside in the data directory.
 public static string ReadTextFromFile(string filename)

 // Read an image file named filename and return a Bitmap object. The image file is required to reside in the data directory.
 public static Bitmap ReadImageFromFile(string filename)

 // Write the bytes array to a file named filename. The file will be stored in the data directory.
 public static bool WriteBytesToFile(string filename, byte[] bytes)

 // Read all bytes from filename and return them as byte array. The file must reside in the data directory.
 public static byte[] ReadBytesFromFile(string filename)

 // Store the active surface (the drawing area of CSCDisplay) to an image file in .png format using the active file pattern (see below).
 public static void WriteSurface()

 // Specify a file pattern for use with file counting.
 public static void SetFilePattern(string prefix, string extension)

 // Enable file counting for storing multiple snapshots of the CSCDisplay.Surface in files with indexed names.
 public static void EnableFileCounting(int start)

 // Returns the next filename in file counting mode.
 public static string NextFilename()

 // Disable file counting
 public static void DisableFileCounting()
}
";

        /// <summary>
        /// Text for the static display class that owns the drawing surface. Unlike most entries it
        /// has no banner header. The surface has a lock cycle stated in the text. Clear disposes
        /// and recreates the surface and must never run while it is locked. BeginRendering locks
        /// it, and drawing and EraseSurface happen only while it is locked. EndRendering unlocks
        /// it, and Present works only when it is unlocked. GC is non-null only while locked.
        /// SetPhysicalSize margin overloads are chosen by argument type: passing 5 selects the
        /// integer percent version, while 5.0 selects margins in physical units.
        /// </summary>
        public static string CSCDisplay = @"
public static class CSCDisplay

{
 // Clear disposes the current surface and creates a new one. This method must NEVER be used on a locked surface!
 public static void Clear()

 // Call Clear() and set color as background color.
 public static void Clear(Color color)

 // This method erases the graphics drawn on the surface without disposing it. This method can ONLY be used on locked surfaces.
 public static void EraseSurface(Color color)

 // Set the surface size in pixels.
 public static void SetSurfaceSize(int width, int height)

 // Specify the surface size in physical units (e.g. cm or miles)
 public static void SetPhysicalSize(double xmin, double ymin, double xmax, double ymax)

 // Specify the surface size from units stored in a coordinale system and add a margin.
 public static void SetPhysicalSize(CSCCartesianCoordinateSystem ccs, double xmargin, double ymargin)

 // Specify the surface size from units stored in a coordinale system and add an asymmetric margin.
 public static void SetPhysicalSize(CSCCartesianCoordinateSystem ccs, double xminmargin, double yminmargin, double xmaxmargin, double ymaxmargin)

 // Specify the surface size from units stored in a coordinale system and add a symmetric margin specified in %.
 public static void SetPhysicalSize(CSCCartesianCoordinateSystem ccs, int xmargin, int ymargin)

 // Specify the surface size from units stored in a coordinale system and add an asymmetric margin specified in %.
 public static void SetPhysicalSize(CSCCartesianCoordinateSystem ccs, int xminmargin, int yminmargin, int xmaxmargin, int ymaxmargin)

 // Lock the surface and begin calling rendering commands.
 public static void BeginRendering()

 // Unlock the surface.
 public static void EndRendering()

 // Present the surface in the Display. Only unlocked surfaces can be presented.
 public static void Present()

 // Returns the width of the surface in pixels (read only)
 public static int PixelWidth

 // Returns the height of the surface in pixels (read only)
 public static int PixelHeight

 // Returns the width of the surface in physical units (read only).
 public static double PhysicalWidth

 // Returns the height of the surface in physical units (read only).
 public static double PhysicalHeight

 // Returns the pixel position that corresponds to the physical origin of the surface (read only).
 public static Point O

 // These accessors return the boundaries of the surface in physical units (read only).
 public static double XMin
 public static double XMax
 public static double YMin
 public static double YMax

 // Returns true if the surface is locked, false otherwise (read only).
 public static bool IsLocked

 // Returns the surface as bitmap (read only).
 public static Bitmap Surface

 // Returns a graphics context to the surface if the surface is locked or null (read only).
 public static Graphics GC

 // Set the pixel at position x, y to color c.
 public static void SetPixel(int x, int y, Color c)

 // Returns the pixel position pertaining to the physical coordinates (x, y).
 public static Point ToPixel(double x, double y)

 // Specify a clipping rectangle. Only portions of primitives inside this rectangle will be drawn.
 public static void SetClippingRect(double x1, double y1, double x2, double y2)

 // Unset the clipping rectangle. Use this method for cancelling the effect of SetClippingRect.
 public static void UnsetClippingRect()

 // Returns a rectangle in pixel coordinates pertaining to the physical corner points (x1, y1) and (x2, y2).
 public static Rectangle ToRectangle(double x1, double y1, double x2, double y2)

  // Returns the physical x-coordinate pertaining to the pixel coordinate xpixel.
  public static double XFromPixel(int xpixel)

 // Returns the physical y-coordinate pertaining to the pixel coordinate ypixel.
 public static double YFromPixel(int ypixel)
}
";

        /// <summary>
        /// Text for the point shape enum and the static 2D rendering class. The enum starts at
        /// Point = 1, so the nine shapes run from 1 to FilledCircle = 9 under C# rules. Members
        /// fall into basic, advanced and style sections. DrawText and its variants come as pixel
        /// and physical overloads picked by argument type: DrawText(10, 20, ...) places at pixel
        /// (10, 20), while DrawText(10.0, 20.0, ...) places at physical (10, 20). The dx, dy shift
        /// is pixels in both cases. Styles set line color, width, fill and font, which ResetStyles
        /// restores to defaults.
        /// </summary>
        public static string CSCRender2D = @"
// ------------------------------------------------------------------------------------------------
//  class CSCRender2D
// ------------------------------------------------------------------------------------------------
// An assorted variety of point shapes for displaying data points

public enum CSCPointShape
{
 Point = 1,
 Cross,
 XCross,
 Square,
 FilledSquare,
 Diamond,
 FilledDiamond,
 Circle,
 FilledCircle
}

public static class CSCRender2D
{
 // ----------------------------------------------------------------------------------------------
 // basic rendering methods
 // ----------------------------------------------------------------------------------------------

 // Returns the color of pixel position (x, y).
 public static Color GetPixel(int x, int y)

 // Sets the pixel at pixel position (x,y) to color.
 public static void PutPixel(int x, int y, Color color)

 // Draw a point at the physical position (x, y) with a radius of size pixels.
 public static void DrawPoint(double x, double y, int size)

 // Draw a point at the physical position (x, y) with a radius of size pixels and with the specified shape.
 public static void DrawPoint(double x, double y, int size, CSCPointShape shape)

 // Draw a line from physical position (x1, y1) to (x2, y2).
 public static void DrawLine(double x1, double y1, double x2, double y2)

 // Draw a rectangle specified by its physical corner points.
 public static void DrawRectangle(double x1, double y1, double x2, double y2)

 // Draw a rectangle with center point (x, y) and with the specified physical size.
 public static void DrawRectangle(double x, double y, double size)

 // Draw a filled rectangle specified by its physical corner points.
 public static void FillRectangle(double x1, double y1, double x2, double y2)

 // Draw a filled rectangle with center point (x, y) and with the specified physical size.
 public static void FillRectangle(double x, double y, double size)

 // Draw a circle at physical position (x, y) with the specified radius.
 public static void DrawCircle(double x, double y, double radius)

 // Draw a filled circle at physical position (x, y) with the specified radius.
 public static void FillCircle(double x, double y, double radius)

 // Draw an ellipse within the rectangle with the specified physical corner points.
 public static void DrawEllipse(double x1, double y1, double x2, double y2)

 // Draw a filled ellipse within the rectangle with the specified physical corner points.
 public static void FillEllipse(double x1, double y1, double x2, double y2)

 // Draw a triangle with the specified physical corner points.
 public static void DrawTriangle(double x1, double y1, double x2, double y2, double x3, double y3)

 // Draw a filled triangle with the specified physical corner points.
 public static void FillTriangle(double x1, double y1, double x2, double y2, double x3, double y3)

 // Draw a quadrilateral with the specified physical corner points.
 public static void DrawQuad(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4)

 // Draw a filled quadrilateral with the specified physical corner points.
 public static void FillQuad(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4)

 // Draw text at the pixel position (x, y) and displace it by (dx, dy) pixels.
 public static void DrawText(int x, int y, string text, int dx, int dy)

 // Draw vertical text at the pixel position (x, y) and displace it by (dx, dy) pixels.
 public static void DrawVerticalText(int x, int y, string text, int dx, int dy)

 // Draw centered text at the pixel position (x, y) and displace it by (dx, dy) pixels.
 public static void DrawCenteredText(int x, int y, string text, int dx, int dy)

 // Draw vertical, centered text at the pixel position (x, y) and displace it by (dx, dy) pixels.
 public static void DrawVerticalCenteredText(int x, int y, string text, int dx, int dy)

 // Draw text at the physical position (x, y) and displace it by (dx, dy) pixels.
 public static void DrawText(double x, double y, string text, int dx, int dy)

 // Draw vertical text at the physical position (x, y) and displace it by (dx, dy) pixels.
 public static void DrawVerticalText(double x, double y, string text, int dx, int dy)

 // Draw centered text at the physical position (x, y) and displace it by (dx, dy) pixels.
 public static void DrawCenteredText(double x, double y, string text, int dx, int dy)

 // Draw vertical, centered text at the physical position (x, y) and displace it by (dx, dy) pixels.
 public static void DrawVerticalCenteredText(double x, double y, string text, int dx, int dy)

 // ----------------------------------------------------------------------------------------------
 // advanced rendering methods
 // ----------------------------------------------------------------------------------------------

 // Draw the axes specified by the provided coordinate system.
 public static void DrawAxes(CSCCartesianCoordinateSystem ccs)
 public static void DrawAxes(CSCCartesianCoordinateSystem ccs, Color col, float width)

 // Draw the frame around the provided coordinate system.
 public static void DrawFrame(CSCCartesianCoordinateSystem ccs)
 public static void DrawFrame(CSCCartesianCoordinateSystem ccs, Color col, float width)

 // Draw the grid specified for the provided coordinate system.
 public static void DrawGrid(CSCCartesianCoordinateSystem ccs)
 public static void DrawGrid(CSCCartesianCoordinateSystem ccs, Color col, float width)

 // Plot the provided function.
 public static void DrawFunction(CSCRealFunction f)

 // Plot a trajectory specified by the channels c1 (x-coordinate) and c2 (y-coordinate).
 public static void DrawTrajectory(CSCRealVectorFunction f, int c1, int c2)

 // Plot the sample points specified by the channels c1 (x-coordinate) and c2 (y-coordinate) with the
 // specified pixel size and shape.
 public static void DrawSamplePoints(CSCRealVectorFunction f, int c1, int c2, int size, CSCPointShape shape)

 // Draw the labels specified for the coordinate system with pixel displacement (dx, dy).
 public static void DrawXLabelAtAxis(CSCCartesianCoordinateSystem ccs, int dx, int dy)
 public static void DrawXLabelAtBoundary(CSCCartesianCoordinateSystem ccs, int dx, int dy)
 public static void DrawYLabelAtAxis(CSCCartesianCoordinateSystem ccs, int dx, int dy)
 public static void DrawYLabelAtBoundary(CSCCartesianCoordinateSystem ccs, int dx, int dy)

 // ----------------------------------------------------------------------------------------------
 // style related methods
 // ----------------------------------------------------------------------------------------------

 // Reset the line color, the fill color and the font to default values.
 public static void ResetStyles()

 // Specify the line color.
 public static void SetLineColor(Color color)

 // Specify the line width.
 public static void SetLineWidth(double width)

 // Specify the line color and the line width.
 public static void SetLineStyle(Color color, float width)

 // Specify the fill color.
 public static void SetFillColor(Color color)

 // Specify the font.
 public static void SetFont(string family, float size, bool bold)
}
";
        /// <summary>
        /// Text for the static function plot helper, with no banner header. A plot starts with
        /// Initialize. The frame is either fitted to the first function plotted or set explicitly
        /// with left, bottom, right and top. The text says Initialize may be called again, for
        /// example per animation frame. Style calls then configure the next graphs: calling
        /// SetStyle(color, width) before each Plot gives each graph its own color.
        /// SetNumberOfGridLines states a minimum of 2, and ParametricPlot needs at least two
        /// components. PlotLegend takes a position in logical units, while SetLegendTextOffset
        /// shifts the legend text in pixels.
        /// </summary>
        public static string CSCFunctionPlot = @"
public static class CSCFunctionPlot
{
 // Initialize() begins a new function plot. This method can be used repeatedly (e.g. in animations)
 // the size of the coordinate frame is automatically adapted to the first function plotted.
 public static void Initialize()

 // This version of Initialize manually specifies the extensions of the coordinate frame.
 public static void Initialize(double left, double bottom, double right, double top)

 // Set the margins of the coordinate frame in %.
 public static void SetMargins(int left, int bottom, int right, int top)

 // Specify the labels along the x-axis and the y-axis.
 public static void SetLabels(string xlabel, string ylabel)

 // Specify the background color.
 public static void SetBackground(Color color)

 // Set the color and line with of the next function graph. Repeatedly calling this method
 // allows for drawing many graphs in different colors.
 public static void SetStyle(Color color, double linewidth)

 // Set the style of the coordinate frame. Enable/disable the grid, the frame and the axes with this function
 public static void SetStyle(bool drawgrid, bool drawframe, bool drawaxes)

 // Set the color and line width for drawing the coordinate axes
 public static void SetAxesStyle(Color color, double linewidth)

 // Set the color and line width for drawing the coordinate grid
 public static void SetGridStyle(Color color, double linewidth)

 // Specify the number of grid lines. Minimum is 2.
 public static void SetNumberOfGridLines(int xgridlines, int ygridlines)

 // Set the color and line width for drawing the coordinate frame.
 public static void SetFrameStyle(Color color, double linewidth)

 // Specify the color of the label text.
 public static void SetLabelColor(Color color)

 // Set the offset of the legend text in pixels.
 public static void SetLegendTextOffset(int dx, int dy)

 // Plot a function using the active style.
 public static void Plot(CSCRealFunction f)

 // Plot a parametric curve. f must have at least 2 components.
 public static void ParametricPlot(CSCRealVectorFunction f)

 // Plot a short line and a text to be used as legend in the specified position in logical units.
 public static void PlotLegend(double x, double y, string text, double linelength)
}
";

        /// <summary>
        /// Text for the complex number class, introduced by a block comment instead of a banner.
        /// Constructors build 0 + 0i, x + 0i, x + yi, or a value from a Serialize() string, which
        /// pairs Serialize with that constructor for round trips. Each binary operator also has
        /// forms with a double on the left and on the right, so 2.0 * z and z * 2.0 both resolve. X
        /// and Y are the parts, R and R2 the radius and its square, Phi the angle, and CC a new
        /// conjugate instance. For 3 + 4i, R is 5 and R2 is 25.
        /// </summary>
        public static string CSCComplex = @"
/*

 The class CSCComplex represents a complex number. It implements a large number of algebraic operations.
*/
public class CSCComplex
{
 // The default constructor. Creates 0 + 0i.
 public CSCComplex()

 // Creates a complex number with real part x and imaginary part 0.
 public CSCComplex(double x)

 // Creates a complex number with real part x and imaginary part y.
 public CSCComplex(double x, double y)

 // Creates a complex number from the provided serialization as returned by Serialize().
 public CSCComplex(string serialization)

 // Returns a serialization of the complex number.
 public string Serialize()

 // Returns a string representation of the complex number.
 public override string ToString()

 // Returns a string representation of the complex number with Re and Im formatted using format.
 public string ToFormatString(string format)

 // Algebraic operations.
 public static CSCComplex operator-(CSCComplex c)
 public static CSCComplex operator+(CSCComplex c1, CSCComplex c2)
 public static CSCComplex operator+(double r, CSCComplex c2)
 public static CSCComplex operator+(CSCComplex c1, double r)

 public static CSCComplex operator-(CSCComplex c1, CSCComplex c2)
 public static CSCComplex operator-(double r, CSCComplex c2)
 public static CSCComplex operator-(CSCComplex c1, double r)

 public static CSCComplex operator*(CSCComplex c1, CSCComplex c2)
 public static CSCComplex operator*(double r, CSCComplex c2)
 public static CSCComplex operator*(CSCComplex c1, double r)

 public static CSCComplex operator/(CSCComplex c1, CSCComplex c2)
 public static CSCComplex operator/(double r, CSCComplex c2)
 public static CSCComplex operator/(CSCComplex c1, double r)

 // An accessor to the real part.
 public double X

 // An accessor to the imaginary part.
 public double Y

 // Returns the radius of the complex number (read only)
 public double R

 // Returns the squared radius of the complex number (read only).
 public double R2

 // Returns the angle of the complex number (read only).
 public double Phi

 // Returns the complex conjugate of the complex number in a new instance.
 public CSCComplex CC

 // Creates a complex number from the polar representation
 public static CSCComplex FromPolar(double r, double phi)

 // The imaginary unit.
 public static CSCComplex I

 // The zero element.
 public static CSCComplex _0

 // The one element.
 public static CSCComplex _1
}
";

        /// <summary>
        /// Text for a complex-valued function of a real argument stored as samples over [XMin,
        /// XMax]. Samples is the list itself, and Append adds values to it. StepSize, MaxIndex and
        /// XFromIndex relate an index to its argument. The indexer interpolates linearly between
        /// samples by default. After SetInterpolationMode(false) it returns Value(arg) instead.
        /// Value is virtual and meant for subclasses, and the text says Resample depends on
        /// overriding it. Re, Im, R, R2 and Phi each turn the samples into a real function of the
        /// same kind.
        /// </summary>
        public static string CSCComplexFunction = @"
// ------------------------------------------------------------------------------------------------
//  class CSCComplexFunction
// ------------------------------------------------------------------------------------------------
/*

 A CSCComplexFunction represents a complex valued function of a real argument (e.g. time).
*/
public class CSCComplexFunction
{
 // The default constructor.
 public CSCComplexFunction()

 // A constructor for instantiating a complex function from an interval and an array of samples.
 public CSCComplexFunction(double xmin, double xmax, CSCComplex[] values)

 // A constructor for instantiating a complex function from an interval.
 public CSCComplexFunction(double xmin, double xmax)

 // A constructor for converting a real function to a complex function.
 public CSCComplexFunction(CSCRealFunction f)

 // A constructor for instantiating a complex function from a serialization as returned by Serialize().
 public CSCComplexFunction(string serialization)

 // An accessor to the sample values.
 public List<CSCComplex> Samples

 // Recalculate the Samples array. Using this method requires to override Value(..).
 public void Resample(int numsamples)

 // This method only exists for overriding it in derived classes to return the exact function value at the specified argument.
 public virtual CSCComplex Value(double arg)

 // This method enables/disables interpolation. When set to false the subscript operator [] will return the
 // value returned by the Value() method instead of an interpolated value.
 public void SetInterpolationMode(bool value)

 // A subscript operator returning the values of f for arbitrary arguments.
 // In interpolation mode (default) values between sample points are linearly interpolated.
 public CSCComplex this[double arg]

 // Append a value to the array of samples.
 public void Append(CSCComplex samplevalue)

 // Returns a string representation of the function, to be used for console output.
 public override string ToString()

 // Returns a serialization of the function.
 public string Serialize()

 // Returns a formated string representation of the function, to be used for console output.
 public string ToFormatString(string format)

 // Re returns the real parts of the function values as a real function.
 public CSCRealFunction Re()

 // Im returns the imaginary parts of the function values as a real function.
 public CSCRealFunction Im()

 // R returns the absolute values of the function values as a real function.
 public CSCRealFunction R()

 // R2 returns the squared absolute values of the function values as a real function.
 public CSCRealFunction R2()

 // Phi returns the polar angles of the function values as a real function.
 public CSCRealFunction Phi()

 // The lower bound of the interval of definition.
 public double XMin

 // The upper bound of the interval of definition.
 public double XMax

 // The maximum index of Samples.
 public int MaxIndex

 // The distance between two sample points (read only).
 public double StepSize

 // This method returns the function argument pertaining to the sample point at position index.
 public double XFromIndex(int index)
}
";

        /// <summary>
        /// Text for the complex matrix class. The default constructor gives a 3 x 3 zero matrix.
        /// Sized constructors take size, or width then height, and one converts a real matrix.
        /// Elements are reached through this[i, j]. Transpose and Adjoint are separate members.
        /// Scalar multiplication accepts a double or a complex number on either side, while
        /// division allows only a scalar divisor. By the guidance given for Exp, a matrix whose
        /// largest element magnitude is 2 calls for roughly 2000 or more iterations. Re, Im, R, R2
        /// and Phi return real matrices.
        /// </summary>
        public static string CSCComplexMatrix = @"
// ------------------------------------------------------------------------------------------------
//  class CSCComplexMatrix
// ------------------------------------------------------------------------------------------------
public class CSCComplexMatrix

{
 /*
  A CSCComplexMatrix represents an N x M matrix with complex elements
 */

 // Default constructor. Creates a 3 x 3 matrix with all elements set to 0 + 0i.
 public CSCComplexMatrix()

 // This constructor instantiates a size x size matrix with elements set to 0 + 0i.
 public CSCComplexMatrix(int size)

 // This constructor instantiates a width x height matrix with elements set to 0 + 0i.
 public CSCComplexMatrix(int width, int height)

 // A constructor for converting a real matrix to complex.
 public CSCComplexMatrix(CSCRealMatrix R)

 // This constructor instantiates a complex matrix from the provided serialization as returned by the Serialize() method.
 public CSCComplexMatrix(string serialization)

 // Returns a serialization of the matrix.
 public string Serialize()

 // Returns a string representation of the matrix, to be used for console output.
 public override string ToString()

 // Returns a formated string representation of the matrix, to be used for console output.
 public string ToFormatString(string format)

 // A subscript operator providing random access to the matrix elements.
 public CSCComplex this[int i, int j]

 // Returns a real matrix with the real parts of this matrix's elements as elements.
 public CSCRealMatrix Re()

 // Returns a real matrix with the imaginary parts of this matrix's elements as elements.
 public CSCRealMatrix Im()

 // Returns a real matrix with the absolute values of this matrix's elements as elements.
 public CSCRealMatrix R()

 // Returns a real matrix with the squared absolute values of this matrix's elements as elements.
 public CSCRealMatrix R2()

 // Returns a real matrix with the polar angles of this matrix's elements as elements.
 public CSCRealMatrix Phi()

 // Algebraic operations.
 // ----------------------------------------------------------------------------------------------
 public CSCComplexMatrix Transpose()
 public CSCComplexMatrix Adjoint()

 public static CSCComplexMatrix operator-(CSCComplexMatrix M)
 public static CSCComplexMatrix operator+(CSCComplexMatrix M1, CSCComplexMatrix M2)
 public static CSCComplexMatrix operator-(CSCComplexMatrix M1, CSCComplexMatrix M2)

 public static CSCComplexMatrix operator*(double a, CSCComplexMatrix M)
 public static CSCComplexMatrix operator*(CSCComplex a, CSCComplexMatrix M)
 public static CSCComplexMatrix operator*(CSCComplexMatrix M, double a)
 public static CSCComplexMatrix operator*(CSCComplexMatrix M, CSCComplex a)
 public static CSCComplexMatrix operator*(CSCComplexMatrix M1, CSCComplexMatrix M2)

 public static CSCComplexMatrix operator/(CSCComplexMatrix M, double a)
 public static CSCComplexMatrix operator/(CSCComplexMatrix M, CSCComplex a)

 // Returns the size x size unit matrix as complex matrix instance.
 public static CSCComplexMatrix _1(int size)

 // returns the matrix exponential of M. Iterations should be set to values around 1000+ times the
 // largest absolute value of the matrix elements.
 public static CSCComplexMatrix Exp(CSCComplexMatrix M, int iterations)
 // ----------------------------------------------------------------------------------------------

 // The width of the matrix (read only).
 public int Width

 // The height of the matrix (read only).
 public int Height
}
";
        /// <summary>
        /// Text for the complex vector class of any dimension. Constructors take a dimension count
        /// (zero elements), a complex array, a real vector, or a serialization from Serialize().
        /// The indexer gives component access and Dimensions is read-only. Re, Im, R, R2 and Phi
        /// return real vectors component by component. The product of two complex vectors is
        /// declared to return double. Scaling accepts a double or a complex number on either side,
        /// and division only a scalar divisor. The matrix–vector product M * v is declared here,
        /// taking a complex matrix on the left.
        /// </summary>
        public static string CSCComplexVector = @"
// ------------------------------------------------------------------------------------------------
//  class CSCComplexVector
// ------------------------------------------------------------------------------------------------
/*
 A CSCComplexVector represents a vector with complex elements in an arbitrary number of dimensions.
*/
public class CSCComplexVector
{
 // The default constructor.
 public CSCComplexVector()

 // This constructor instantiates a complex vector with the specified number of dimensions and elements set to 0 + 0i.
 public CSCComplexVector(int dimensions)

 // This constructor converts an array of complex numbers to a vector.
 public CSCComplexVector(CSCComplex[] vals)

 // This constructor converts a real vector to a complex vector.
 public CSCComplexVector(CSCRealVector v)

 // This constructor instantiates a complex vector from a serialization as returned by Serialize().
 public CSCComplexVector(string serialization)

 // Returns a serialization of the vector.
 public string Serialize()

 // Returns a string representation of the vector, to be used for console output.
 public override string ToString()

 // Returns a formated string representation of the vector, to be used for console output.
 public string ToFormatString(string format)

 // An accessor to the vector's dimensions (read only).
 public int Dimensions

 // The cartesian length of the vector.
 public double Length

 // A subscript operator providing random access to the vector components.
 public CSCComplex this[int index]

 // Returns a real vector containing the real parts of this vector's components.
 public CSCRealVector Re()

 // Returns a real vector containing the imaginary parts of this vector's components.
 public CSCRealVector Im()

 // Returns a real vector containing the absolute values of this vector's components.
 public CSCRealVector R()

 // Returns a real vector containing the squared absolute values of this vector's components.
 public CSCRealVector R2()

 // Returns a real vector containing the polar angles of this vector's components.
  public CSCRealVector Phi()

 // Algebraic operations.
 public static CSCComplexVector operator-(CSCComplexVector v)
 public static CSCComplexVector operator+(CSCComplexVector v1, CSCComplexVector v2)
 public static CSCComplexVector operator-(CSCComplexVector v1, CSCComplexVector v2)

 public static double operator*(CSCComplexVector v1, CSCComplexVector v2)
 public static CSCComplexVector operator*(double r, CSCComplexVector v)
 public static CSCComplexVector operator*(CSCComplex z, CSCComplexVector v)
 public static CSCComplexVector operator*(CSCComplexVector v, double r)
 public static CSCComplexVector operator*(CSCComplexVector v, CSCComplex z)

 public static CSCComplexVector operator/(CSCComplexVector v, double r)
 public static CSCComplexVector operator/(CSCComplexVector v, CSCComplex z)

 public static CSCComplexVector operator*(CSCComplexMatrix M, CSCComplexVector v)
}
";
        /// <summary>
        /// Text for a complex vector-valued function of a real argument, built like the scalar
        /// sampled functions. Samples are a list of complex vectors over [XMin, XMax], with
        /// StepSize, MaxIndex and XFromIndex linking index and argument. The indexer interpolates
        /// linearly unless interpolation is turned off, in which case it returns the virtual Value,
        /// which Resample also depends on. Instead of real and imaginary helpers, C(component)
        /// extracts one component across all samples as a complex function. Unlike the scalar
        /// complex function, it has no constructor converting from a real counterpart.
        /// </summary>
        public static string CSCComplexVectorFunction = @"
// ------------------------------------------------------------------------------------------------
//  class CSCComplexVectorFunction
// ------------------------------------------------------------------------------------------------
/*
 A CSCComplexVectorFunction represents a complex vector valued function of a real argument (e.g. time).
*/
public class CSCComplexVectorFunction
{
 // The default constructor.
 public CSCComplexVectorFunction()

 // A constructor for instantiating a complex vector function from an interval and an array of samples.
 public CSCComplexVectorFunction(double xmin, double xmax, CSCComplexVector[] values)

 // A constructor for instantiating a complex vector function from an interval.
 public CSCComplexVectorFunction(double xmin, double xmax)

 // A constructor for instantiating a complex vector function from a serialization as returned by Serialize().
 public CSCComplexVectorFunction(string serialization)

 // An accessor to the sample values.
 public List<CSCComplexVector> Samples

 // Recalculate the Samples array. Using this method requires to override Value(..).
 public void Resample(int numsamples)

 // This method only exists for overriding it in derived classes to return the exact function value at the specified argument.
 public virtual CSCComplexVector Value(double arg)

 // This method enables/disables interpolation. When set to false the subscript operator [] will return the
 // value returned by the Value() method instead of an interpolated value.
 public void SetInterpolationMode(bool value)

 // A subscript operator returning the values of f for arbitrary arguments.
 // In interpolation mode (default) values between sample points are linearly interpolated.
 public CSCComplexVector this[double arg]

 // Append a value to the array of samples.
 public void Append(CSCComplexVector samplevalue)

 // Returns a string representation of the function, to be used for console output.
 public override string ToString()

 // Returns a serialization of the function.
 public string Serialize()

 // Returns a formated string representation of the function, to be used for console output.
 public string ToFormatString(string format)

 // This method returns the values of the specified component as complex function.
 public CSCComplexFunction C(int component)

 // The lower bound of the interval of definition.
 public double XMin

 // The upper bound of the interval of definition.
 public double XMax

 // The maximum index of the Samples array.
 public int MaxIndex

 // The distance between two sample points (read only).
 public double StepSize

 // This method returns the function argument pertaining to the sample point at position index.
 public double XFromIndex(int index)
}
";

        /// <summary>
        /// Text for a real-valued sampled function, the type the plot and rendering text accept for
        /// graphs. Besides the usual constructors, one takes an interval and a real vector whose
        /// components become the samples. Following the stated linear interpolation, samples 0 and
        /// 2 at neighbouring points give 1 halfway between them through the indexer. With
        /// interpolation off, the indexer returns Value(arg) instead. Minimum and Maximum are
        /// read-only and cover the interval of definition. Resample needs Value to be overridden,
        /// as in the other function types.
        /// </summary>
        public static string CSCRealFunction = @"
// ------------------------------------------------------------------------------------------------
//  class CSCRealFunction
// ------------------------------------------------------------------------------------------------
/*
 A CSCRealFunction represents a real valued function of a real argument (e.g. time).
*/
public class CSCRealFunction
{
 // The default constructor.
 public CSCRealFunction()

 // A constructor for instantiating a real function from an interval and an array of samples.
 public CSCRealFunction(double xmin, double xmax, double[] values)

 // A constructor for instantiating a real function from an interval.
 public CSCRealFunction(double xmin, double xmax)

 // A constructor for instantiating a complex function from a serialization as returned by Serialize().
 public CSCRealFunction(string serialization)

 // A constructor for instantiating a real function using the components of the vector v as sample points.
 public CSCRealFunction(double xmin, double xmax, CSCRealVector v)

 // An accessor to the sample values.
 public List<double> Samples

 // Recalculate the Samples array. Using this method requires to override Value(..).
 public void Resample(int numsamples)

 // This method only exists for overriding it in derived classes to return the exact function value at the specified argument.
 public virtual double Value(double arg)

 // This method enables/disables interpolation. When set to false the subscript operator [] will return the
 // value returned by the Value() method instead of an interpolated value.
 public void SetInterpolationMode(bool value)

 // A subscript operator returning the values of f for arbitrary arguments.
 // In interpolation mode (default) values between sample points are linearly interpolated.
 public double this[double arg]

 // Append a value to the array of samples.
 public void Append(double samplevalue)

 // Returns a serialization of the function.
 public string Serialize()

 // Returns a string representation of the function, to be used for console output.
 public override string ToString()

 // Returns a formated string representation of the function, to be used for console output.
 public string ToFormatString(string format)

 // The lower bound of the interval of definition.
 public double XMin

 // The upper bound of the interval of definition.
 public double XMax

 // The minimum of the function within the interval of definition (read only).
 public double Minimum

 // The maximum of the function within the interval of definition (read only).
 public double Maximum

 // The maximum index of Samples.
 public int MaxIndex

 // The distance between two sample points (read only).
 public double StepSize

 // This method returns the function argument pertaining to the sample point at position index.
 public double XFromIndex(int index)
}
";
        /// <summary>
        /// Text for the real matrix class with double elements. Constructors take nothing, a size
        /// for a square zero matrix, width then height, or a serialization. Unlike the complex
        /// matrix text, the default constructor's size is not stated and no Adjoint is listed.
        /// Scalars are doubles only, usable on either side of *, and / accepts a scalar divisor
        /// only. _1(size) gives the unit matrix. Exp repeats the iteration guidance: largest
        /// element magnitude 0.5 suggests about 500 or more iterations.
        /// </summary>
        public static string CSCRealMatrix = @"
// ------------------------------------------------------------------------------------------------
//  class CSCRealMatrix
// ------------------------------------------------------------------------------------------------
/*
 A CSCRealMatrix represents an N x M matrix with real (type double) elements.
*/
public class CSCRealMatrix
{
 // Default constructor.
 public CSCRealMatrix()

 // This constructor instantiates a size x size matrix with all elements set to 0.
 public CSCRealMatrix(int size)

 // This constructor instantiates a width x height matrix with all elements set to 0.
 public CSCRealMatrix(int width, int height)

 // This constructor instantiates a matrix from the provided serialization as returned by the Serialize() method.
 public CSCRealMatrix(string serialization)

 // Returns a serialization of the matrix.
 public string Serialize()

 // Returns a string representation of the matrix, to be used for console output.
 public override string ToString()

 // Returns a formated string representation of the matrix, to be used for console output.
 public string ToFormatString(string format)

 // A subscript operator providing random access to the matrix elements.
 public double this[int i, int j]

 // Algebraic operations.
 // ----------------------------------------------------------------------------------------------
 public CSCRealMatrix Transpose()

 public static CSCRealMatrix operator-(CSCRealMatrix M)
 public static CSCRealMatrix operator+(CSCRealMatrix M1, CSCRealMatrix M2)
 public static CSCRealMatrix operator-(CSCRealMatrix M1, CSCRealMatrix M2)

 public static CSCRealMatrix operator*(double a, CSCRealMatrix M)
 public static CSCRealMatrix operator*(CSCRealMatrix M, double a)
 public static CSCRealMatrix operator*(CSCRealMatrix M1, CSCRealMatrix M2)

 public static CSCRealMatrix operator/(CSCRealMatrix M, double a)

 // returns the size x size unit matrix
 public static CSCRealMatrix _1(int size)

 // returns the matrix exponential of M. Iterations should be set to values around 1000+ times the
 // largest absolute value of the matrix elements.
 public static CSCRealMatrix Exp(CSCRealMatrix M, int iterations)

 // the width of the matrix (read only).
 public int Width

 // the height of the matrix (read only).
 public int Height
}
";

        /// <summary>
        /// Text for the real vector class with double components and any number of dimensions.
        /// Length is the Cartesian length, so a vector with components 3 and 4 has length 5. The
        /// indexer gives component access and Dimensions is read-only. The vector–vector product
        /// returns double, and scaling takes a double on either side. The mixed operators place the
        /// matrix on the left: a real matrix times a real vector gives a real vector, and a complex
        /// matrix times a real vector gives a complex vector.
        /// </summary>
        public static string CSCRealVector = @"
// ------------------------------------------------------------------------------------------------
//  class CSCRealVector
// ------------------------------------------------------------------------------------------------
/*
 A CSCRealVector represents a vector with real elements in an arbitrary number of dimensions.
*/
public class CSCRealVector
{
 // The default constructor.
 public CSCRealVector()

 // This constructor instantiates a real vector with the specified number of dimensions and elements set to 0.
 public CSCRealVector(int dimensions)

 // This constructor converts an array of real numbers to a vector.
 public CSCRealVector(double[] vals)

 // This constructor instantiates a vector from a serialization as returned by Serialize().
 public CSCRealVector(string serialization)

 // Returns a serialization of the vector.
 public string Serialize()

 // Returns a string representation of the vector, to be used for console output.
 public override string ToString()

 // Returns a formated string representation of the vector, to be used for console output.
 public string ToFormatString(string format)

 // An accessor to the vector's dimensions (read only).
 public int Dimensions

 // The cartesian length of the vector.
 public double Length

 // A subscript operator providing random access to the vector components.
 public double this[int index]

 // Algebraic operations.
 public static CSCRealVector operator-(CSCRealVector v)
 public static CSCRealVector operator+(CSCRealVector v1, CSCRealVector v2)
 public static CSCRealVector operator-(CSCRealVector v1, CSCRealVector v2)

 public static double operator*(CSCRealVector v1, CSCRealVector v2)
 public static CSCRealVector operator*(double r, CSCRealVector v)
 public static CSCRealVector operator*(CSCRealVector v, double r)

 public static CSCRealVector operator/(CSCRealVector v, double r)

 // Mixed algebraic operations.
 public static CSCRealVector operator*(CSCRealMatrix M, CSCRealVector v)
 public static CSCComplexVector operator*(CSCComplexMatrix M, CSCRealVector v)
}
";
        /// <summary>
        /// Text for a real vector-valued sampled function, the type the rendering text uses for
        /// trajectories and sample points and the 3D factory uses for object clouds and hoses.
        /// Samples are real vectors over [XMin, XMax], and the indexer interpolates linearly
        /// between them unless interpolation is disabled. C(component) pulls one component across
        /// all samples into a real function. DrawTrajectory's channels c1 and c2 and the factory's
        /// requirement that f be three-dimensional both refer to these components.
        /// </summary>
        public static string CSCRealVectorFunction = @"
// ------------------------------------------------------------------------------------------------
//  class CSCRealVectorFunction
// ------------------------------------------------------------------------------------------------
/*
 A CSCRealVectorFunction represents a real vector valued function of a real argument (e.g. time).
*/
public class CSCRealVectorFunction
{
 // The default constructor.
 public CSCRealVectorFunction()

 // A constructor for instantiating a real vector function from an interval and an array of samples.
 public CSCRealVectorFunction(double xmin, double xmax, CSCRealVector[] values)

 // A constructor for instantiating a real vector function from an interval.
 public CSCRealVectorFunction(double xmin, double xmax)

 // A constructor for instantiating a real vector vector function from a serialization as returned by Serialize().
 public CSCRealVectorFunction(string serialization)

 // An accessor to the sample array.
 public List<CSCRealVector> Samples

 // Recalculate the Samples array. Using this method requires to override Value(..).
 public void Resample(int numsamples)

 // This method only exists for overriding it in derived classes to return the exact function value at the specified argument.
 public virtual CSCRealVector Value(double arg)

 // This method enables/disables interpolation. When set to false the subscript operator [] will return the
 // value returned by the Value() method instead of an interpolated value.
 public void SetInterpolationMode(bool value)

 // A subscript operator returning the values of f for arbitrary arguments.
 // In interpolation mode (default) values between sample points are linearly interpolated.
 public CSCRealVector this[double arg]

 // Append a value to the array of samples.
 public void Append(CSCRealVector samplevalue)

 // Returns a string representation of the function, to be used for console output.
 public override string ToString()

 // Returns a serialization of the function.
 public string Serialize()

 // Returns a formated string representation of the function, to be used for console output.
 public string ToFormatString(string format)

 // This method returns the values of the specified component as real function.
 public CSCRealFunction C(int component)

 // The lower bound of the interval of definition.
 public double XMin

 // The upper bound of the interval of definition.
 public double XMax

 // The maximum index of Samples.
 public int MaxIndex

 // The distance between two sample points (read only).
 public double StepSize

 // This method returns the function argument pertaining to the sample point at position index.
 public double XFromIndex(int index)
}
";

        /// <summary>
        /// Text for the 3D mesh object. Vertices, UV coordinates and zero-based triangles are added
        /// one by one or from blank-separated strings such as "1.0 2.0 3.0". SetAttitude and
        /// SetPosition move only the local frame, not the vertices, while MoveTo, MoveRel, Rotate
        /// (in degrees) and Scale change the mesh. Materials are diffuse (a color or a texture),
        /// specular with power from 0.0 to 1.0, and emissive. The nine position, direction and up
        /// getters are the only entries here with bodies, returning fields such as _px. IsPath
        /// reflects the bool constructor.
        /// </summary>
        public static string CSC3DObject = @"
// ------------------------------------------------------------------------------------------------
//  class CSC3DObject
// ------------------------------------------------------------------------------------------------
public class CSC3DObject
{
 // The default constructor creates an empty object.
 public CSC3DObject()

 // This constructor creates an empty object with the specified name.
 public CSC3DObject(string name)

 // This constructor creates an empty object which can be tagged as path object.
 public CSC3DObject(bool ispath)

 // Clone() returns an exact clone of the object.
 public CSC3DObject Clone()

 // Serialization interface
 // -------------------------------------------------------------------------------
 // Returns a serialization of the object
 public string Serialize()

 // Returns a serialization with a fixed number of decimals.
 public string Serialize(int decimals)

 // ToString() provides global information on the object such as the descriptor and a simplex statistics.
 public override string ToString()

 // Print(..) provides detailed information on the object such as lists of all vertices, uv coordinates and triangles.
 public string Print(int decimals)

 // Mesh construction
 // --------------------------------------------------------------------------------------------------------------

 // Add a vertex to the object. If three (and only three) values are passed in a string they must to be blank separated.
 public void AddVertex(double x, double y, double z)
 public void AddVertex(string values)

 // Add a uv coordinate to the object. If two (and only two) values are passed in a string they must be blank separated.
 public void AddUVCoordinate(double u, double v)
 public void AddUVCoordinate(string values)

 // Add a triangle to the object using zero-based triangle indices. If three (and only three) values are passed in a string they
 // must be blank separated.
 public void AddTriangle(int t1, int t2, int t3)
 public void AddTriangle(string values)

 // Convert the object to a flat shaded mesh. Texture mapping is preserved.
 public void Flatten()

 // Convert the texture coordinates to be used with the CSC3DTextureType.Mesh texture type (also see texture types)
 public void Mesh()

 // Invert the mesh orientation.
 public void InvertOrientation()

 // Add the provided object to this object. If verticesonly is set to true, only the vertices contained in obj are added.
 public void AddObject(CSC3DObject obj, bool verticesonly)

 // Same as above with verticesonly set to false.
 public void AddObject(CSC3DObject obj)

 // Object transformations
 // --------------------------------------------------------------------------------------------------------------

 // Specify the object's position (x1, x2, x3), direction (v1, v2, v3) and up-vector (u1, u2, u3). This method only transforms
 // the object-centric, local coordinate system but not the object!
 public void SetAttitude(double x1, double x2, double x3, double v1, double v2, double v3, double u1, double u2, double u3)

 // Specify the object's position (x1, x2, x3), i.e. the position of the local coordinate system in world coordinates.
 // This method does not move the object! Use MoveXXX for moving objects.
 public void SetPosition(double x1, double x2, double x3)

 // Set the origin of the local coordinate system to the origin of the global coordinate system
 public void ResetPosition()

 // Set the origin of the local coordinate system to the center of gravity of all vertices
 public void CenterPosition()

 // Move the object to the specified position in global coordinates
 public void MoveTo(double x, double y, double z)

 // Move the object by a vector (dx, dy, dz) relative to the current position
 public void MoveRel(double dx, double dy, double dz)

 // Rotates the object by phi (in degrees) around the axis defined by (x, y, z)
 public void Rotate(double x, double y, double z, double phi)

 // Rotates the object such that the rotated object's direction is parallel to the vector (vx, vy, vz)
 public void RotateToDirection(double vx, double vy, double vz)

 // Rotates the object around it's direction such that the up vector is aligend with the vector (ux, uy, uz)
 public void AlignUp(double ux, double uy, double uz)

 // Rotates the object towards the camera look-at direction (NOT position).
 public void RotateToCamera()

 // Scale the object's size by a constant factor
 public void Scale(double factor)

 // Scale the object's size by different factors for the x y and z direction.
 public void Scale(double xfactor, double yfactor, double zfactor)

 // material definition
 // --------------------------------------------------------------------------------------------------------------

 // Specify a texture for the object. Textures are realized as diffuse materials.
 public void SetDiffuse(CSC3DTexture texture)

 // Specify the object's diffuse material.
 public void SetDiffuse(Color color)
 public void SetDiffuse(byte r, byte g, byte b)
 public void SetDiffuse(byte r, byte g, byte b, byte a)

 // Specify the object's specular material. Power is a number between 0.0 and 1.0
 public void SetSpecular(Color color, double power)
 public void SetSpecular(byte r, byte g, byte b, double power)
 public void SetSpecular(byte r, byte g, byte b, byte a, double power)

 // Specify the object's emissive material.
 public void SetEmissive(Color color)
 public void SetEmissive(byte r, byte g, byte b)
 public void SetEmissive(byte r, byte g, byte b, byte a)

 // This accessor sets/returns the object's name.
 public string Name

 // Read-only accessors to the object's position, direction and up vectors.
 public double PX { get { return _px; }}
 public double PY { get { return _py; }}
 public double PZ { get { return _pz; }}

 public double VX { get { return _vx; }}
 public double VY { get { return _vy; }}
 public double VZ { get { return _vz; }}

 public double UX { get { return _ux; }}
 public double UY { get { return _uy; }}
 public double UZ { get { return _uz; }}

 // IsPath returns true if the object has been flagged as path object and false otherwise
 public bool IsPath
}
";

        /// <summary>
        /// Text for a group of 3D objects. Its transforms mirror the single object's: SetAttitude
        /// and SetPosition change only the group's frame, while MoveTo, MoveRel, Rotate and Scale
        /// act on the contents. The SetDiffuse, SetSpecular and SetEmissive overloads apply to
        /// every object in the group, and there is no texture overload here. The indexer returns
        /// null for an out-of-range index instead of throwing, so callers must check its result.
        /// Objects exposes the underlying list directly.
        /// </summary>
        public static string CSC3DObjectGroup = @"
// ------------------------------------------------------------------------------------------------
//  class CSC3DObjectGroup
// ------------------------------------------------------------------------------------------------
public class CSC3DObjectGroup
{
 // The default constructor creates an empty object group (containing no objects).
 public CSC3DObjectGroup()

 // This constructor creates an empty object group with the specified name.
 public CSC3DObjectGroup(string name)

 // Clone() returns an exact copy of the object group.
 public CSC3DObjectGroup Clone()

 // This method returns global information on the object group plus a listing of all objects contained in the group.
 public override string ToString()

 // Adds an object to the object group.
 public void Add(CSC3DObject obj)

 // Specify the object group's position (x1, x2, x3), direction (v1, v2, v3) and up-vector (u1, u2, u3). This method only transforms
 // the object-centric local coordinate system but not the objects in the group!
 public void SetAttitude(double x1, double x2, double x3, double v1, double v2, double v3, double u1, double u2, double u3)

 // Specify the object group's position (x1, x2, x3), i.e. the position of the local coordinate system in world coordinates.
 // This method does not move the objects in the group!
 public void SetPosition(double x1, double x2, double x3)

 // Move the object group  to the specified position in global coordinates.
 public void MoveTo(double x, double y, double z)

 // Move the object group by a vector (dx, dy, dz) relative to the current position.
 public void MoveRel(double dx, double dy, double dz)

 // Rotates the object group by phi (in degrees) around the axis defined by (x, y, z)
 public void Rotate(double x, double y, double z, double phi)

 // Rotates the object group such that the rotated group's direction is parallel to the vector (vx, vy, vz)
 public void RotateToDirection(double vx, double vy, double vz)

 // Rotates the group around it's direction such that the up vector is aligend with the vector (ux, uy, uz)
 public void AlignUp(double ux, double uy, double uz)

 // Rotates the group towards the camera look-at direction (NOT position).
 public void RotateToCamera()

 // Scale the object's size by a constant factor
 public void Scale(double factor)

 // Scale the group's size by different factors for the x y and z direction.
 public void Scale(double xfactor, double yfactor, double zfactor)

 // Specify the specified diffuse material to all objects in the group.
 public void SetDiffuse(Color color)
 public void SetDiffuse(byte r, byte g, byte b)
 public void SetDiffuse(byte r, byte g, byte b, byte a)

 // Specify the specified specular material to all objects in the group.
 public void SetSpecular(Color color, double power)
 public void SetSpecular(byte r, byte g, byte b, double power)
 public void SetSpecular(byte r, byte g, byte b, byte a, double power)

 // Specify the specified emissive material to all objects in the group.
 public void SetEmissive(Color color)
 public void SetEmissive(byte r, byte g, byte b)
 public void SetEmissive(byte r, byte g, byte b, byte a)

 // Public accessors
 // -------------------------------------------------------------------------------
 // Access the object at position index in the list of objects. If index is out of range null is returned!
 public CSC3DObject this[int index]

 // Access the object list directly.
 public List<CSC3DObject> Objects

 // Access the group's name.
 public string Name
}
";

        /// <summary>
        /// Text for the static scene class. The stated order is BeginConstruction, then Add for
        /// single objects, arrays or groups, then EndConstruction (called mandatory), then Render
        /// once setup is complete. SetCameraDirection and SetCameraLookAt conflict, and only one
        /// should be used. The camera's up vector defaults to positive z. Setting the ambient or
        /// the single directional light to black turns that light off. Two-sided rendering is on by
        /// default, and SetTwoSided(false) hides triangles facing away from the camera.
        /// </summary>
        public static string CSC3DScene = @"
// ------------------------------------------------------------------------------------------------
//  class CSC3DScene
// ------------------------------------------------------------------------------------------------
public static class CSC3DScene
{
 // Specify if the objects in the scene are two sided or one sided. One sided objects will not display triangles
 // facing away from the camera. This mechanism is commonly called backface culling. By default two-sided rendering
 // is enabled.
 public static void SetTwoSided(bool value)

 // Render the scene. Call this method once the scene setup is completed.
 public static void Render()

 // Begin the scene construction. Objects should only be added to the scene between BeginConstruction() and EndConstruction()
 public static void BeginConstruction()

 // End the scene construction. Calling this method at the end of the construction code is mandatory!
 public static void EndConstruction()

 // Add a 3D object to the scene.
 public static void Add(CSC3DObject obj)

 // Add an array of 3D objects to the scene graph.
 public static void Add(CSC3DObject[] objlist)

 // Add an object group to the scene graph.
 public static void Add(CSC3DObjectGroup group)

 // Specify the camera position in world coordinates.
 public static void SetCameraPosition(double x, double y, double z)

 // Specify the camera direction. This method collides with SetCameraLookAt - only one of the two methods
 // should be used.
 public static void SetCameraDirection(double x, double y, double z)

 // Specify the point the camera looks at.
 public static void SetCameraLookAt(double x, double y, double z)

 // Specify the camera's up vectur. By default the up vector is the positive z-direction.
 public static void SetCameraUp(double x, double y, double z)

 // Specify the ambient light color. Setting the light color to black turns ambient illumination off.
 public static void SetAmbientLightColor(byte r, byte g, byte b)
 public static void SetAmbientLightColor(Color color)

 // Specify the directional light color. There is only one directional light.
 // Setting the directional light color to black turns directional illumination off.
 public static void SetDirectionalLightColor(byte r, byte g, byte b)
 public static void SetDirectionalLightColor(Color color)

 // Specify the direction used for directional lighting.
 public static void SetLightDirection(double x, double y, double z)

 // Accessors to the camera position (read only).
 public static double CameraX
 public static double CameraY
 public static double CameraZ

 // Accessors to the camera direction (read only).
 public static double CameraDirX
 public static double CameraDirY
 public static double CameraDirZ

 // Accessors to the camera's up vector (read only).
 public static double CameraUpX
 public static double CameraUpY
 public static double CameraUpZ
}
";

        /// <summary>
        /// Text for the two texture enums and the texture class. Texture types run from Grid = 1 to
        /// Custom = 4. Sizes run from Small = 1 at 256 x 256 to Huge = 4 at 2048 x 2048, each step
        /// doubling the side, so Large is 1024. These sizes apply to generated textures, while
        /// bitmap-based ones keep any size. Custom textures come from overriding Render(width,
        /// height, GC). RatioW and RatioH are reciprocal aspect ratios for labels: a label twice as
        /// wide as tall has RatioW 2 and RatioH 0.5.
        /// </summary>
        public static string CSC3DTexture = @"
// ------------------------------------------------------------------------------------------------
//  class CSC3DTexture
// ------------------------------------------------------------------------------------------------

// Several internal texture types. Custom textures can be rendered by overwriting the Render virtual (see below)
public enum CSC3DTextureType
{
 Grid = 1,
 Checker,
 Mesh,
 Custom
}

//  These sizes are used by internal texture rendering functions. Textures generated from bitmaps may have any size.
public enum CSC3DTextureSize
{
 Small = 1, //  256 x 256
 Medium,    //  512 x 512
 Large,     // 1024 x 1024
 Huge       // 2048 x 2048
}

public class CSC3DTexture
{
 // A constructor which creates a texture from a bitmap image.
 public CSC3DTexture(System.Drawing.Bitmap bitmap)

 // A constructor which generates a texture with the given type and size.
 public CSC3DTexture(CSC3DTextureType type, CSC3DTextureSize size)

 // A constructor which generates a texture with the given type, size and style.
 public CSC3DTexture(CSC3DTextureType type, CSC3DTextureSize size, CSC3DTextureStyle style)

 // A constructor which generates a label texture with the given text, size and style.
 public CSC3DTexture(string text, CSC3DTextureSize size, CSC3DTextureStyle style)

 // Read-only accessor to the bitmap image.
 public BitmapImage Texture

 // Aspect ratio accessor for the width/height ratio (read only). This accessor is used in combination with label textures.
 public double RatioW

 // Aspect ratio accessor for the height/width ratio (read only). This accessor is used in combination with label textures.
 public double RatioH

 // A rendering virtual. Overwrite this method for rendering custom textures.
 public virtual void Render(int width, int height, Graphics GC)
}
";
        /// <summary>
        /// Text for the texture style class. By the stated defaults it is black foreground on white
        /// background with line width 5, and LineMod is the width divided by 100.0, so the default
        /// gives 0.05. The constructor overloads each add one more setting in a fixed order:
        /// colors, then level, then line width, then x and y offsets. The constructor takes the
        /// offsets as double while XOffset and YOffset are declared float. Level is an iteration
        /// depth used only by textures that read it.
        /// </summary>
        public static string CSC3DTextureStyle = @"
// ------------------------------------------------------------------------------------------------
//  class CSC3DTextureStyle
// ------------------------------------------------------------------------------------------------
/*
 A CSC3DTextureStyle represents style parameters of a CSC3DTexture.
*/
public class CSC3DTextureStyle
{
 // The default constructor. By default a high contrast black and white style is realized.
 public CSC3DTextureStyle()

 // Several style constructors allowing for the specification of style elements.
 public CSC3DTextureStyle(System.Drawing.Color fgcolor, System.Drawing.Color bgcolor)
 public CSC3DTextureStyle(System.Drawing.Color fgcolor, System.Drawing.Color bgcolor, int level)
 public CSC3DTextureStyle(System.Drawing.Color fgcolor, System.Drawing.Color bgcolor, int level, int linewidth)
 public CSC3DTextureStyle(System.Drawing.Color fgcolor, System.Drawing.Color bgcolor, int level, int linewidth, double xoffset, double yoffset)

 // Accessor to the forground color. The default foreground color is black.
 public System.Drawing.Color FGColor

 // Accessor to the background color. The default background color is white.
 public System.Drawing.Color BGColor

 // Accessor to the line width for textures which are using lines. Higher number means stronger lines. The default line width is 5.
 public int LineWidth

 // This read-only accessor returns the line width divided by 100.0 as double.
 public double LineMod

 // Accessor to the iteration depth of textures which are using this parameter.
 public int Level

 // Accessor to the x offset of the texture - used for displacing label texture.
 public float XOffset

 // Accessor to the y offset of the texture - used for displacing label textures
 public float YOffset
}
";

        /// <summary>
        /// Text for the static 3D shape factory, grouped into path, area, volume and constructed
        /// objects. CreateObject's indexbase sets which number means the first vertex, so with 1
        /// the triangle entry 1 is the first vertex. CreatePath takes comma-separated points with
        /// blank-separated coordinates, and repeating the first point closes the path. The example
        /// uses single quotes because a double quote inside a verbatim literal would have to be
        /// doubled. CreateCircle needs at least 3 segments, and functions passed in must be
        /// three-dimensional. Overloads that take a cap return a group instead of a single object.
        /// </summary>
        public static string CSC3DFactory = @"
// ------------------------------------------------------------------------------------------------
//  class CSC3DFactory
// ------------------------------------------------------------------------------------------------
/*
 CSC3DFactory is a collection of shape and object generating methods. It offers the functionality to
 generate 3D primitives but also some more complicated objects such as lathe or path objects.
*/
public static class CSC3DFactory
{
 // This method creates an object with the provided vertices and triangle indices. Indexbase refers to the first triangle index.
 // In most cases indexbase will be either 0 or 1. This creation method is useful for importing data from external modelling software.
 public static CSC3DObject CreateObject(double[] vertices, int[] triangles, int indexbase)

 // This method creates an object with the provided vertices, triangle indices and texture coordinates. Indexbase refers to the first triangle index.
 // In most cases indexbase will be either 0 or 1. This creation method is useful for importing data from external modelling software.
 public static CSC3DObject CreateObject(double[] vertices, int[] triangles, double[] uvcoords, int indexbase)

 // This method creates a copy of obj stretched from (x1, y1, z1) to (x2, y2, z2). The returned object will be a
 // distorted copy of the original.
 public static CSC3DObject CreateObject(CSC3DObject obj, double x1, double y1, double z1, double x2, double y2, double z2)

 // This method creates an object from the provided serialization. The serialization of an object is obtained by
 // calling CSC3DObject::Serialize().
 public static CSC3DObject CreateObject(string serialization)

 // Path objects
 // --------------------------------------------------------------------------------------------------------------------------------
 // This method creates a circle in the xy plane with radius R and the specified number of segments. Minimum number of segments is 3
 public static CSC3DObject CreateCircle(double R, int segments)

 // This method creates a circle segment from phi1 to phi2 with radius R in the xy plane.
 public static CSC3DObject CreateCircleSegment(double R, double phi1, double phi2, int segments)

 // This method creates a circle segment including the point (cx, cy, cz) as starting and end point. This version is commonly used for the
 // creation of elevation objects from circle segments as elevating it will result in a closed edge.
 public static CSC3DObject CreateCircleSegment(double R, double phi1, double phi2, int segments, double cx, double cy, double cz)

 // This method creates a rectangular path object in the xy plane
 public static CSC3DObject CreateRectangle(double width, double height)

 // This method creates a path in the xy plane from points specified as string and scales this path.
 // Example for a points string: '-1.0 0.0, 1.0 0.0, 0.0 1.0' results in an open triangle. Alternatively,
 // the string '-1.0 0.0, 1.0 0.0, 0.0 1.0, -1.0 0.0' will produce a closed triangle.
 public static CSC3DObject CreatePath(string points, double scale)

 // This method concatenates two path objects. If connectends is set to true, the resulting path will be closed
 public static CSC3DObject MergePaths(CSC3DObject path1, CSC3DObject path2, bool connectends)

 // Area objects
 // ------------------------------------------------------------------------------------------------------------
 // This method creates a plane in the xy plane with the specified extensions. The coordinate origin will be in the center of the plane.
 public static CSC3DObject CreatePlane(double width, double height)

 // This method creates a circular disk in the xy planes with radius R and with the specified number of segments.
 public static CSC3DObject CreateDisk(double R, int segments_phi)

 // This method creates a height field with the specified extensions in the xy plane with the values in Z used as z-displacements.
 public static CSC3DObject CreateHeightField(double width, double height, double[ , ] Z)

 // This method creates an area object from a convex path. If the provided path is not convex results may vary (as with using the G.E.C.K.)!
 public static CSC3DObject CreateConvexArea(CSC3DObject path)

 // This method creates an area object from a star shaped path with (cx, cy, cz) as center. If the provided path is
 // not star shaped the method is bound to fail.
 public static CSC3DObject CreateStarShapedArea(CSC3DObject path, double cx, double cy, double cz)

 // Volume objects

 // This method creates a 1 x 1 x 1 cube standing on the xy plane. Hence, the origin is located in the center of the bottom rectangle,
 // NOT in the center of the cube.
 public static CSC3DObject CreateCube()

 // This method creates a cube with the origin of the global coordinate system in its center.
 public static CSC3DObject CreateCenteredCube(double size)

 // This method creates a centered cube scaled to the provided sizes
 public static CSC3DObject CreateCenteredCube(double sizex, double sizey, double sizez)

 // This method creates a cylinder with base radius R and the specified segments structure.
 public static CSC3DObject CreateCylinder(double R, int segments_z, int segments_phi)

 // This method creates a double sided pyramid standing on the xy plane. Height and depth are the pyramid's extensions above and below the xy plane.
 public static CSC3DObject CreatePyramid(double height, double depth)

 // This method creates a torus with a circular section.
 public static CSC3DObject CreateTorus(double r1, int segments1, double r2, int segments2)

 // This method creates a torus with the path object obj defining the section through the torus. If obj
 // is not a path object results might be undefined.
 public static CSC3DObject CreateTorus(double r, int segments, CSC3DObject obj)

 // This method creates a sphere with radius r.
 public static CSC3DObject CreateSphere(double r, int segments_phi, int segments_theta)

 // Complex constructed objects
 // ------------------------------------------------------------------------------------------------------------------------
 // This method places a copy of vertexobj in every vertex of cloudobj. The resulting object is returned.
 public static CSC3DObject CreateObjectCloud(CSC3DObject cloudobj, CSC3DObject vertexobj)

 // This method places a copy of vertexobj in every vertex of cloudobj and orients these object copies according to the given look at and up vectors.
 // The resulting object is returned.
 public static CSC3DObject CreateObjectCloud(CSC3DObject cloudobj, CSC3DObject vertexobj, double lookatx, double lookaty, double lookatz, double upx, double upy, double upz)

 // This method creates an object cloud along the sample points of f. f is required to be three-dimensional.
 public static CSC3DObject CreateObjectCloud(CSCRealVectorFunction f, CSC3DObject vertexobj)

 // This method creates an object cloud along the sample points of f and orients these object copies according to the given look at and up vectors.
 // f is required to be three-dimensional.
 public static CSC3DObject CreateObjectCloud(CSCRealVectorFunction f, CSC3DObject vertexobj, double lookatx, double lookaty, double lookatz, double upx, double upy, double upz)

 // This method creates a lathe object. The number of rings (and the radius of the i'th ring) is controlled by the radius array R.
 public static CSC3DObject CreateLatheObject(double[] R, double height, int segments)

 // This object creates a hose along the real vector function f by draging the path object obj along the space curve f.
 // f is required to be three-dimensional.
 public static CSC3DObject CreatePathObject(CSC3DObject obj, CSCRealVectorFunction f)

 // This object creates a hose along the real vector function f by draging the path object obj along the space curve f and adds
 // the object cap at the beginning and at the end of the hose. f is required to be three-dimensional.
 public static CSC3DObjectGroup CreatePathObject(CSC3DObject obj, CSC3DObject cap, CSCRealVectorFunction f)

 // This method extrudes the path object obj into the z direction.
 public static CSC3DObject CreateExtrudedObject(CSC3DObject obj, double height, int rings)

 // This version extrudes the path object obj and modulates the radius of each ring. This modulation is controlled by R.
 public static CSC3DObject CreateExtrudedObject(CSC3DObject obj, double height, double[] R)

 // This method extrudes the path object obj into the z direction and adds the cap object on the bottom and top of the extrusion.
 public static CSC3DObjectGroup CreateExtrudedObject(CSC3DObject obj, CSC3DObject cap, double height, int rings)

 // This version extrudes the path object obj and modulates the radius of each ring. This modulation is controlled by R.
 // The object cap is added to the bottom and top of the extrusion.
 public static CSC3DObjectGroup CreateExtrudedObject(CSC3DObject obj, CSC3DObject cap, double height, double[] R)

 // This method creates a coordinate cross with the specified size.
 public static CSC3DObjectGroup CreateCoordinateCross(double size)

 // This method cretes a coordinate cross with the specified size and axis diameter.
 public static CSC3DObjectGroup CreateCoordinateCross(double size, double diameter)

 // This method creates a colored coordinate cross. Colormod and emissivemod are numbers in the interval [0,1]
 public static CSC3DObjectGroup CreateCoordinateCross(double size, double diameter, double colormod, double emissivemod)

 // This method creates a coordinate tripod with the specified size.
 public static CSC3DObjectGroup CreateCoordinateTripod(double size)

 // This method cretes a coordinate tripod with the specified size and axis diameter.
 public static CSC3DObjectGroup CreateCoordinateTripod(double size, double diameter)

 // This method creates a colored coordinate tripod. Colormod and emissivemod are numbers in the interval [0,1]
 public static CSC3DObjectGroup CreateCoordinateTripod(double size, double diameter, double colormod, double emissivemod)

 // This method creates a frame box.
 public static CSC3DObjectGroup CreateFrameBox(double diameter, double xmin, double ymin, double zmin, double xmax, double ymax, double zmax)

 // This method creates an open frame box.
 public static CSC3DObjectGroup CreateOpenFrameBox(double diameter, double xmin, double ymin, double zmin, double xmax, double ymax, double zmax, bool drawframe)

 // This method creates a 3D label to be used for lettering coordinate systems and frame boxes. The label texture needs to be provided.
 // a 3D label always faces the camera.
 public static CSC3DObject Create3DLabel(double x, double y, double z, double height, CSC3DTexture labeltexture)
}
";
    }
}
