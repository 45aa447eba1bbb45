using System.Drawing;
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
            CSCDisplay.SetSurfaceSize(200, 200);
            CSCDisplay.SetPhysicalSize(-1, -1, 1, 1);
            CSCDisplay.Clear();
        }

        private static bool IsWhite(int x, int y)
        {
            return CSCDisplay.Surface.GetPixel(x, y).ToArgb() == Color.White.ToArgb();
        }

        [Fact]
        public void ComplexMatrixProductNeedsOnlyMatchingInnerSizes()
        {
            CSCComplexMatrix a = new CSCComplexMatrix(3, 2);
            CSCComplexMatrix b = new CSCComplexMatrix(1, 3);
            for (int i = 0; i < 3; i++)
            {
                a[0, i] = new CSCComplex(i + 1);
                a[1, i] = new CSCComplex(0, 1);
                b[i, 0] = new CSCComplex(1);
            }

            CSCComplexMatrix p = a * b;
            Assert.Equal(1, p.Width);
            Assert.Equal(2, p.Height);
            Assert.Equal(6, p[0, 0].X);
            Assert.Equal(3, p[1, 0].Y);
            Assert.Null(a * a);
        }

        [Fact]
        public void ComplexFunctionFromARealFunctionWithoutSamples()
        {
            Assert.Empty(new CSCComplexFunction(new CSCRealFunction(0, 1)).Samples);
            Assert.Equal(3, new CSCComplexFunction(new CSCRealFunction(0, 1, new double[] { 1, 2, 3 })).Samples.Count);
        }

        [Fact]
        public void ParameterKeywordsMayBeSurroundedBySpaces()
        {
            CSCParameterDB.Initialize("GROUP = G3\nK = 5\n  RECORD=R\nL : 6\n");
            Assert.Equal(5, CSCParameterDB.Value("G3", "GLOBAL", "K").AsInteger());
            Assert.Equal(6, CSCParameterDB.Value("G3", "R", "L").AsInteger());
            Assert.Equal("VOID", CSCParameterDB.Value("GLOBAL", "GLOBAL", "GROUP").Name);
        }

        [Fact]
        public void CirclesHaveTheGivenRadius()
        {
            Surface200();
            CSCDisplay.BeginRendering();
            CSCRender2D.DrawCircle(0, 0, 0.5);
            CSCDisplay.EndRendering();
            Assert.False(IsWhite(50, 100));
            Assert.False(IsWhite(149, 100));
            Assert.True(IsWhite(75, 100));
            Assert.True(IsWhite(40, 100));

            Surface200();
            CSCDisplay.BeginRendering();
            CSCRender2D.FillCircle(0, 0, 0.5);
            CSCDisplay.EndRendering();
            Assert.False(IsWhite(60, 100));
            Assert.True(IsWhite(40, 100));
        }

        [Fact]
        public void PixelRowsMapBackToTheYTheyShow()
        {
            Surface200();
            Assert.Equal(50, CSCDisplay.ToPixel(0, 0.5).Y);
            Assert.Equal(0.5, CSCDisplay.YFromPixel(50), 6);
            Assert.Equal(1, CSCDisplay.YFromPixel(0), 6);
            Assert.Equal(-0.5, CSCDisplay.XFromPixel(50), 6);
        }

        [Fact]
        public void SeamlessColorMapEndsOnTheSameColor()
        {
            CSCColorMap.Initialize();
            CSCColorMap.SetTo(CSCColorMapType.Gray);
            Color first = CSCColorMap.GetColor(0);
            Color before254 = CSCColorMap.GetColor(254);
            CSCColorMap.MakeSeamless();
            Assert.Equal(first, CSCColorMap.GetColor(255));
            Assert.Equal(before254, CSCColorMap.GetColor(127));
            Assert.Equal(before254, CSCColorMap.GetColor(128));
        }
    }
}
