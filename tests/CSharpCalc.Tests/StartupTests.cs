/*
 * Tests two WinForms pieces on their own: the code editor control and the splash screen. The
 * assembly attribute runs tests one at a time, because the runtime tests share static display,
 * color map, parameter and GUI state.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CSharpCalc;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CSharpCalc.Tests
{
    public class StartupTests
    {
        [Fact]
        public void EditorControlReturnsItsTextAndReportsEdits()
        {
            CSharpCodeEditorControl editor = new CSharpCodeEditorControl();
            editor.SetText("int a = 1;\nstring s = \"x\";");
            // SetText accepts \n line breaks, and GetText returns them as \r\n.
            Assert.Equal("int a = 1;\r\nstring s = \"x\";", editor.GetText(true).Trim());

            int updates = 0;
            editor.CodeRepository.TextUpdateDelegate = () => updates++;
            editor.InsertText("// c\r\n");
            Assert.True(updates > 0);
            Assert.Equal("// c\r\nint a = 1;\r\nstring s = \"x\";", editor.GetText(true).Trim());
        }

        [Fact]
        public void SplashScreenClosesOnSigHide()
        {
            CSCSplashScreen.Display(10, false);
            // The window may not be open right after Display returns, so the test polls up to 100
            // times, 50 ms apart.
            for (int i = 0; i < 100 && !Application.OpenForms.OfType<CSCSplashScreen>().Any(); i++)
                Thread.Sleep(50);
            Assert.Single(Application.OpenForms.OfType<CSCSplashScreen>());
            CSCSplashScreen.SigHide();
            Assert.Empty(Application.OpenForms.OfType<CSCSplashScreen>());

            //Hidden before its window is up
            CSCSplashScreen.Display(10, false);
            CSCSplashScreen.SigHide();
            Assert.Empty(Application.OpenForms.OfType<CSCSplashScreen>());
        }
    }
}
