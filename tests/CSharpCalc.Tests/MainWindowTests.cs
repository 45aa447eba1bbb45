/*
 * Drives the shared main window from Gui through its menu items and buttons, answering any modal
 * dialog a command opens. The tests then check the files, captions, panes and lists each command
 * leaves, and the static state in Settings, CSCWorkspaceManager and CSCCalculatorStub. Most tests
 * set the editor text and clear Settings.Unsaved first, so no question about unsaved code comes
 * up. File tests create their folder and remove any earlier file of the same name. The start test
 * builds a window of its own and disposes it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CSCRuntime;
using GraphingCalculator.Classes;
using Xunit;

namespace CSharpCalc.Tests
{
    public class MainWindowTests
    {
        private static string Text
        {
            // The full text, folded parts included, with leading and trailing line breaks removed.
            get { return Gui.Editor.GetText(true).Trim('\r', '\n'); }
        }

        /// <summary>
        /// Gives the editor a text and marks it saved, so that no question about unsaved code comes up.
        /// </summary>
        private static void SetSavedText(string text)
        {
            Gui.Editor.SetText(text);
            // SetText marks the code as unsaved, as the New test shows, so the flag is cleared
            // afterwards.
            Settings.Unsaved = false;
        }

        private static string NewFile(string folder, string name)
        {
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            // Removes a file left from an earlier run, so the command under test has to write it
            // again.
            File.Delete(path);
            return path;
        }

        [Fact]
        public void StartMakesTheWorkspaceAndOpensInTheEditView()
        {
            //RunTests keeps HOME ("My Documents") and the local folder inside the output folder
            string workspace = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CSharpCalc Workspace");
            // The workspace must lie inside the test folder, since both candidate folders are
            // deleted next.
            Assert.StartsWith(Path.GetFullPath("."), workspace);
            foreach (string folder in new[] { workspace, Path.GetFullPath("CSharpCalc Workspace") })
                if (Directory.Exists(folder)) Directory.Delete(folder, true);

            // Building the window creates the workspace with its Inline, Code and Template folders
            // and the configuration file, picks the user profile, and opens the edit view with the
            // display pane collapsed.
            using (MainWindow window = new MainWindow())
            {
                Assert.False(CSCWorkspaceManager.LocalMode);
                Assert.Equal(workspace, CSCWorkspaceManager.WorkspaceFolder);
                foreach (string folder in new[] { CSCWorkspaceManager.InlineFolder, CSCWorkspaceManager.CodeFolder, CSCWorkspaceManager.TemplateFolder })
                    Assert.True(Directory.Exists(folder), folder);
                Assert.True(File.Exists(Path.Combine(CSCWorkspaceManager.EtcFolder, "csharpcalc.conf")));

                Assert.False(Gui.Field<SplitContainer>(window, "MainSplitContainer").Panel1Collapsed);
                Assert.True(Gui.Field<SplitContainer>(window, "MainSplitContainer").Panel2Collapsed);
                Assert.Equal("My Documents", Gui.Field<ToolStripStatusLabel>(window, "WorkspaceLabel").Text);
                Assert.StartsWith(Settings.DefaultCaption, window.Text);
            }
        }

        [Fact]
        public void NewClearsCodeAndPathOnceUnsavedCodeMayGo()
        {
            // SetText alone makes the code unsaved, so New must ask before dropping it.
            Gui.Editor.SetText("int a = 1;");
            Settings.CurrentPath = "old.csc";
            Assert.True(Settings.Unsaved);

            // Answering No keeps the code; Yes clears the code and the path, and the caption loses
            // its file name.
            Gui.Click("NewMenuItem", question => Gui.Press(question, "No"));
            Assert.Equal("int a = 1;", Text);

            Gui.Click("NewMenuItem", question => Gui.Press(question, "Yes"));
            Assert.Equal("", Text);
            Assert.Equal("", Settings.CurrentPath);
            Assert.Equal(Settings.MainCaption(), Gui.Caption);
        }

        [Fact]
        public void OpenLoadsAFileAndNamesItInTheCaption()
        {
            string path = NewFile(CSCWorkspaceManager.CodeFolder, "opened.csc");
            File.WriteAllText(path, "int o = 1;\r\nint p = 2;");
            SetSavedText("");

            // The file dialog is answered with the full path. Undo right after leaves the loaded
            // text, so loading starts a new history.
            Gui.Click("OpenMenuItem", Gui.FileDialog(path));
            Gui.Click("UndoMenuItem");
            Assert.Equal("int o = 1;\r\nint p = 2;", Text);
            Assert.Equal(path, Settings.CurrentPath);
            Assert.Equal(Settings.MainCaption() + " - opened.csc", Gui.Caption);
        }

        [Fact]
        public void SaveAsAndSaveWriteTheCode()
        {
            string path = NewFile(CSCWorkspaceManager.CodeFolder, "saved.csc");
            SetSavedText("int s = 1;\n");

            // Save As writes the editor text without its trailing line break and names the file in
            // the caption.
            Gui.Click("SaveAsMenuItem", Gui.FileDialog(path));
            Assert.Equal("int s = 1;", File.ReadAllText(path));
            Assert.Equal(Settings.MainCaption() + " - saved.csc", Gui.Caption);

            // An edit adds * to the caption; Save writes to the same path with \r\n line ends and
            // removes the *.
            Gui.Editor.InsertText("// t\r\n");
            Assert.EndsWith("saved.csc*", Gui.Caption);
            Gui.Click("SaveMenuItem");
            Assert.Equal("// t\r\nint s = 1;", File.ReadAllText(path));
            Assert.EndsWith("saved.csc", Gui.Caption);
        }

        [Fact]
        public void ExportClassesWritesTheClassCodeOnly()
        {
            string path = NewFile(CSCWorkspaceManager.InlineFolder, "exported.csc");
            SetSavedText("<classcode>\nclass K { }\n<maincode>\nint m = 1;");
            Settings.CurrentPath = "script.csc";

            // Only the class section is written, ending with \r\n, and the current path stays on
            // the script.
            Gui.Click("ExportClassesMenuItem", Gui.FileDialog(path));
            Assert.Equal("class K { }\r\n", File.ReadAllText(path));
            Assert.Equal("script.csc", Settings.CurrentPath);
        }

        [Fact]
        public void LicenseShowsTheLicenseText()
        {
            string shown = null;
            Gui.Click("LicenseMenuItem", dialog =>
            {
                // The dialog has exactly one TextBox, and its text must be the whole license.
                shown = dialog.Controls.OfType<TextBox>().Single().Text;
                Gui.Press(dialog, "Close");
            });
            Assert.Equal(CSCLicense.Text, shown);
        }

        [Fact]
        public void UndoAndRedoStepThroughEdits()
        {
            SetSavedText("abc");
            Gui.Editor.InsertText("x");
            // Undo counts as an edit: Unsaved is cleared before it and true after it.
            Settings.Unsaved = false;
            Gui.Click("UndoMenuItem");
            Assert.Equal("abc", Text);
            Assert.True(Settings.Unsaved);
            Gui.Click("RedoMenuItem");
            Assert.Equal("xabc", Text);
        }

        [Fact]
        public void ClipboardCommandsMoveTextThroughTheClipboard()
        {
            SetSavedText("hello world");
            CSharpCodeEditorTextRepository code = Gui.Editor.CodeRepository;
            // Columns 0 to 5 select hello.
            code.MoveCursorTo(0, 0);
            code.BeginHighlight();
            code.MoveCursorTo(5, 0);

            Gui.Click("CopyMenuItem");
            Assert.Equal("hello", Clipboard.GetText());
            Gui.Click("CutMenuItem");
            Assert.Equal(" world", Text);
            // Column 6 is the end of " world", so the paste appends hello.
            code.MoveCursorTo(6, 0);
            Gui.Click("PasteMenuItem");
            Assert.Equal(" worldhello", Text);

            Gui.Click("SelectAllMenuItem");
            // Contains allows for line ends around the copied text.
            Gui.Click("CopyMenuItem");
            Assert.Contains(" worldhello", Clipboard.GetText());
            Gui.Click("DeleteMenuItem");
            Assert.Equal("", Text);

            SetSavedText("void f() {\n x;\n}");
            code.ToggleCollapseState(0);
            // With the block folded, Copy Visible Text copies only the fold line.
            Gui.Click("CopyVisibleTextMenuItem");
            Assert.Equal("void f() {", Clipboard.GetText());
        }

        [Fact]
        public void InsertTemplatePutsAFileAtTheCaret()
        {
            string path = NewFile(CSCWorkspaceManager.TemplateFolder, "template.csc");
            File.WriteAllText(path, "T();");
            SetSavedText("ab");
            // Column 1 lies between a and b, where the template text is inserted.
            Gui.Editor.CodeRepository.MoveCursorTo(1, 0);

            Gui.Click("InsertTemplateMenuItem", Gui.FileDialog(path));
            Assert.Equal("aT();b", Text);
            Assert.True(Settings.Unsaved);
        }

        [Fact]
        public void CompileListsSuccessErrorsAndRefusals()
        {
            ListView messages = Gui.Get<ListView>("CompilerMessageView");
            SetSavedText("int a = 1;");
            Gui.Click("CompileButton");
            // On success, the first row's message column holds CompilationSuccessful.
            Assert.Equal(Settings.CompilationSuccessful, messages.Items[0].SubItems[2].Text);

            SetSavedText("int a = 1;\nint b = undefinedVar;");
            Gui.Click("CompileButton");
            ListViewItem row = messages.Items[0];
            Assert.Equal((int)CSCErrorIcon.Error, row.ImageIndex);
            Assert.Equal("CS0103", row.SubItems[1].Text);
            Assert.Contains("undefinedVar", row.SubItems[2].Text);
            Assert.Equal("1", row.SubItems[3].Text);
            Assert.Equal("9", row.SubItems[4].Text);

            SetSavedText("//inline missing.cs");
            // A missing inline file is reported with its full path in the Inline folder; a
            // //inline with no name is refused the same way.
            Gui.Click("CompileButton");
            Assert.Equal("Inline file not found:  " + Path.Combine(CSCWorkspaceManager.InlineFolder, "missing.cs"), messages.Items[0].SubItems[2].Text);
            SetSavedText("//inline");
            Gui.Click("CompileButton");
            Assert.StartsWith("Inline file not found:", messages.Items[0].SubItems[2].Text);

            //Also through a using directive or an inline file
            File.WriteAllText(Path.Combine(CSCWorkspaceManager.InlineFolder, "files.cs"), "public static class Files { public static void Remove() { System.IO.File.Delete(\"x\"); } }");
            // File deletion and network types are refused whether they are written out, reached
            // through a using in the class section or placed in an inline file.
            foreach (string forbidden in new[] { "System.IO.File.Delete(\"x\");", "System.Net.WebClient c = null;",
                "<classcode>\nusing System.IO;\n<maincode>\nFile.Delete(\"x\");", "//inline files.cs\nFiles.Remove();" })
            {
                SetSavedText(forbidden);
                // Each refusal shows an alert answered with OK. Nothing is compiled, so Results
                // stays null and the list stays empty.
                Gui.Click("CompileButton", alert => Gui.Press(alert, "OK"));
                Assert.Null(CSCCalculatorStub.Results);
                Assert.Empty(messages.Items);
            }
        }

        [Fact]
        public void RunStopStartAndEditDriveTheScript()
        {
            SplitContainer main = Gui.Get<SplitContainer>("MainSplitContainer");
            TextBox console = Gui.Get<TextBox>("MessageConsole");
            PictureBox canvas = Gui.Get<PictureBox>("MainCanvas");
            SetSavedText("CSCDisplay.SetSurfaceSize(100, 100);\nCSCDisplay.SetPhysicalSize(0, 0, 1, 1);\n" +
                "CSCDisplay.BeginRendering();\nCSCRender2D.SetFillColor(Color.Red);\nCSCRender2D.FillRectangle(0, 0, 1, 1);\n" +
                "CSCDisplay.EndRendering();\nCSCDisplay.Present();\nCSCConsole.Writeln(\"done\");");

            // Display switches to the display view and runs the script. The 100 by 100 surface
            // maps to the unit square, which the rectangle fills, so pixel (50, 50) is red.
            Gui.Click("DisplayButton");
            Assert.True(main.Panel1Collapsed);
            Assert.False(main.Panel2Collapsed);
            Gui.WaitForScript();
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)canvas.Image).GetPixel(50, 50).ToArgb());
            Assert.Contains("done", console.Text);

            //The picture shown before is released once a new one is presented
            Image shown = canvas.Image;
            // Edit frees the shown picture, so reading its Width throws; it also clears the
            // console and shows a white canvas.
            Gui.Click("EditButton");
            Application.DoEvents();
            Assert.Throws<ArgumentException>(() => shown.Width);
            Assert.False(main.Panel1Collapsed);
            Assert.Equal("", console.Text);
            Assert.Equal(Color.White.ToArgb(), ((Bitmap)canvas.Image).GetPixel(50, 50).ToArgb());

            SetSavedText("CSCConsole.Writeln(\"started\");\nwhile (true) Thread.Sleep(10);");
            Gui.Click("DisplayButton");
            // The endless loop keeps the script running; waiting for an enabled Stop button and
            // the started line makes sure the script is under way before Stop.
            Gui.Pump(() => Gui.Get<ToolStripButton>("StopButton").Enabled && console.Text.Contains("started"), 10000);
            Assert.True(CSCCalculatorStub.Running);
            // Stop ends the script before returning and writes InteruptedTermination to the
            // console.
            Gui.Click("StopButton");
            Assert.False(CSCCalculatorStub.Running);
            Assert.Contains(Settings.InteruptedTermination, console.Text);

            Gui.Pump(() => Gui.Get<ToolStripButton>("StartButton").Enabled, 10000);
            // Start runs the compiled script again; Edit stops it and drops the compile results.
            Gui.Click("StartButton");
            Assert.True(CSCCalculatorStub.Running);
            Gui.Click("EditButton");
            Assert.False(CSCCalculatorStub.Running);
            Assert.Null(CSCCalculatorStub.Results);

            //Start after Edit has nothing to run; a script that throws shows the exception
            Gui.Click("StartButton");
            // With no results after Edit, Start has nothing to run.
            Assert.False(CSCCalculatorStub.Running);
            // An exception from the script ends it, and its message reaches the console.
            SetSavedText("throw new InvalidOperationException(\"boom\");");
            Gui.Click("DisplayButton");
            Gui.WaitForScript();
            Assert.Contains("boom", console.Text);
            Gui.Click("EditButton");
        }

        [Fact]
        public void ViewButtonsShowTheirPanes()
        {
            SplitContainer editor = Gui.Get<SplitContainer>("EditorSplitContainer");
            SplitContainer display = Gui.Get<SplitContainer>("DisplaySplitContainer");
            // Each tuple holds a button, a split container and the expected Panel1Collapsed and
            // Panel2Collapsed. View 1 shows the first pane only, view 2 the second only, and view
            // 3 both.
            var views = new[]
            {
                Tuple.Create("EditorView1Button", editor, false, true),
                Tuple.Create("EditorView2Button", editor, true, false),
                Tuple.Create("EditorView3Button", editor, false, false),
                Tuple.Create("DisplayView1Button", display, false, true),
                Tuple.Create("DisplayView2Button", display, true, false),
                Tuple.Create("DipsplayView3Button", display, false, false),
            };
            foreach (var view in views)
            {
                Gui.Click(view.Item1);
                Assert.Equal(view.Item3, view.Item2.Panel1Collapsed);
                Assert.Equal(view.Item4, view.Item2.Panel2Collapsed);
            }
        }

        [Fact]
        public void SaveDisplayAsWritesThePicture()
        {
            // The script leaves a 40 by 20 blue surface, which must come back unchanged from the
            // saved file.
            Gui.RunScript("CSCDisplay.SetSurfaceSize(40, 20);\nCSCDisplay.Clear(Color.Blue);\n");
            string path = NewFile(Path.GetFullPath("pictures"), "display.png");

            Gui.Click("SaveDisplayAsMenuItem", Gui.FileDialog(path));
            using (Bitmap saved = new Bitmap(path))
            {
                Assert.Equal(new Size(40, 20), saved.Size);
                Assert.Equal(Color.Blue.ToArgb(), saved.GetPixel(10, 10).ToArgb());
            }
        }

        [Fact]
        public void BrowserShowsClassDocumentationAndFiles()
        {
            Gui.Click("ShowBrowserButton1");
            CSCBrowser browser = Gui.Get<CSCBrowser>("_browser");
            Assert.True(browser.Visible);
            TextBox help = Gui.Field<TextBox>(browser, "HelpDisplay");

            // Selecting a class in the list shows its documentation; the first line of
            // CSCClassDoc.CSCComplex is enough to tell.
            Gui.Field<ComboBox>(browser, "ClassDocumentationList").SelectedItem = "CSCComplex";
            Assert.Contains(CSCClassDoc.CSCComplex.Trim().Split('\n')[0].Trim(), help.Text);

            string path = NewFile(CSCWorkspaceManager.CodeFolder, "shown.csc");
            File.WriteAllText(path, "Shown();");
            // The file button opens a file dialog; the help pane then names the file and shows its
            // content.
            Gui.Answer(() => Gui.Field<Button>(browser, "FileButton").PerformClick(), Gui.FileDialog(path));
            Assert.Contains("Content of file: shown.csc", help.Text);
            Assert.Contains("Shown();", help.Text);

            Gui.Field<Button>(browser, "ClearButton").PerformClick();
            Assert.Equal("", help.Text);
            // The browser is hidden again, so later tests find the shared window without it.
            browser.Hide();
        }

        [Fact]
        public void WorkspaceKeepsADataDirectoryForEachLocation()
        {
            ToolStripStatusLabel workspace = Gui.Get<ToolStripStatusLabel>("WorkspaceLabel");
            string profiledata = Directory.CreateDirectory("profiledata").FullName;
            string localdata = Directory.CreateDirectory("localdata").FullName;

            // Each location keeps its own data directory in its csharpcalc.conf, which holds just
            // the folder path.
            Gui.Click("ActivateUserProfileButton");
            Assert.Equal("My Documents", workspace.Text);
            SetDataDirectory(profiledata);
            Assert.Equal(profiledata, File.ReadAllText(Path.Combine(CSCWorkspaceManager.EtcFolder, "csharpcalc.conf")));

            Gui.Click("ActivateLocalFolderButton");
            Assert.Equal("Local folder", workspace.Text);
            Assert.Equal(Path.GetFullPath("CSharpCalc Workspace"), CSCWorkspaceManager.WorkspaceFolder);
            SetDataDirectory(localdata);

            // Switching back reads each location's stored folder and shows it in the status label.
            Gui.Click("ActivateUserProfileButton");
            Assert.Equal(profiledata, CSCWorkspaceManager.DataDirectory);
            Assert.Equal("Data directory: " + profiledata, Gui.Get<ToolStripStatusLabel>("DataDirectoryLabel").Text);
            Gui.Click("ActivateLocalFolderButton");
            Assert.Equal(localdata, CSCWorkspaceManager.DataDirectory);

            //A configured folder that is gone is not used
            File.WriteAllText(Path.Combine(CSCWorkspaceManager.EtcFolder, "csharpcalc.conf"), Path.GetFullPath("gone"));
            // Switching away and back rereads the file; a stored folder that no longer exists
            // gives an empty data directory.
            Gui.Click("ActivateUserProfileButton");
            Gui.Click("ActivateLocalFolderButton");
            Assert.Equal("", CSCWorkspaceManager.DataDirectory);

            //A configuration file that can't be written leaves the folder chosen for this run
            string conf = Path.Combine(CSCWorkspaceManager.EtcFolder, "csharpcalc.conf");
            // A directory in place of the configuration file makes writing it fail. The chosen
            // folder must still be set and shown, and the path is freed again afterwards.
            File.Delete(conf);
            Directory.CreateDirectory(conf);
            SetDataDirectory(localdata);
            Directory.Delete(conf);
            Gui.Click("ActivateUserProfileButton");
        }

        private static void SetDataDirectory(string folder)
        {
            // Presetting SelectedPath makes pressing OK in the opened dialog return that folder.
            Gui.Get<FolderBrowserDialog>("WorkspaceBrowserDialog").SelectedPath = folder;
            // Clicking the data directory label opens the folder dialog.
            Gui.Click("DataDirectoryLabel", dialog => Gui.Press(dialog, "OK"));
            Assert.Equal(folder, CSCWorkspaceManager.DataDirectory);
            Assert.Equal("Data directory: " + folder, Gui.Get<ToolStripStatusLabel>("DataDirectoryLabel").Text);
        }
    }
}
