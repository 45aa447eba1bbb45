/*
 * Exercises the CSCRuntime library both directly and through scripts run by Gui, covering complex
 * and real arithmetic, matrices, sampled functions, the parameter database, color maps, coordinate
 * mapping, 2D drawing, console output and file access. CSCDisplay, CSCColorMap and CSCParameterDB
 * are used as static state, so tests that rely on them first reset what they need with Surface200,
 * Initialize or a script that sizes the surface. Drawing tests end rendering before reading pixels
 * back, and they convert physical points with ToPixel. File tests first point CSCWorkspaceManager
 * at a newly emptied folder through DataDirectory.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CSCRuntime;
using Xunit;

namespace CSharpCalc.Tests
{
    public class RuntimeTests
    {
        /// <summary>
        /// A white 200x200 pixel surface over [-1,1] x [-1,1].
        /// </summary>
        private static void Surface200()
        {
            CSCDisplay.EndRendering();
            // With 200 pixels spanning a physical width of 2, one unit is 100 pixels, so x = -1, 0
            // and 0.5 land on pixel columns 0, 100 and 150.
            CSCDisplay.SetSurfaceSize(200, 200);
            CSCDisplay.SetPhysicalSize(-1, -1, 1, 1);
            CSCDisplay.Clear();
        }

        private static bool IsWhite(int x, int y)
        {
            // Compares ToArgb values because Color equality also compares the color name, so the
            // named Color.White would not equal a white pixel read back from the bitmap.
            return CSCDisplay.Surface.GetPixel(x, y).ToArgb() == Color.White.ToArgb();
        }

        [Fact]
        public void ComplexMatrixProductNeedsOnlyMatchingInnerSizes()
        {
            // The constructor takes width then height, and the indexer takes row then column, so a
            // has 2 rows of 3 entries and b has 3 rows of 1.
            CSCComplexMatrix a = new CSCComplexMatrix(3, 2);
            CSCComplexMatrix b = new CSCComplexMatrix(1, 3);
            for (int i = 0; i < 3; i++)
            {
                a[0, i] = new CSCComplex(i + 1);
                a[1, i] = new CSCComplex(0, 1);
                b[i, 0] = new CSCComplex(1);
            }

            // Row 0 of a is 1, 2, 3 against a column of ones, giving 6; row 1 holds 0 + 1i three
            // times, giving 3i; the product is 1 wide and 2 high.
            CSCComplexMatrix p = a * b;
            Assert.Equal(1, p.Width);
            Assert.Equal(2, p.Height);
            Assert.Equal(6, p[0, 0].X);
            Assert.Equal(3, p[1, 0].Y);
            // Multiplying a by itself pairs 3 columns with 2 rows, and the mismatch yields null
            // rather than an exception.
            Assert.Null(a * a);
        }

        [Fact]
        public void ComplexFunctionFromARealFunctionWithoutSamples()
        {
            // A real function with no samples converts to a complex function with none, and three
            // real samples give three complex ones.
            Assert.Empty(new CSCComplexFunction(new CSCRealFunction(0, 1)).Samples);
            Assert.Equal(3, new CSCComplexFunction(new CSCRealFunction(0, 1, new double[] { 1, 2, 3 })).Samples.Count);
        }

        [Fact]
        public void ParameterKeywordsMayBeSurroundedBySpaces()
        {
            // The RECORD line has leading spaces and no spaces around its equals sign, and L uses
            // a colon, yet both are read; K comes before any RECORD line, so it lands in the
            // GLOBAL record of group G3.
            CSCParameterDB.Initialize("GROUP = G3\nK = 5\n  RECORD=R\nL : 6\n");
            Assert.Equal(5, CSCParameterDB.Value("G3", "GLOBAL", "K").AsInteger());
            Assert.Equal(6, CSCParameterDB.Value("G3", "R", "L").AsInteger());
            // The GROUP line is not stored as a value, so looking it up gives the entry named
            // VOID, the same result as an unknown record.
            Assert.Equal("VOID", CSCParameterDB.Value("GLOBAL", "GLOBAL", "GROUP").Name);
        }

        [Fact]
        public void CirclesHaveTheGivenRadius()
        {
            Surface200();
            CSCDisplay.BeginRendering();
            CSCRender2D.DrawCircle(0, 0, 0.5);
            CSCDisplay.EndRendering();
            // A radius of 0.5 is 50 pixels, so the outline crosses row 100 at columns 50 and 149,
            // while column 75 inside the circle and column 40 outside it stay white.
            Assert.False(IsWhite(50, 100));
            Assert.False(IsWhite(149, 100));
            Assert.True(IsWhite(75, 100));
            Assert.True(IsWhite(40, 100));

            Surface200();
            CSCDisplay.BeginRendering();
            CSCRender2D.FillCircle(0, 0, 0.5);
            CSCDisplay.EndRendering();
            // When the circle is filled, column 60 inside it is painted too, and column 40,
            // outside the radius, is still white.
            Assert.False(IsWhite(60, 100));
            Assert.True(IsWhite(40, 100));
        }

        [Fact]
        public void PixelRowsMapBackToTheYTheyShow()
        {
            Surface200();
            // Pixel rows count down from the top: y = 0.5 lies 0.5 below the top edge y = 1, which
            // gives row 50, and YFromPixel inverts that mapping, giving 1 for row 0.
            Assert.Equal(50, CSCDisplay.ToPixel(0, 0.5).Y);
            Assert.Equal(0.5, CSCDisplay.YFromPixel(50), 6);
            Assert.Equal(1, CSCDisplay.YFromPixel(0), 6);
            Assert.Equal(-0.5, CSCDisplay.XFromPixel(50), 6);
        }

        [Fact]
        public void SeamlessColorMapEndsOnTheSameColor()
        {
            // Initialize comes first because the map is static and other tests invert, repaint and
            // interpolate it.
            CSCColorMap.Initialize();
            CSCColorMap.SetTo(CSCColorMapType.Gray);
            Color first = CSCColorMap.GetColor(0);
            Color before254 = CSCColorMap.GetColor(254);
            // After MakeSeamless, index 255 shows the old index 0, and both 127 and 128 show the
            // old index 254, so the two ends match and the middle pair repeats the old near-end
            // color.
            CSCColorMap.MakeSeamless();
            Assert.Equal(first, CSCColorMap.GetColor(255));
            Assert.Equal(before254, CSCColorMap.GetColor(127));
            Assert.Equal(before254, CSCColorMap.GetColor(128));
        }
    
        private static Color Pixel(double x, double y)
        {
            // Reads whatever CSCDisplay currently holds, including surfaces drawn by a script,
            // because the tests read the same static display after running scripts.
            Point p = CSCDisplay.ToPixel(x, y);
            return CSCDisplay.Surface.GetPixel(p.X, p.Y);
        }

        /// <summary>
        /// Points the data directory at an empty folder of the output folder.
        /// </summary>
        private static string DataDirectory(string name)
        {
            string folder = Path.GetFullPath(name);
            // Deleting the folder and its contents first keeps files from an earlier run from
            // satisfying the File.Exists checks; the relative name resolves against the current
            // directory.
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            CSCWorkspaceManager.DataDirectory = Directory.CreateDirectory(folder).FullName;
            return folder;
        }

        [Fact]
        public void ScriptsDrawShapesTextClippedAreasAndCoordinateSystems()
        {
            // The script fills the upper-left quadrant blue, then fills x from 0 to 1 red under a
            // clip of x from 0 to 0.5, sets up a coordinate system over the lower-left quadrant in
            // steps of 0.5, and places a bold W in the lower-right quadrant.
            string output = Gui.RunScript(
                "CSCDisplay.SetSurfaceSize(200, 200);\r\n" +
                "CSCDisplay.Clear();\r\n" +
                "CSCDisplay.SetPhysicalSize(-1, -1, 1, 1);\r\n" +
                "CSCDisplay.BeginRendering();\r\n" +
                "CSCRender2D.SetFillColor(Color.Blue);\r\n" +
                "CSCRender2D.FillRectangle(-1, 0, 0, 1);\r\n" +
                "CSCDisplay.SetClippingRect(0, 0, 0.5, 1);\r\n" +
                "CSCRender2D.SetFillColor(Color.Red);\r\n" +
                "CSCRender2D.FillRectangle(0, 0, 1, 1);\r\n" +
                "CSCDisplay.UnsetClippingRect();\r\n" +
                "CSCCartesianCoordinateSystem ccs = new CSCCartesianCoordinateSystem(-1, -1, 0, 0, 0.5, 0.5);\r\n" +
                "CSCRender2D.DrawGrid(ccs, Color.Gray, 3);\r\n" +
                "CSCRender2D.DrawFrame(ccs, Color.Lime, 3);\r\n" +
                "CSCRender2D.DrawAxes(ccs, Color.Black, 3);\r\n" +
                "CSCRender2D.SetFillColor(Color.Black);\r\n" +
                "CSCRender2D.SetFont(\"Arial\", 40, true);\r\n" +
                "CSCRender2D.DrawText(0.5, -0.5, \"W\", 0, 0);\r\n" +
                "CSCDisplay.EndRendering();\r\n" +
                "CSCConsole.Recordln(\"size \" + CSCDisplay.PixelWidth + \" \" + CSCDisplay.PhysicalHeight);\r\n");

            // PixelWidth is 200, and PhysicalHeight is 1 - (-1) = 2.
            Assert.Contains("size 200 2", output);
            Assert.Equal(Color.Blue.ToArgb(), Pixel(-0.5, 0.5).ToArgb());
            // x = 0.25 lies inside the clip rectangle and x = 0.75 lies outside it, so only the
            // first pixel turns red.
            Assert.Equal(Color.Red.ToArgb(), Pixel(0.25, 0.5).ToArgb());
            Assert.Equal(Color.White.ToArgb(), Pixel(0.75, 0.5).ToArgb());
            // (-0.5, -0.25) lies on the grid line at x = -0.5, and (-1, -0.75) lies on the frame's
            // left edge; (-0.25, 0) is expected black from DrawAxes, which runs after DrawGrid and
            // DrawFrame.
            Assert.Equal(Color.Gray.ToArgb(), Pixel(-0.5, -0.25).ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), Pixel(-1, -0.75).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), Pixel(-0.25, 0).ToArgb());
            bool text = false;
            // The glyph's exact pixels depend on font rendering, so the test only needs some
            // non-white pixel in columns 110 to 199 and rows 100 to 199.
            for (int x = 110; x < 200; x++)
                for (int y = 100; y < 200; y++)
                    text |= CSCDisplay.Surface.GetPixel(x, y).ToArgb() != Color.White.ToArgb();
            Assert.True(text);
        }

        [Fact]
        public void FunctionPlotsDrawAFunctionAndAParametricCurve()
        {
            // On a 300 by 300 surface over [-1, 1], the red function rises from 0 to 1 over x in
            // [0, 1]. The blue curve is a circle of radius 0.5 built from 101 points whose angles
            // i·π/50 run from 0 to 2π, which closes it.
            Gui.RunScript(
                "CSCDisplay.SetSurfaceSize(300, 300);\r\n" +
                "CSCFunctionPlot.Initialize(-1, -1, 1, 1);\r\n" +
                "CSCFunctionPlot.SetStyle(false, false, false);\r\n" +
                "CSCFunctionPlot.SetStyle(Color.Red, 3);\r\n" +
                "CSCFunctionPlot.Plot(new CSCRealFunction(0, 1, new double[] { 0, 1 }));\r\n" +
                "CSCRealVectorFunction circle = new CSCRealVectorFunction(0, 2 * Math.PI);\r\n" +
                "for (int i = 0; i <= 100; i++) circle.Append(new CSCRealVector(new double[] { 0.5 * Math.Cos(i * Math.PI / 50), 0.5 * Math.Sin(i * Math.PI / 50) }));\r\n" +
                "CSCFunctionPlot.SetStyle(Color.Blue, 3);\r\n" +
                "CSCFunctionPlot.ParametricPlot(circle);\r\n");

            Color line = Pixel(0.8, 0.8);
            Color circle = Pixel(-0.5, 0);
            // Channels are checked against ranges instead of exact ARGB, so the test still passes
            // if the 3-pixel lines are blended at their edges.
            Assert.True(line.R > 200 && line.G < 100 && line.B < 100, line.ToString());
            Assert.True(circle.B > 200 && circle.R < 100 && circle.G < 100, circle.ToString());
            // (-0.5, 0.5) is about 0.71 from the origin and off the line y = x. (-0.8, -0.8) lies
            // on y = x but outside the function's range [0, 1], so both pixels stay white.
            Assert.Equal(Color.White.ToArgb(), Pixel(-0.5, 0.5).ToArgb());
            Assert.Equal(Color.White.ToArgb(), Pixel(-0.8, -0.8).ToArgb());
        }

        [Fact]
        public void ColorMapsAndTheirOperations()
        {
            CSCColorMap.Initialize();
            CSCColorMap.SetTo(CSCColorMapType.Red);
            // In the red preset, index 255 is pure red.
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), CSCColorMap.GetColor(255).ToArgb());
            // This overload scales its first argument over the range given by the next two onto 0
            // to 255. 0.5 gives 127.5, truncated to 127; 7 without wrapping clamps to 255; 1.25
            // with wrapping keeps 0.25, which gives 63.75, truncated to 63.
            Assert.Equal(CSCColorMap.GetColor(127).ToArgb(), CSCColorMap.GetColor(0.5, 0, 1, false).ToArgb());
            Assert.Equal(CSCColorMap.GetColor(255).ToArgb(), CSCColorMap.GetColor(7, 0, 1, false).ToArgb());
            Assert.Equal(CSCColorMap.GetColor(63).ToArgb(), CSCColorMap.GetColor(1.25, 0, 1, true).ToArgb());

            // Invert reverses the order, so index 0 now holds the old index 255.
            CSCColorMap.Invert();
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), CSCColorMap.GetColor(0).ToArgb());

            CSCColorMap.SetToColor(Color.Green);
            // Interpolate overwrites indices 100 to 200, running from black to white, and leaves
            // green everywhere else; at 150, halfway, each channel is 127.5, truncated to 127.
            CSCColorMap.Interpolate(200, Color.White, 100, Color.Black);
            Assert.Equal(Color.Green.ToArgb(), CSCColorMap.GetColor(99).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), CSCColorMap.GetColor(100).ToArgb());
            Assert.Equal(Color.FromArgb(127, 127, 127).ToArgb(), CSCColorMap.GetColor(150).ToArgb());
            Assert.Equal(Color.White.ToArgb(), CSCColorMap.GetColor(200).ToArgb());

            //Changing the current map leaves its preset as it was
            CSCColorMap.SetTo(CSCColorMapType.Red);
            CSCColorMap.SetToColor(Color.Green);
            CSCColorMap.SetTo(CSCColorMapType.Red);
            // Index 127 of the red preset is still (127, 0, 0), as it was before the current map
            // was painted green.
            Assert.Equal(Color.FromArgb(127, 0, 0).ToArgb(), CSCColorMap.GetColor(127).ToArgb());

            // MixColors turns the halfway value 127.5 into 128, unlike the interpolated map above;
            // MultiplyColor caps 200 × 2 = 400 at 255, while 50 becomes 100.
            Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), CSCColorMap.MixColors(Color.Black, Color.White, 0.5f).ToArgb());
            Assert.Equal(Color.FromArgb(255, 100, 0).ToArgb(), CSCColorMap.MultiplyColor(Color.FromArgb(200, 50, 0), 2).ToArgb());
        }

        [Fact]
        public void ConsoleWritesRecordsAndSavesBoth()
        {
            string data = DataDirectory("consoledata");
            // The script is typed into the editor and run through DisplayButton, and WaitForScript
            // must return before the console and the files are read.
            Gui.Click("EditButton");
            Gui.Editor.SetText("CSCConsole.Write(\"a\");\nCSCConsole.Writeln(\"b\");\n" +
                "CSCConsole.SetVerbose(false);\nCSCConsole.Recordln(\"hidden\");\nCSCConsole.SetVerbose(true);\n" +
                "CSCConsole.Record(\"shown\");\nCSCConsole.Recordln();\nCSCConsole.Error(\"here\", \"bad\");\n" +
                "CSCConsole.SaveText(\"console.txt\");\nCSCConsole.SaveProtocol(\"protocol.txt\");");
            Settings.Unsaved = false;
            Gui.Click("DisplayButton");
            Gui.WaitForScript();

            // Write and Writeln reach the console but not the protocol. Recordln with verbose off
            // reaches only the protocol. Record, the empty Recordln that ends its line, and Error
            // reach both.
            string error = "CSC Error:   Location: here  Description: bad\r\n";
            Assert.Equal("ab\r\nshown\r\n" + error, Gui.Get<TextBox>("MessageConsole").Text);
            Assert.Equal("ab\r\nshown\r\n" + error, File.ReadAllText(Path.Combine(data, "console.txt")));
            Assert.Equal("hidden\r\nshown\r\n" + error, File.ReadAllText(Path.Combine(data, "protocol.txt")));
            Gui.Click("EditButton");
        }

        [Fact]
        public void DataFilesStayInTheDataDirectory()
        {
            string data = DataDirectory("dataio");
            string outside = Path.GetFullPath("outside.txt");
            // Deleting the file first means the later File.Exists check shows that this run wrote
            // nothing outside the data directory.
            File.Delete(outside);
            // Counting starts at 7, so the two counted writes make frame00000007.png and
            // frame00000008.png, and the uncounted write makes frame.png; the auto pattern then
            // continues at 9, even after DisableFileCounting.
            string output = Gui.RunScript(
                "CSCDataIO.WriteTextToFile(\"t.txt\", \"text\");\r\n" +
                "CSCConsole.Recordln(\"read=\" + CSCDataIO.ReadTextFromFile(\"t.txt\"));\r\n" +
                "CSCDataIO.WriteBytesToFile(\"b.bin\", new byte[] { 1, 2, 3 });\r\n" +
                "CSCConsole.Recordln(\"bytes=\" + CSCDataIO.ReadBytesFromFile(\"b.bin\").Length);\r\n" +
                "CSCDisplay.SetSurfaceSize(8, 4);\r\nCSCDisplay.Clear(Color.Green);\r\n" +
                "CSCDataIO.SetFilePattern(\"frame\", \"png\");\r\n" +
                "CSCDataIO.EnableFileCounting(7);\r\nCSCDataIO.WriteSurface();\r\nCSCDataIO.WriteSurface();\r\n" +
                "CSCDataIO.DisableFileCounting();\r\nCSCDataIO.WriteSurface();\r\n" +
                "CSCConsole.Recordln(\"image=\" + CSCDataIO.ReadImageFromFile(\"frame00000008.png\").Width);\r\n" +
                "CSCDataIO.SetFilePattern(\"auto\", \"txt\");\r\nCSCDataIO.WriteTextToFile(\"counted\");\r\n" +
                "CSCConsole.Recordln(\"outside=\" + CSCDataIO.WriteTextToFile(\"../outside.txt\", \"no\") + " +
                "CSCDataIO.WriteTextToFile(@\"" + outside + "\", \"no\") + CSCDataIO.ReadTextFromFile(\"../dataio/t.txt\").Length + " +
                "(CSCDataIO.ReadBytesFromFile(\"missing.bin\") == null));\r\n");

            Assert.Contains("read=text", output);
            Assert.Contains("bytes=3", output);
            Assert.Contains("image=8", output);
            // Writing through ../ or through an absolute path both return False. Reading
            // ../dataio/t.txt gives an empty string, even though that path resolves into the same
            // folder. A missing file reads as null.
            Assert.Contains("outside=FalseFalse0True", output);
            Assert.False(File.Exists(outside));
            foreach (string file in new[] { "frame00000007.png", "frame00000008.png", "frame.png" })
                Assert.True(File.Exists(Path.Combine(data, file)), file);
            Assert.Equal("counted", File.ReadAllText(Path.Combine(data, "auto00000009.txt")));
        }

        [Fact]
        public void ComplexArithmeticAndFunctions()
        {
            CSCComplex a = new CSCComplex(1, 2);
            CSCComplex b = new CSCComplex(3, -1);
            // (1 + 2i)(3 - i) = 3 - i + 6i + 2 = 5 + 5i, and dividing by 3 - i recovers 1 + 2i.
            CSCComplex p = a * b;
            Assert.Equal(5, p.X, 10);
            Assert.Equal(5, p.Y, 10);
            CSCComplex q = p / b;
            Assert.Equal(1, q.X, 10);
            Assert.Equal(2, q.Y, 10);
            // Real numbers combine with the operators on either side: 2 + (1 + 2i) + 1.0 = 4 + 2i,
            // and 1 / 2 = 0.5.
            Assert.Equal(-2, (a - b).X, 10);
            Assert.Equal(4, (2 + a + 1.0).X, 10);
            Assert.Equal(Math.Sqrt(5), a.R, 10);
            Assert.Equal(-2, a.CC.Y, 10);
            Assert.Equal(0.5, (1.0 / new CSCComplex(2)).X, 10);

            Assert.Equal(Math.PI / 2, CSCComplex.I.Phi, 10);
            // Phi is measured to either side of the positive real axis, so -1 - i gives -3π/4
            // rather than 5π/4, and -1 + i gives 3π/4.
            Assert.Equal(-3 * Math.PI / 4, new CSCComplex(-1, -1).Phi, 10);
            Assert.Equal(3 * Math.PI / 4, new CSCComplex(-1, 1).Phi, 10);
            // A length of 2 at angle π/3 has real part 2·cos(π/3) = 1.
            CSCComplex polar = CSCComplex.FromPolar(2, Math.PI / 3);
            Assert.Equal(1, polar.X, 10);
            Assert.Equal(Math.PI / 3, polar.Phi, 10);

            // The output of Serialize parses back through the string constructor.
            CSCComplex parsed = new CSCComplex(a.Serialize());
            Assert.Equal(2, parsed.Y, 10);
        }

        [Fact]
        public void ComplexVectorsAndMatrices()
        {
            // v = (3, 4i) has length √(9 + 16) = 5. v * v is 25 because the first factor is
            // conjugated, 3·3 + (-4i)(4i); without that it would be 9 - 16 = -7.
            CSCComplexVector v = new CSCComplexVector(new[] { new CSCComplex(3, 0), new CSCComplex(0, 4) });
            Assert.Equal(5, v.Length, 10);
            Assert.Equal(25, v * v, 10);
            Assert.Equal(-4, (CSCComplex.I * v)[1].X, 10);
            Assert.Equal(6, (v + v)[0].X, 10);
            // Adding vectors of different sizes gives null, and so does dividing by zero.
            Assert.Null(v + new CSCComplexVector(3));
            Assert.Null(v / 0.0);
            Assert.Equal(4, v.Im()[1], 10);

            CSCComplexMatrix m = new CSCComplexMatrix(2);
            m[0, 1] = CSCComplex.I;
            m[1, 0] = new CSCComplex(2);
            CSCComplexVector mv = m * v;
            Assert.Equal(-4, mv[0].X, 10);
            Assert.Equal(6, mv[1].X, 10);
            // Adjoint conjugates while Transpose does not, so the same moved entry has opposite
            // imaginary signs.
            Assert.Equal(-1, m.Adjoint()[1, 0].Y, 10);
            Assert.Equal(1, m.Transpose()[1, 0].Y, 10);

            // The exponential of the 2 by 2 zero matrix is the identity, and a non-square matrix
            // gives null.
            CSCComplexMatrix e = CSCComplexMatrix.Exp(new CSCComplexMatrix(2), 10);
            Assert.Equal(1, e[0, 0].X, 10);
            Assert.Equal(0, e[0, 1].X, 10);
            Assert.Null(CSCComplexMatrix.Exp(new CSCComplexMatrix(2, 3), 10));
            // m survives two rounds of serializing and parsing.
            Assert.Equal(2, new CSCComplexMatrix(new CSCComplexMatrix(m.Serialize()).Serialize())[1, 0].X, 10);
        }

        [Fact]
        public void RealVectorsMatricesAndTypeMethods()
        {
            CSCRealVector v = new CSCRealVector("3, 4");
            Assert.Equal(5, v.Length, 10);
            Assert.Equal(25, v * v, 10);
            Assert.Equal(1.5, (v / 2)[0], 10);
            Assert.Equal(-4, (-v)[1], 10);

            // Rows are separated by semicolons and entries by commas, and the indexer takes row
            // then column, so m[1, 0] is 3. m·(3, 4) gives 1·3 + 2·4 = 11, and m·m has 1 + 6 = 7
            // and 6 + 16 = 22 on its diagonal.
            CSCRealMatrix m = new CSCRealMatrix("1, 2; 3, 4");
            Assert.Equal(2, m.Width);
            Assert.Equal(3, m[1, 0], 10);
            Assert.Equal(11, (m * v)[0], 10);
            CSCRealMatrix mm = m * m;
            Assert.Equal(7, mm[0, 0], 10);
            Assert.Equal(22, mm[1, 1], 10);
            Assert.Equal(2, m.Transpose()[1, 0], 10);
            Assert.Equal("1, 2; 3, 4", m.Serialize());

            //Serializations read back the same where the decimal separator is a comma
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.Equal(2.5, new CSCRealMatrix(new CSCRealMatrix("1, 2.5; 3, 4").Serialize())[0, 1], 10);
                Assert.Equal(0.5, new CSCRealVector(new CSCRealVector("0.5, 1").Serialize())[0], 10);
            }
            finally
            {
                // The culture belongs to the test thread, so it is restored in finally even if an
                // assertion fails, and later tests do not parse under de-DE.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal(Math.E, CSCRealMatrix.Exp(CSCRealMatrix._1(1), 100000)[0, 0], 4);

            Assert.Equal(new double[] { 1.5, -2 }, CSCTypeMethods.ToDoubleArray("1.5, -2"));
            // One unparsable entry makes the whole result null.
            Assert.Null(CSCTypeMethods.ToDoubleArray("1, x"));
            // Splitting on semicolons keeps the space before b.
            Assert.Equal(new[] { "a", " b" }, CSCTypeMethods.ToStringArray("a; b"));
            // With the flag set, positive values get a plus sign; without it they get a space, so
            // both match the width of a negative value.
            Assert.Equal("+1.50", CSCTypeMethods.ToFormatString(1.5, "0.00", true));
            Assert.Equal(" 1.50", CSCTypeMethods.ToFormatString(1.5, "0.00", false));
            Assert.Equal("-1.50", CSCTypeMethods.ToFormatString(-1.5, "0.00", true));
        }

        /// <summary>
        /// A function defined by its formula, as scripts derive them.
        /// </summary>
        private class Square : CSCRealFunction
        {
            /// <summary>
            /// Value gives the exact square on [0, 2], and Resample turns it into samples.
            /// </summary>
            public Square() : base(0, 2) { }
            public override double Value(double arg) { return arg * arg; }
        }

        [Fact]
        public void FunctionsSampleInterpolateAndSplitIntoComponents()
        {
            Square square = new Square();
            // Resample(4) makes 4 steps of 0.5, so 5 samples at 0, 0.5, 1, 1.5 and 2 hold their
            // squares, and index 3 is x = 1.5.
            square.Resample(4);
            Assert.Equal(new double[] { 0, 0.25, 1, 2.25, 4 }, square.Samples);
            Assert.Equal(0.5, square.StepSize, 10);
            Assert.Equal(1.5, square.XFromIndex(3), 10);
            // With interpolation on, 0.75 lies halfway between the samples 0.25 and 1, giving
            // 0.625; with it off, the indexer gives the exact 0.75² = 0.5625 from Value.
            Assert.Equal(0.625, square[0.75], 10);
            square.SetInterpolationMode(false);
            Assert.Equal(0.5625, square[0.75], 10);
            Assert.Equal(4, square.Maximum, 10);

            // Serializing keeps the samples but not the formula, so the plain function
            // interpolates to 0.625 again, and 9, beyond XMax 2, gives the last sample, 4.
            CSCRealFunction line = new CSCRealFunction(square.Serialize());
            Assert.Equal(2, line.XMax, 10);
            Assert.Equal(0.625, line[0.75], 10);
            Assert.Equal(4, line[9], 10);

            CSCComplexFunction z = new CSCComplexFunction(line);
            Assert.Equal(0.625, z[0.75].X, 10);
            Assert.Equal(2.25, z.Re().Samples[3], 10);

            CSCRealVectorFunction curve = new CSCRealVectorFunction(0, 1);
            curve.Append(new CSCRealVector(new double[] { 0, 10 }));
            curve.Append(new CSCRealVector(new double[] { 1, 20 }));
            // Halfway between (0, 10) and (1, 20), the curve is (0.5, 15).
            Assert.Equal(15, curve[0.5][1], 10);
            Assert.Equal(new double[] { 10, 20 }, curve.C(1).Samples);

            CSCComplexVectorFunction zcurve = new CSCComplexVectorFunction(0, 1);
            zcurve.Append(new CSCComplexVector(new[] { new CSCComplex(0, 0) }));
            zcurve.Append(new CSCComplexVector(new[] { new CSCComplex(2, 4) }));
            // Halfway between 0 and 2 + 4i is 1 + 2i.
            Assert.Equal(2, zcurve[0.5][0].Y, 10);
            Assert.Equal(4, zcurve.C(0).Im().Samples[1], 10);
            Assert.Equal(0, zcurve.C(3).Samples[1].X, 10);
        }

        [Fact]
        public void ParameterDatabaseReadsGroupsRecordsAndValues()
        {
            // The line starting with # is skipped, and steps comes before any GROUP line, so it is
            // global.
            CSCParameterDB.Initialize("# settings\nsteps = 10\nGROUP = Materials\nRECORD = Steel\ndensity = 7.85\n" +
                "RECORD = Wood\ndensity: 0.6\nflag = true\nbroken line\n");
            // Group, record and key names match regardless of case, and Listing shows them in
            // upper case, as with STEEL.
            Assert.Equal(10, CSCParameterDB.Value("global", "global", "steps").AsInteger());
            Assert.Equal(7.85, CSCParameterDB.Value("MATERIALS", "STEEL", "DENSITY").AsDouble(), 10);
            Assert.Equal(0.6, CSCParameterDB.Value("Materials", "Wood", "density").AsDouble(), 10);
            Assert.True(CSCParameterDB.Value("Materials", "Wood", "flag").AsBoolean());
            // An unknown record gives an entry named VOID instead of failing.
            Assert.Equal("VOID", CSCParameterDB.Value("Materials", "Iron", "density").Name);
            Assert.Equal(2, CSCParameterDB.GetAllRecords("Materials", false).Count);
            // Passing true counts one more record than the two named ones in Materials.
            Assert.Equal(3, CSCParameterDB.GetAllRecords("Materials", true).Count);
            Assert.Contains("STEEL", CSCParameterDB.Listing());
        }
    }
}
