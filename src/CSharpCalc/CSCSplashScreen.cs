using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace CSharpCalc
{
    /// <summary>
    /// Start-up splash screen. It runs its own window on its own thread and closes once SigHide
    /// has been called, also when the call comes before the window is up.
    /// </summary>
    public class CSCSplashScreen : Form
    {
        private static Thread _thread;
        private static volatile bool _hide;

        private CSCSplashScreen(int interval, bool topmost)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = topmost;
            BackColor = Color.White;
            ClientSize = new Size(760, 60);

            Label version = new Label();
            version.Text = Settings.SplashScreenVersionLabel;
            version.Font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold);
            version.TextAlign = ContentAlignment.MiddleCenter;
            version.Dock = DockStyle.Top;
            version.Height = 60;

            //The beta warning is shown only when it is defined
            if (!string.IsNullOrEmpty(CSCLicense.Beta))
            {
                Label beta = new Label();
                beta.Text = CSCLicense.Beta;
                beta.Font = new Font(FontFamily.GenericMonospace, 8);
                beta.Dock = DockStyle.Fill;
                Controls.Add(beta);
                ClientSize = new Size(760, 260);
            }
            Controls.Add(version);

            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = interval;
            timer.Tick += delegate { if (_hide) Close(); };
            timer.Start();
        }

        /// <summary>
        /// Shows the splash screen on a thread of its own
        /// </summary>
        /// <param name="interval">Milliseconds between two checks for the hide signal</param>
        /// <param name="topmost">Keeps the splash screen above all other windows</param>
        public static void Display(int interval, bool topmost)
        {
            if (_thread != null) return;

            _hide = false;
            _thread = new Thread(() => Application.Run(new CSCSplashScreen(interval, topmost)));
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.IsBackground = true;
            _thread.Start();
        }

        /// <summary>
        /// Signals the splash screen to close and waits until it is gone
        /// </summary>
        public static void SigHide()
        {
            _hide = true;
            if (_thread == null) return;

            _thread.Join();
            _thread = null;
        }
    }
}
