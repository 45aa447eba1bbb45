/*
 * Drives the editor's main form. One split view switches between editing code and running it, and
 * the menu and toolbar commands go to the code editor control and to static helpers for compiling,
 * running, workspace folders and settings. Every edit sets Settings.Unsaved through the
 * text-update delegate, and New, Open and closing the form check that flag before discarding code.
 * Compile and Run both pass the editor text to CSCCalculatorStub.SetCode before Compile, then show
 * its Results in the message list. Going back to editing always stops and clears the calculator,
 * display and console, while a timer polls the calculator to enable or disable the Edit, Stop and
 * Start buttons.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GraphingCalculator.Classes;
using System.Linq;
using System.Drawing.Imaging;
using GraphingCalculator.Forms;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace CSharpCalc
{
    /// <summary>
    /// Class MainWindow
    /// </summary>
    public partial class MainWindow : Form 
    {
        #region members

        /// <summary>
        /// Dependent windows
        /// </summary>
        private CSCBrowser _browser = new CSCBrowser();

        #endregion

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public MainWindow()
        {
            //Initialize the GUI component
            InitializeComponent();

            //Initialized the application
            InitializeApplication();

            //Initialize the workspace manager
            CSCWorkspaceManager.Initialize();

            //Update labels
            DataDirectoryLabel.Text = CSCWorkspaceManager.DataDirectoryLabel;
            // Both labels are read only after CSCWorkspaceManager.Initialize above. The same two
            // assignments are repeated wherever the workspace location changes.
            WorkspaceLabel.Text = CSCWorkspaceManager.WorkspaceLabel;

            //Initialize the console
            CSCRuntime.CSCConsole.Initialize(MessageConsole);

            //Initialize the display
            CSCRuntime.CSCDisplay.Initialize(MainCanvas);

            //Initialize text event handler
            CodeTextBox.CodeRepository.TextUpdateDelegate = OnTextUpdate;

            //Set caption
            SetCaption(false);
        }

        #endregion

        #region methods

        /// <summary>
        /// Initialized the application
        /// </summary>
        private void InitializeApplication()
        {
            //Go to the editor view
            OnEdit(null, null);
        }

        #endregion

        #region events

        /// <summary>
        /// On new Project
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnNew(object sender, EventArgs e)
        {
            // Prompts only when there are unsaved edits. Any answer other than Yes leaves the
            // current code and path untouched.
            if (Settings.Unsaved && MessageBox.Show("Discard current code?", Settings.DefaultCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Clearing the text and the path means the next Save falls through to the Save As
            // dialog.
            CodeTextBox.SetText("");
            Settings.CurrentPath = "";
            // Set after SetText, so an unsaved mark raised by the text change through OnTextUpdate
            // does not survive. SetCaption(false) below writes the same flag again and refreshes
            // the title.
            Settings.Unsaved = false;
            SetCaption(false);
        }

        /// <summary>
        /// On Open Project
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnOpen(object sender, EventArgs e)
        {
            if (Settings.Unsaved && MessageBox.Show("Discard current code?", Settings.DefaultCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Filter = Settings.DefaultFileFilter;
            // Browsing starts in the workspace code folder, the same folder Save As uses.
            dlg.InitialDirectory = CSCWorkspaceManager.CodeFolder;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Settings.CurrentPath = dlg.FileName;
                CodeTextBox.SetText(File.ReadAllText(Settings.CurrentPath));
                // Called after SetText, so a freshly loaded file shows in the caption as saved
                // even if loading raised a text update.
                SetCaption(false);
            }
        }

        /// <summary>
        /// On Save Project
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnSave(object sender, EventArgs e)
        {
            // A path that was never set, as after New, or whose file no longer exists on disk goes
            // through Save As, so SaveCodeToFile always writes to a path the user picked.
            if (string.IsNullOrEmpty(Settings.CurrentPath) || !File.Exists(Settings.CurrentPath))
            {
                //Show SaveAs dialog
                OnSaveAs(sender, e); return;
            }

            //Save to file
            SaveCodeToFile();
        }

        /// <summary>
        /// On Save Project as
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnSaveAs(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();

            // Uses the default code filter. CheckPathExists and ValidateNames make the dialog
            // reject missing folders and invalid file names before OK.
            dlg.Filter = Settings.DefaultFileFilter;
            dlg.CheckPathExists = true;
            dlg.SupportMultiDottedExtensions = true;
            // AddExtension appends the filter's default extension when the user types a bare name.
            dlg.AddExtension = true;
            // OverwritePrompt makes the dialog ask before an existing file is replaced.
            dlg.OverwritePrompt = true;
            dlg.ValidateNames = true;
            dlg.InitialDirectory = CSCWorkspaceManager.CodeFolder;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // CurrentPath changes only on OK. Cancelling keeps the previous target and the
                // unsaved state.
                Settings.CurrentPath = dlg.FileName;

                //Save to file
                SaveCodeToFile();
            }
        }

        /// <summary>
        /// Save display as..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnSaveDisplayAs(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();

            dlg.Filter = Settings.PNGFileFilter;
            dlg.CheckPathExists = true;
            dlg.SupportMultiDottedExtensions = true;
            dlg.AddExtension = true;
            dlg.OverwritePrompt = true;
            dlg.ValidateNames = true;
            // Images default to the data directory rather than the code folder, and the editor's
            // CurrentPath is not touched by this handler.
            dlg.InitialDirectory = CSCWorkspaceManager.DataDirectory;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string path = dlg.FileName;

                // A failed first save is retried once after a 100 ms pause. Only a second failure
                // reaches the user as an error box.
                try
                {
                    CSCRuntime.CSCDisplay.Surface.Save(path, ImageFormat.Png);
                }
                catch (Exception)
                {
                    //Issue with GDI+, wait a bit and try again
                    Thread.Sleep(100);

                    try
                    {
                        CSCRuntime.CSCDisplay.Surface.Save(path, ImageFormat.Png);
                    }
                    catch (Exception)
                    {
                        //Error
                        MessageBox.Show(Settings.CannotSaveDisplay, Settings.DefaultCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// On Save Project as code
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnExportClasses(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();

            dlg.Filter = Settings.DefaultFileFilter;
            dlg.CheckPathExists = true;
            dlg.SupportMultiDottedExtensions = true;
            dlg.AddExtension = true;
            dlg.OverwritePrompt = true;
            dlg.ValidateNames = true;
            // Exports start in the workspace inline folder rather than the code folder.
            dlg.InitialDirectory = CSCWorkspaceManager.InlineFolder;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // CurrentPath still names the script, so a later plain Save writes the editor
                // text there, not over the export.
                //Save to file
                SaveClassCodeToFile(dlg.FileName);
            }
        }

        /// <summary>
        /// On Go to CSharpCalc website
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnGoToWebsite(object sender, EventArgs e)
        {
            // A false return from OpenBrowser is the only failure this handler reacts to.
            if (!Settings.OpenBrowser(Settings.DefaultURL))
            {
                MessageBox.Show("Connection to the CSharpCalc web site could not be established. Please check your internet connection!", "CSharpCalc", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// On Display License dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnLicense(object sender, EventArgs e)
        {
            // The license dialog is shown modally and takes its text from CSCLicense.Text.
            DisplayLicenseDialog dlg = new DisplayLicenseDialog(false);

            //Set license text
            dlg.SetText(CSCLicense.Text);

            //Show dialog
            dlg.ShowDialog();
        }


        /// <summary>
        /// On Quit application
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnQuit(object sender, EventArgs e)
        {
            //Close the application
            Application.Exit();
        }

        /// <summary>
        /// On Undo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnUndo(object sender, System.EventArgs e)
        {
            CodeTextBox.UndoStep();
        }

        /// <summary>
        /// On Redo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnRedo(object sender, System.EventArgs e)
        {
            CodeTextBox.RedoStep();
        }

        /// <summary>
        /// On Cut
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnCut(object sender, System.EventArgs e)
        {
            // The selection is captured before it is deleted, because reading it afterwards would
            // return nothing.
            string txt = CodeTextBox.GetSelectedText();
            CodeTextBox.DelSelectedText();

            // Clipboard.SetText throws on a null or empty string, so an empty selection leaves the
            // clipboard as it was.
            if (!string.IsNullOrEmpty(txt))
            {
                Clipboard.SetText(txt);
            }
        }

        /// <summary>
        /// On Copy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnCopy(object sender, System.EventArgs e)
        {
            string txt = CodeTextBox.GetSelectedText();

            // Same guard as in OnCut: an empty selection never reaches Clipboard.SetText.
            if (!string.IsNullOrEmpty(txt))
            {
                Clipboard.SetText(txt);
            }
        }

        /// <summary>
        /// On Paste
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnPaste(object sender, System.EventArgs e)
        {
            // Clipboard.GetText returns an empty string when the clipboard holds no text, and the
            // next line turns that case into a no-op.
            string txt = Clipboard.GetText();

            if (string.IsNullOrEmpty(txt)) return;

            CodeTextBox.InsertText(txt);
        }

        /// <summary>
        /// On Delete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnDelete(object sender, System.EventArgs e)
        {
            CodeTextBox.Delete();
        }

        /// <summary>
        /// On Select All
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnSelectAll(object sender, System.EventArgs e)
        {
            CodeTextBox.SelectAllText();
        }

        /// <summary>
        /// Copy visible text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnCopyVisible(object sender, System.EventArgs e)
        {
            // Copies the text the editor currently shows rather than the selection, with the same
            // guard against an empty result.
            string txt = CodeTextBox.GetVisibleText();

            if (!string.IsNullOrEmpty(txt))
            {
                Clipboard.SetText(txt);
            }
        }

        /// <summary>
        /// On Compile 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnCompile(object sender, System.EventArgs e)
        {
            //Set the code via the stub
            if (!CSCCalculatorStub.SetCode(CodeTextBox.GetText(true)))
            {
                //Inline file error found
                SetCompilerError("Inline file not found:", CSCCodeSegmentation.InlinePath);
            }
            else
            {
                //Compile
                CSCCalculatorStub.Compile();
                // The list is refreshed only after a real compile; on the inline-file branch
                // SetCompilerError has already filled it. Both branches end by showing the editor
                // and message panes together, so the result is visible even if the messages pane
                // was collapsed.
                UpdateCompilerMessageView();
            }

            //On Editor view
            OnEditorView3(null, null);
        }

        /// <summary>
        /// On Stop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnStop(object sender, System.EventArgs e)
        {
            // Stop and Start act on the calculator directly. The timer enables and disables their
            // buttons through SetRestartStatus.
            CSCCalculatorStub.Stop();
        }

        /// <summary>
        /// On Start
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnStart(object sender, System.EventArgs e)
        {
            // Runs without calling SetCode or Compile, so editor changes made since the last Run
            // or Compile are not picked up here.
            CSCCalculatorStub.Run();
        }

        /// <summary>
        /// Show The CSCBrowser
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnShowBrowser(object sender, System.EventArgs e)
        {
            //Show
            if (!_browser.Visible) _browser.Show();

            //Bring to front
            _browser.BringToFront();
        }

        /// <summary>
        /// Editor view mode 1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnEditorView1(object sender, System.EventArgs e)
        {
            // A SplitContainer keeps at most one panel collapsed. Here Panel1, the code editor,
            // shows alone and the compiler messages are hidden.
            EditorSplitContainer.Panel1Collapsed = false;
            EditorSplitContainer.Panel2Collapsed = true;
        }

        /// <summary>
        /// Editor view mode 2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnEditorView2(object sender, System.EventArgs e)
        {
            // Messages pane alone, with the editor collapsed.
            EditorSplitContainer.Panel1Collapsed = true;
            EditorSplitContainer.Panel2Collapsed = false;
        }

        /// <summary>
        /// Editor view mode 3
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnEditorView3(object sender, System.EventArgs e)
        {
            // Editor and messages both visible. OnCompile switches to this layout after every
            // compile.
            EditorSplitContainer.Panel1Collapsed = false;
            EditorSplitContainer.Panel2Collapsed = false;
        }

        /// <summary>
        /// Display view mode 1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnDisplayView1(object sender, System.EventArgs e)
        {
            // Drawing canvas alone, with the console hidden.
            DisplaySplitContainer.Panel1Collapsed = false;
            DisplaySplitContainer.Panel2Collapsed = true;
        }

        /// <summary>
        /// Display view mode 2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnDisplayView2(object sender, System.EventArgs e)
        {
            // Console alone, with the canvas hidden.
            DisplaySplitContainer.Panel1Collapsed = true;
            DisplaySplitContainer.Panel2Collapsed = false;
        }

        /// <summary>
        /// Display view mode 3
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnDisplayView3(object sender, System.EventArgs e)
        {
            // Canvas above console, both visible.
            DisplaySplitContainer.Panel1Collapsed = false;
            DisplaySplitContainer.Panel2Collapsed = false;
        }

        /// <summary>
        /// On Edit script mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnEdit(object sender, System.EventArgs e)
        {
            // Panel1 holds the editor table and Panel2 the display table, so this shows only the
            // editing side. InitializeApplication calls this handler at startup, so it is also the
            // initial layout.
            MainSplitContainer.Panel1Collapsed = false;
            MainSplitContainer.Panel2Collapsed = true;

            //Stop and clear the calculator
            CSCCalculatorStub.Stop();
            // Stop is called before Clear, so Clear never runs against a calculator that is still
            // running.
            CSCCalculatorStub.Clear();

            //Clear the display
            CSCRuntime.CSCDisplay.Clear();
            // Present follows Clear so the blanked surface is pushed out, leaving an empty display
            // for the next run.
            CSCRuntime.CSCDisplay.Present();

            //Clear the console
            CSCRuntime.CSCConsole.Clear();
        }

        /// <summary>
        /// On Run script mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnRun(object sender, System.EventArgs e)
        {
            //Set the code via the stub
            if (!CSCCalculatorStub.SetCode(CodeTextBox.GetText(true)))
            {
                //Inline file error found
                SetCompilerError("Inline file not found:", CSCCodeSegmentation.InlinePath); return;
            }

            //Compile first, display warning if any
            bool compiled = CSCCalculatorStub.Compile();
            // The message view is refreshed whether or not compilation succeeded, so failures are
            // listed while the editor stays in view.
            UpdateCompilerMessageView();
            // A failed compile returns here, before the layout switch, leaving the user in the
            // editor with the errors listed.
            if (!compiled) return;

            //Show display
            MainSplitContainer.Panel1Collapsed = true;
            // Switches to the run layout: the editor side is collapsed and the display and console
            // side is shown.
            MainSplitContainer.Panel2Collapsed = false;

            //Run
            CSCCalculatorStub.Run();
        }

        /// <summary>
        /// On Collapse lines
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnCollapseAll(object sender, System.EventArgs e)
        {
            CodeTextBox.CollapseAll(1);
        }

        /// <summary>
        /// On Insert template
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnInsertTemplate(object sender, System.EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Filter = Settings.CSCFileFilter;
            // Templates come from the workspace template folder and use the CSC file filter rather
            // than the default code filter.
            dlg.InitialDirectory = CSCWorkspaceManager.TemplateFolder;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The file's text is inserted into the current code rather than replacing it.
                // The text update raised by the insertion marks the code unsaved.
                CodeTextBox.InsertText(File.ReadAllText(dlg.FileName));
            }
        }

        /// <summary>
        /// On Open Data Directory
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnOpenDataDirectory(object sender, System.EventArgs e)
        {
            try
            {
                // UseShellExecute with the open verb hands the folder path to the shell, which
                // shows it in the file manager. A missing folder or a shell failure throws and is
                // reported below.
                System.Diagnostics.Process.Start(
                    new ProcessStartInfo()
                    {
                        FileName = CSCWorkspaceManager.DataDirectory,
                        UseShellExecute = true,
                        Verb = "open"
                    });
            }
            catch (Exception)
            {
                MessageBox.Show("The directory: " + CSCWorkspaceManager.DataDirectory + " could not be opened!", Settings.DefaultCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// On Open Workspace Directory
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnOpenWorkspaceDirectory(object sender, System.EventArgs e)
        {
            try
            {
                // Same shell launch as OnOpenDataDirectory, aimed at the workspace folder.
                System.Diagnostics.Process.Start(
                    new ProcessStartInfo()
                    {
                        FileName = CSCWorkspaceManager.WorkspaceFolder,
                        UseShellExecute = true,
                        Verb = "open"
                    });
            }
            catch (Exception)
            {
                MessageBox.Show("The directory: " + CSCWorkspaceManager.WorkspaceFolder + " could not be opened!", Settings.DefaultCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// On SetCommon Data Folder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnSetDataDirectory(object sender, System.EventArgs e)
        {
            // A cancelled folder dialog leaves the data directory and the saved configuration
            // unchanged.
            if (WorkspaceBrowserDialog.ShowDialog() != DialogResult.OK)
                return;

            // The new directory is applied, then shown, then saved. SaveConfiguration runs last,
            // so what is written matches the label.
            CSCWorkspaceManager.DataDirectory = WorkspaceBrowserDialog.SelectedPath;

            //Update label
            DataDirectoryLabel.Text = CSCWorkspaceManager.DataDirectoryLabel;

            //Save the configuration
            CSCWorkspaceManager.SaveConfiguration();
        }

        /// <summary>
        /// On Activate User Profile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnActivateUserProfile(object sender, System.EventArgs e)
        {
            // Switching the workspace location changes both labels, so both are refreshed
            // afterwards.
            CSCWorkspaceManager.ActivateUserProfile();

            //Update labels
            DataDirectoryLabel.Text = CSCWorkspaceManager.DataDirectoryLabel;
            WorkspaceLabel.Text = CSCWorkspaceManager.WorkspaceLabel;
        }

        /// <summary>
        /// On Activate Local folder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnActivateLocalFolder(object sender, System.EventArgs e)
        {
            // Same label refresh as OnActivateUserProfile, after switching to the local folder.
            CSCWorkspaceManager.ActivateLocalFolder();

            //Update labels
            DataDirectoryLabel.Text = CSCWorkspaceManager.DataDirectoryLabel;
            WorkspaceLabel.Text = CSCWorkspaceManager.WorkspaceLabel;
        }

        /// <summary>
        /// On Shown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnShown(object sender, EventArgs e)
        {
            // Runs on Shown because keyboard focus cannot be placed on a control before its form
            // is visible.
            CodeTextBox.Select();
            CodeTextBox.FocusEditor();
        }

        /// <summary>
        /// OnClosing form event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnClosing(object sender, FormClosingEventArgs e)
        {
            // Saved code closes without asking. Application.Exit in OnQuit also raises this event,
            // so Quit goes through the same prompt, and answering No cancels it.
            if (!Settings.Unsaved) return;

            //Prompt to save
            if (MessageBox.Show("The current code is unsaved. Do you wish to exit without saving?", Settings.DefaultCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                //Cancel close event
                e.Cancel = true;
            }
        }

        /// <summary>
        /// OnGUIUpdateTimerTick event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnGUIUpdateTimerTick(object sender, EventArgs e)
        {
            //Calculator running?
            if (CSCCalculatorStub.Running)
            {
                //Set restart status
                SetRestartStatus(false);
                return;
            }

            //Set resume status
            SetRestartStatus(true);
        }

        #endregion

        #region methods

        /// <summary>
        /// Sets the "Restart Status"
        /// </summary>
        /// <param name="status"></param>
        private void SetRestartStatus(bool status)
        {
            // True is the idle state, with Edit and Start enabled and Stop disabled. False is the
            // running state, where only Stop is enabled. OnGUIUpdateTimerTick calls this on every
            // tick of GUIUpdateTimer, whose Interval is left at the Windows Forms default of 100
            // ms.
            EditButton.Enabled = status;
            StopButton.Enabled = !status;
            StartButton.Enabled = status;
        }

        /// <summary>
        /// Sets a compiler error
        /// </summary>
        /// <param name="message"></param>
        /// <param name="location"></param>
        private void SetCompilerError(string message, string location)
        {
            // Replaces the whole list with one error row whose Description cell holds the message,
            // two spaces and the location, e.g. "Inline file not found:  " followed by the path;
            // the other cells stay blank. BeginUpdate and EndUpdate hold off repainting until the
            // row is in.
            CompilerMessageView.BeginUpdate();

            //Clear messages
            CompilerMessageView.Items.Clear();

            //Set error icon
            int icon = (int)CSCErrorIcon.Error;            

            //CSCError
            CompilerMessageView.Items.Add(new ListViewItem(
                new string[] {"", "", message + "  " + location , "", "" }, 
                icon));


            CompilerMessageView.EndUpdate();
        }

        /// <summary>
        /// Update the compiler message listview
        /// </summary>
        private void UpdateCompilerMessageView()
        {
            // Rebuilds the list from CSCCalculatorStub.Results. When Results is null, the list is
            // left empty.
            CompilerMessageView.BeginUpdate();

            //Clear Messages
            CompilerMessageView.Items.Clear();

            //Set message icon
            int icon = (int)CSCErrorIcon.Message;

            //We have a valid list
            if (CSCCalculatorStub.Results != null)
            {
                //No errors
                if (!CSCCalculatorStub.Results.Errors.HasErrors)
                {
                    // HasErrors counts only entries that are not warnings, so a result with
                    // warnings alone also lands here and shows just this success row.
                    CompilerMessageView.Items.Add(new ListViewItem(
                        new string[] { "", "", Settings.CompilationSuccessful, "", "" }, 
                        icon));
                }
                else
                {
                    //Go through all errors

                    //Current error
                    CSCError error;
                    // Each entry yields one row whose five cells follow the column headers: icon,
                    // error code, text, line and column.
                    foreach (CompilerError item in CSCCalculatorStub.Results.Errors)
                    {
                        //Create a CSCError object for convenience
                        error = new CSCError(item);
                        // The icon tests run in order and the last match wins, so a message
                        // overrides a warning, which overrides the default error icon. The enum
                        // value is used directly as an index into ErrorImageList.
                        icon = (int)CSCErrorIcon.Error;
                        if (error.IsWarning) icon = (int)CSCErrorIcon.Warning;
                        if (error.IsMessage) icon = (int)CSCErrorIcon.Message;

                        //CSCError
                        CompilerMessageView.Items.Add(new ListViewItem(
                            new string[] {"", error.ErrorNo, error.ErrorText, error.LineStr, error.ColumnStr }, 
                            icon));
                    }
                }                
            }

            CompilerMessageView.EndUpdate();
        }

        /// <summary>
        /// Set caption
        /// </summary>
        /// <param name="unsaved"></param>
        private void SetCaption(bool unsaved)
        {
            //Unsaved flag
            Settings.Unsaved = unsaved;

            // Settings.Unsaved is the flag that OnNew, OnOpen and OnClosing test. The title is
            // rebuilt from MainCaption and CurrentFile on every call.
            this.Text = Settings.MainCaption() + Settings.CurrentFile;
        }

        /// <summary>
        /// On Code Text Update
        /// </summary>
        private void OnTextUpdate()
        {
            // Installed as CodeRepository.TextUpdateDelegate in the constructor, so every text
            // change marks the code as unsaved.
            SetCaption(true);
        }

        #endregion

        #region IO

        /// <summary>
        /// Save code to the current file
        /// </summary>
        private void SaveCodeToFile()
        {
            // Leading and trailing whitespace is trimmed before writing, so the file can differ
            // from the editor text at its ends. SetCaption(false) sits inside the try, so after
            // any write failure the code stays marked unsaved and only a generic error box is
            // shown.
            try
            {
                //Write the code to the current file
                File.WriteAllText(Settings.CurrentPath, CodeTextBox.GetText(true).Trim());

                //Change the caption
                SetCaption(false);
            }
            catch (Exception)
            {
                MessageBox.Show("An error occurred!", Settings.DefaultCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Save code to a file in a class based format
        /// </summary>
        /// <param name="path"></param>
        private void SaveClassCodeToFile(string path)
        {
            // The segmenter gets the editor text first, and GetClassCode then builds the export
            // from it. Unlike SaveCodeToFile, this neither trims the text nor touches the unsaved
            // flag or the caption.
            try
            {
                //Initialize segmenter
                CSCCodeSegmentation.SetCode(CodeTextBox.GetText(true));

                //Write the source to the specified file
                File.WriteAllText(path, CSCCodeSegmentation.GetClassCode());
            }
            catch (Exception)
            {
                MessageBox.Show("An error occurred!", Settings.DefaultCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
