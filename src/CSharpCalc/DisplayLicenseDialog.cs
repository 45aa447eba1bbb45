using System.Drawing;
using System.Windows.Forms;

namespace GraphingCalculator.Forms
{
    /// <summary>
    /// Modal dialog that shows a text read-only in a monospaced, scrollable box.
    /// </summary>
    public class DisplayLicenseDialog : Form
    {
        private TextBox TextDisplay = new TextBox();
        private Button CloseButton = new Button();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="wrap">Wraps long lines at the box's edge instead of scrolling sideways</param>
        public DisplayLicenseDialog(bool wrap)
        {
            TextDisplay.Multiline = true;
            TextDisplay.ReadOnly = true;
            TextDisplay.WordWrap = wrap;
            TextDisplay.ScrollBars = wrap ? ScrollBars.Vertical : ScrollBars.Both;
            TextDisplay.Font = new Font(FontFamily.GenericMonospace, 9);
            TextDisplay.Dock = DockStyle.Fill;

            CloseButton.Text = "Close";
            CloseButton.Dock = DockStyle.Bottom;
            CloseButton.DialogResult = DialogResult.OK;

            Controls.Add(TextDisplay);
            Controls.Add(CloseButton);
            AcceptButton = CloseButton;
            CancelButton = CloseButton;
            ClientSize = new Size(780, 560);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Text = "License";
        }

        /// <summary>
        /// Sets the text to show
        /// </summary>
        /// <param name="text"></param>
        public void SetText(string text)
        {
            TextDisplay.Text = text;
            TextDisplay.Select(0, 0);
        }
    }
}
