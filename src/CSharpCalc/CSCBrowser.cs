/*
 * Shows a read-only, monospaced text log that starts with help text and grows as the user works.
 * Picking a class from the drop-down appends that class's reference text, and File... appends the
 * contents of a chosen file. Clear empties the log. The constructor fills the drop-down from
 * _classlist, prints the startup text and places the window at the top-right of its screen.
 * Closing only hides the form, so one instance keeps its text between showings. Append adds text
 * and a separator and leaves the view at the end, while Display scrolls back to the start of the
 * newly added text.
 */
namespace CSharpCalc {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

public partial class CSCBrowser : Form {

        /// <summary>
        /// The runtime's class names, as the drop-down offers them after its empty first entry.
        /// The code editor highlights the same names.
        /// </summary>
        public static readonly string[] ClassNames = {
            "CSCCartesianCoordinateSystem", "CSCColorMap", "CSCConsole", "CSCDataIO", "CSCDisplay",
            "CSCRender2D", "CSCFunctionPlot", "CSCRealVector", "CSCRealMatrix", "CSCComplex",
            "CSCComplexVector", "CSCComplexMatrix", "CSCRealFunction", "CSCRealVectorFunction",
            "CSCComplexFunction", "CSCComplexVectorFunction", "CSC3DObject", "CSC3DObjectGroup",
            "CSC3DScene", "CSC3DTexture", "CSC3DTextureStyle", "CSC3DFactory"
        };

        /// <summary>
        /// Names offered in the drop-down, in menu order. The empty first entry gives a neutral
        /// selection that OnClear returns to and that OnDisplayDoc ignores.
        /// </summary>
        private List<string> _classlist = new List<string>();

        /// <summary>
        /// Printed only by the constructor, through ShowHelp, so Clear removes it for good.
        /// </summary>
        private string _startuptext =
@"
=================================================================================
The CSharpCalc browser
=================================================================================
This window is used for displaying interesting and helpful information. Use the UI
elements in the top row of the window in order to bring up the desired information.

If you choose to display multiple texts, these texts are printed consecutively.

The class interface documentation shows a complete reflection of all
public methods and accessors of the selected class.

In order to display text files for copying and pasting please use the File..
button in order to select the files you wish to display.

The clear button erases all text from this window.
=================================================================================
Release notes of revision beta 1:
- many internal fixes and improvements mostly threading related

- Improved the text display in the browser.
- Browser fix: text display now has the focus after selecting a class interface or a file.
- Improved and updated the class interface documentation in the browser

- Images shown in the display can now be saved to files with a right mouse click

- Edit, Stop and Restart buttons are now enabled and disabled appropriately in the runtime interface

- Added confirmation logic for File->Open in the case that the current code is unsaved
- Updated confirmation logic of the File->New function

- Added a function plotting class for making fast function plots
- Improved the mechanism for deriving custom functions from CSC function classes
- Added support for plotting parametric curves

- A Programmer's Manual is now available for the version 1.0 revisions of CSharpCalc

";

        /// <summary>
        /// InitializeComponent must run first, because Initialize and ShowHelp fill the combo box
        /// and text box it creates.
        /// </summary>
        public CSCBrowser() {
            InitializeComponent();
            Initialize();
            ShowHelp();
            // Find the screen the window is supposed to be moved to and move it there
            foreach (Screen screen in Screen.AllScreens) {
                if (screen.Bounds.Contains(this.Location)) {
                    this.Location = new System.Drawing.Point(screen.Bounds.Right - this.Width, screen.Bounds.Top);
                    break;
                }
            }
        }
        /// <summary>
        /// Cancelling the close and hiding instead keeps the same instance, with its accumulated
        /// text, ready to be shown again.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e) {
            // We do not want to remove this specific window from memory, thus only hiding it
            this.Hide();
            e.Cancel = true;
        }
        /// <summary>
        /// Fires on every change of selected index, including when OnClear selects the empty entry.
        /// In that case nothing is printed, but focus still moves to the text.
        /// </summary>
        private void OnDisplayDoc(object sender, EventArgs e) {
            if (!String.IsNullOrEmpty(ClassDocumentationList.Text)) {
                ShowClass(ClassDocumentationList.Text);
            }
            HelpDisplay.Focus();
        }
        private void OnFile(object sender, EventArgs e) {
            ShowFile();
            HelpDisplay.Focus();
        }
        /// <summary>
        /// Selecting the empty entry changes the index, so picking the previously shown class again
        /// later fires SelectedIndexChanged once more. The change runs OnDisplayDoc, which prints
        /// nothing for the empty name.
        /// </summary>
        private void OnClear(object sender, EventArgs e) {
            ClassDocumentationList.Text = "";
            Clear();
        }
        private void ShowHelp() {
            HelpDisplay.Clear();
            Append(_startuptext);
        }
        /// <summary>
        /// Maps each listed name to its reference text in CSCClassDoc and adds it with Display.
        /// Only unmatched names reach the else branch, where an empty name is ignored and a name
        /// missing from _classlist gets a warning line.
        /// </summary>
        private void ShowClass(string name) {
            if (name == "CSCCartesianCoordinateSystem") {
                Display(CSCClassDoc.CSCCartesianCoordinateSystem);
            } else if (name == "CSCColorMap") {
                Display(CSCClassDoc.CSCColorMap);
            } else if (name == "CSCConsole") {
                Display(CSCClassDoc.CSCConsole);
            } else if (name == "CSCDataIO") {
                Display(CSCClassDoc.CSCDataIO);
            } else if (name == "CSCDisplay") {
                Display(CSCClassDoc.CSCDisplay);
            } else if (name == "CSCRender2D") {
                Display(CSCClassDoc.CSCRender2D);
            } else if (name == "CSCComplex") {
                Display(CSCClassDoc.CSCComplex);
            } else if (name == "CSCComplexFunction") {
                Display(CSCClassDoc.CSCComplexFunction);
            } else if (name == "CSCComplexMatrix") {
                Display(CSCClassDoc.CSCComplexMatrix);
            } else if (name == "CSCComplexVector") {
                Display(CSCClassDoc.CSCComplexVector);
            } else if (name == "CSCComplexVectorFunction") {
                Display(CSCClassDoc.CSCComplexVectorFunction);
            } else if (name == "CSCRealFunction") {
                Display(CSCClassDoc.CSCRealFunction);
            } else if (name == "CSCRealMatrix") {
                Display(CSCClassDoc.CSCRealMatrix);
            } else if (name == "CSCRealVector") {
                Display(CSCClassDoc.CSCRealVector);
            } else if (name == "CSCRealVectorFunction") {
                Display(CSCClassDoc.CSCRealVectorFunction);
            } else if (name == "CSCFunctionPlot") {
                Display(CSCClassDoc.CSCFunctionPlot);
            } else if (name == "CSC3DObject") {
                Display(CSCClassDoc.CSC3DObject);
            } else if (name == "CSC3DObjectGroup") {
                Display(CSCClassDoc.CSC3DObjectGroup);
            } else if (name == "CSC3DScene") {
                Display(CSCClassDoc.CSC3DScene);
            } else if (name == "CSC3DTexture") {
                Display(CSCClassDoc.CSC3DTexture);
            } else if (name == "CSC3DTextureStyle") {
                Display(CSCClassDoc.CSC3DTextureStyle);
            } else if (name == "CSC3DFactory") {
                Display(CSCClassDoc.CSC3DFactory);
            } else {
                if (String.IsNullOrEmpty(name)) {
                    return;
                }
                if (!_classlist.Contains(name)) {
                    Append(name + " is not a valid CSharpCalc type or runtime class");
                }
            }
        }
        private void Clear() {
            HelpDisplay.Clear();
        }
        /// <summary>
        /// Adds the chosen file under a header with its file name. Cancelling the dialog leaves the
        /// log untouched.
        /// </summary>
        private void ShowFile() {
            using (OpenFileDialog dialog = new OpenFileDialog()) {
                dialog.Filter = Settings.DefaultFileFilter;
                dialog.InitialDirectory = CSCWorkspaceManager.CodeFolder;
                if (dialog.ShowDialog() == DialogResult.OK) {
                    string text = "Content of file: " + System.IO.Path.GetFileName(dialog.FileName) + "\r\n===========================================================================\r\n\r\n" + System.IO.File.ReadAllText(dialog.FileName);
                    Display(text);
                }
            }
        }
        /// <summary>
        /// Leaves a separator after every appended block, so later output starts visibly apart.
        /// </summary>
        private void Append(string text) {
            HelpDisplay.AppendText("\r\n");
            HelpDisplay.AppendText(text);
            HelpDisplay.AppendText("\r\n");
            HelpDisplay.AppendText("=================================================================================");
        }
        /// <summary>
        /// AppendText leaves the caret at the end, so reading SelectionStart after the leading
        /// newline gives the offset where the new text begins. Restoring that offset and scrolling
        /// to the caret shows the top of a long text rather than its last line.
        /// </summary>
        private void Display(string text) {
            HelpDisplay.AppendText("\r\n");
            int pos = HelpDisplay.SelectionStart;
            HelpDisplay.AppendText(text);
            HelpDisplay.SelectionStart = pos;
            HelpDisplay.ScrollToCaret();
        }
        /// <summary>
        /// Copies _classlist into the drop-down in the same order. It runs once from the
        /// constructor; another call would duplicate every entry.
        /// </summary>
        private void Initialize() {
            _classlist.Add("");
            _classlist.AddRange(ClassNames);
            foreach (string item in _classlist) {
                ClassDocumentationList.Items.Add(item);
            }
        }
    }
}
