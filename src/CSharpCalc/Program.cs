/*
 * Turns on visual styles and GDI text drawing, then runs the main window's message loop until that
 * window closes.
 */
using System;
using System.Windows.Forms;

namespace CSharpCalc
{
    /// <summary>
    /// Entry point of the application
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
        }
    }
}
