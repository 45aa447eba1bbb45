using GraphingCalculator.Classes;
using GraphingCalculator.Forms;

namespace CSharpCalc
{
    partial class MainWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.MainTable = new System.Windows.Forms.TableLayoutPanel();
            this.MainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.EditorTable = new System.Windows.Forms.TableLayoutPanel();
            this.EditorToolStrip = new System.Windows.Forms.ToolStrip();
            this.FileMenuButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.NewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.OpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.ExportClassesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.OnlineInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LicenseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.QuitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenuButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.UndoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RedoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.CutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.SelectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.CopyVisibleTextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CollapseAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertTemplateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.NewButton = new System.Windows.Forms.ToolStripButton();
            this.OpenButton = new System.Windows.Forms.ToolStripButton();
            this.SaveButton = new System.Windows.Forms.ToolStripButton();
            this.SaveAsButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.UndoButton = new System.Windows.Forms.ToolStripButton();
            this.RedoButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.CutButton = new System.Windows.Forms.ToolStripButton();
            this.CopyButton = new System.Windows.Forms.ToolStripButton();
            this.PasteButton = new System.Windows.Forms.ToolStripButton();
            this.DeleteButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.CollapseLinesButton = new System.Windows.Forms.ToolStripButton();
            this.InsertTemplateButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.CompileButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.DisplayButton = new System.Windows.Forms.ToolStripButton();
            this.EditorSplitContainer = new System.Windows.Forms.SplitContainer();
            this.EditorBox = new System.Windows.Forms.GroupBox();
            this.CodeTextBox = new CSharpCodeEditorControl();
            this.CompilerMessageBox = new System.Windows.Forms.GroupBox();
            this.CompilerMessageView = new System.Windows.Forms.ListView();
            this.IconHeader = new System.Windows.Forms.ColumnHeader();
            this.ErrorNumberHeader = new System.Windows.Forms.ColumnHeader();
            this.DescriptionHeader = new System.Windows.Forms.ColumnHeader();
            this.LineNumberHeader = new System.Windows.Forms.ColumnHeader();
            this.ColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ErrorImageList = new System.Windows.Forms.ImageList(this.components);
            this.EditorViewToolStrip = new System.Windows.Forms.ToolStrip();
            this.EditorView1Button = new System.Windows.Forms.ToolStripButton();
            this.EditorView2Button = new System.Windows.Forms.ToolStripButton();
            this.EditorView3Button = new System.Windows.Forms.ToolStripButton();
            this.ShowBrowserButton1 = new System.Windows.Forms.ToolStripButton();
            this.DisplayTable = new System.Windows.Forms.TableLayoutPanel();
            this.DisplaySplitContainer = new System.Windows.Forms.SplitContainer();
            this.DisplayBox = new System.Windows.Forms.GroupBox();
            this.DisplayPanel = new System.Windows.Forms.Panel();
            this.MainCanvas = new System.Windows.Forms.PictureBox();
            this.DisplayContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SaveDisplayAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ConsoleBox = new System.Windows.Forms.GroupBox();
            this.MessageConsole = new System.Windows.Forms.TextBox();
            this.DisplayToolStrip = new System.Windows.Forms.ToolStrip();
            this.EditButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.StopButton = new System.Windows.Forms.ToolStripButton();
            this.StartButton = new System.Windows.Forms.ToolStripButton();
            this.DisplayViewToolStrip = new System.Windows.Forms.ToolStrip();
            this.DisplayView1Button = new System.Windows.Forms.ToolStripButton();
            this.DisplayView2Button = new System.Windows.Forms.ToolStripButton();
            this.DipsplayView3Button = new System.Windows.Forms.ToolStripButton();
            this.ShowBrowserButton2 = new System.Windows.Forms.ToolStripButton();
            this.StatusStrip = new System.Windows.Forms.StatusStrip();
            this.OpenDataDirectoryButton = new System.Windows.Forms.ToolStripSplitButton();
            this.DataDirectoryLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.OpenWorkspaceDirectoryButton = new System.Windows.Forms.ToolStripSplitButton();
            this.WorkspaceLocationButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.ActivateUserProfileButton = new System.Windows.Forms.ToolStripMenuItem();
            this.ActivateLocalFolderButton = new System.Windows.Forms.ToolStripMenuItem();
            this.WorkspaceLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ParameterViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.LargeIconList = new System.Windows.Forms.ImageList(this.components);
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WorkspaceBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.GUIUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.MainTable.SuspendLayout();
            this.MainSplitContainer.Panel1.SuspendLayout();
            this.MainSplitContainer.Panel2.SuspendLayout();
            this.MainSplitContainer.SuspendLayout();
            this.EditorTable.SuspendLayout();
            this.EditorToolStrip.SuspendLayout();
            this.EditorSplitContainer.Panel1.SuspendLayout();
            this.EditorSplitContainer.Panel2.SuspendLayout();
            this.EditorSplitContainer.SuspendLayout();
            this.EditorBox.SuspendLayout();
            this.CompilerMessageBox.SuspendLayout();
            this.EditorViewToolStrip.SuspendLayout();
            this.DisplayTable.SuspendLayout();
            this.DisplaySplitContainer.Panel1.SuspendLayout();
            this.DisplaySplitContainer.Panel2.SuspendLayout();
            this.DisplaySplitContainer.SuspendLayout();
            this.DisplayBox.SuspendLayout();
            this.DisplayPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainCanvas)).BeginInit();
            this.DisplayContextMenu.SuspendLayout();
            this.ConsoleBox.SuspendLayout();
            this.DisplayToolStrip.SuspendLayout();
            this.DisplayViewToolStrip.SuspendLayout();
            this.StatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainTable
            // 
            this.MainTable.ColumnCount = 1;
            this.MainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainTable.Controls.Add(this.MainSplitContainer, 0, 0);
            this.MainTable.Controls.Add(this.StatusStrip, 0, 1);
            this.MainTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTable.Location = new System.Drawing.Point(0, 0);
            this.MainTable.Name = "MainTable";
            this.MainTable.RowCount = 2;
            this.MainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.MainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.MainTable.Size = new System.Drawing.Size(1008, 562);
            this.MainTable.TabIndex = 0;
            // 
            // MainSplitContainer
            // 
            this.MainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplitContainer.Location = new System.Drawing.Point(3, 3);
            this.MainSplitContainer.Name = "MainSplitContainer";
            // 
            // MainSplitContainer.Panel1
            // 
            this.MainSplitContainer.Panel1.Controls.Add(this.EditorTable);
            // 
            // MainSplitContainer.Panel2
            // 
            this.MainSplitContainer.Panel2.Controls.Add(this.DisplayTable);
            this.MainSplitContainer.Size = new System.Drawing.Size(1002, 534);
            this.MainSplitContainer.SplitterDistance = 696;
            this.MainSplitContainer.TabIndex = 0;
            // 
            // EditorTable
            // 
            this.EditorTable.ColumnCount = 2;
            this.EditorTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.EditorTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.EditorTable.Controls.Add(this.EditorToolStrip, 0, 0);
            this.EditorTable.Controls.Add(this.EditorSplitContainer, 0, 1);
            this.EditorTable.Controls.Add(this.EditorViewToolStrip, 1, 0);
            this.EditorTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditorTable.Location = new System.Drawing.Point(0, 0);
            this.EditorTable.Name = "EditorTable";
            this.EditorTable.RowCount = 2;
            this.EditorTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.EditorTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.EditorTable.Size = new System.Drawing.Size(696, 534);
            this.EditorTable.TabIndex = 1;
            // 
            // EditorToolStrip
            // 
            this.EditorToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditorToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.EditorToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenuButton,
            this.EditMenuButton,
            this.toolStripSeparator1,
            this.NewButton,
            this.OpenButton,
            this.SaveButton,
            this.SaveAsButton,
            this.toolStripSeparator12,
            this.UndoButton,
            this.RedoButton,
            this.toolStripSeparator13,
            this.CutButton,
            this.CopyButton,
            this.PasteButton,
            this.DeleteButton,
            this.toolStripSeparator14,
            this.CollapseLinesButton,
            this.InsertTemplateButton,
            this.toolStripSeparator9,
            this.CompileButton,
            this.toolStripSeparator4,
            this.DisplayButton});
            this.EditorToolStrip.Location = new System.Drawing.Point(0, 0);
            this.EditorToolStrip.Name = "EditorToolStrip";
            this.EditorToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.EditorToolStrip.Size = new System.Drawing.Size(601, 22);
            this.EditorToolStrip.TabIndex = 1;
            this.EditorToolStrip.Text = "CSharpCalc editor tool strip";
            // 
            // FileMenuButton
            // 
            this.FileMenuButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.FileMenuButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewMenuItem,
            this.toolStripSeparator2,
            this.OpenMenuItem,
            this.SaveMenuItem,
            this.SaveAsMenuItem,
            this.toolStripSeparator8,
            this.ExportClassesMenuItem,
            this.toolStripSeparator11,
            this.OnlineInfoMenuItem,
            this.LicenseMenuItem,
            this.toolStripSeparator3,
            this.QuitMenuItem});
            this.FileMenuButton.Image = ((System.Drawing.Image)(resources.GetObject("FileMenuButton.Image")));
            this.FileMenuButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.FileMenuButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.FileMenuButton.Name = "FileMenuButton";
            this.FileMenuButton.Size = new System.Drawing.Size(38, 19);
            this.FileMenuButton.Text = "File";
            // 
            // NewMenuItem
            // 
            this.NewMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("NewMenuItem.Image")));
            this.NewMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.NewMenuItem.Name = "NewMenuItem";
            this.NewMenuItem.Size = new System.Drawing.Size(146, 22);
            this.NewMenuItem.Text = "New";
            this.NewMenuItem.Click += new System.EventHandler(this.OnNew);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(143, 6);
            // 
            // OpenMenuItem
            // 
            this.OpenMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("OpenMenuItem.Image")));
            this.OpenMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.OpenMenuItem.Name = "OpenMenuItem";
            this.OpenMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.OpenMenuItem.Size = new System.Drawing.Size(146, 22);
            this.OpenMenuItem.Text = "Open";
            this.OpenMenuItem.Click += new System.EventHandler(this.OnOpen);
            // 
            // SaveMenuItem
            // 
            this.SaveMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("SaveMenuItem.Image")));
            this.SaveMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SaveMenuItem.Name = "SaveMenuItem";
            this.SaveMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.SaveMenuItem.Size = new System.Drawing.Size(146, 22);
            this.SaveMenuItem.Text = "Save";
            this.SaveMenuItem.Click += new System.EventHandler(this.OnSave);
            // 
            // SaveAsMenuItem
            // 
            this.SaveAsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("SaveAsMenuItem.Image")));
            this.SaveAsMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SaveAsMenuItem.Name = "SaveAsMenuItem";
            this.SaveAsMenuItem.Size = new System.Drawing.Size(146, 22);
            this.SaveAsMenuItem.Text = "Save as..";
            this.SaveAsMenuItem.Click += new System.EventHandler(this.OnSaveAs);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(143, 6);
            // 
            // ExportClassesMenuItem
            // 
            this.ExportClassesMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ExportClassesMenuItem.Image")));
            this.ExportClassesMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ExportClassesMenuItem.Name = "ExportClassesMenuItem";
            this.ExportClassesMenuItem.Size = new System.Drawing.Size(146, 22);
            this.ExportClassesMenuItem.Text = "Export classes";
            this.ExportClassesMenuItem.Click += new System.EventHandler(this.OnExportClasses);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(143, 6);
            // 
            // OnlineInfoMenuItem
            // 
            this.OnlineInfoMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("OnlineInfoMenuItem.Image")));
            this.OnlineInfoMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.OnlineInfoMenuItem.Name = "OnlineInfoMenuItem";
            this.OnlineInfoMenuItem.Size = new System.Drawing.Size(146, 22);
            this.OnlineInfoMenuItem.Text = "Online Info..";
            this.OnlineInfoMenuItem.Click += new System.EventHandler(this.OnGoToWebsite);
            // 
            // LicenseMenuItem
            // 
            this.LicenseMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("LicenseMenuItem.Image")));
            this.LicenseMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.LicenseMenuItem.Name = "LicenseMenuItem";
            this.LicenseMenuItem.Size = new System.Drawing.Size(146, 22);
            this.LicenseMenuItem.Text = "License..";
            this.LicenseMenuItem.Click += new System.EventHandler(this.OnLicense);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(143, 6);
            // 
            // QuitMenuItem
            // 
            this.QuitMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("QuitMenuItem.Image")));
            this.QuitMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.QuitMenuItem.Name = "QuitMenuItem";
            this.QuitMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.QuitMenuItem.Size = new System.Drawing.Size(146, 22);
            this.QuitMenuItem.Text = "Quit";
            this.QuitMenuItem.Click += new System.EventHandler(this.OnQuit);
            // 
            // EditMenuButton
            // 
            this.EditMenuButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.EditMenuButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UndoMenuItem,
            this.RedoMenuItem,
            this.toolStripSeparator6,
            this.CutMenuItem,
            this.CopyMenuItem,
            this.PasteMenuItem,
            this.DeleteMenuItem,
            this.toolStripSeparator7,
            this.SelectAllMenuItem,
            this.toolStripSeparator10,
            this.CopyVisibleTextMenuItem,
            this.CollapseAllMenuItem,
            this.InsertTemplateMenuItem});
            this.EditMenuButton.Image = ((System.Drawing.Image)(resources.GetObject("EditMenuButton.Image")));
            this.EditMenuButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.EditMenuButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.EditMenuButton.Name = "EditMenuButton";
            this.EditMenuButton.Size = new System.Drawing.Size(40, 19);
            this.EditMenuButton.Text = "Edit";
            // 
            // UndoMenuItem
            // 
            this.UndoMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("UndoMenuItem.Image")));
            this.UndoMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.UndoMenuItem.Name = "UndoMenuItem";
            this.UndoMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.UndoMenuItem.Size = new System.Drawing.Size(162, 22);
            this.UndoMenuItem.Text = "Undo";
            this.UndoMenuItem.Click += new System.EventHandler(this.OnUndo);
            // 
            // RedoMenuItem
            // 
            this.RedoMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("RedoMenuItem.Image")));
            this.RedoMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.RedoMenuItem.Name = "RedoMenuItem";
            this.RedoMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.RedoMenuItem.Size = new System.Drawing.Size(162, 22);
            this.RedoMenuItem.Text = "Redo";
            this.RedoMenuItem.Click += new System.EventHandler(this.OnRedo);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(159, 6);
            // 
            // CutMenuItem
            // 
            this.CutMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("CutMenuItem.Image")));
            this.CutMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CutMenuItem.Name = "CutMenuItem";
            this.CutMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.CutMenuItem.Size = new System.Drawing.Size(162, 22);
            this.CutMenuItem.Text = "Cut";
            this.CutMenuItem.Click += new System.EventHandler(this.OnCut);
            // 
            // CopyMenuItem
            // 
            this.CopyMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("CopyMenuItem.Image")));
            this.CopyMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CopyMenuItem.Name = "CopyMenuItem";
            this.CopyMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.CopyMenuItem.Size = new System.Drawing.Size(162, 22);
            this.CopyMenuItem.Text = "Copy";
            this.CopyMenuItem.Click += new System.EventHandler(this.OnCopy);
            // 
            // PasteMenuItem
            // 
            this.PasteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("PasteMenuItem.Image")));
            this.PasteMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PasteMenuItem.Name = "PasteMenuItem";
            this.PasteMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.PasteMenuItem.Size = new System.Drawing.Size(162, 22);
            this.PasteMenuItem.Text = "Paste";
            this.PasteMenuItem.Click += new System.EventHandler(this.OnPaste);
            // 
            // DeleteMenuItem
            // 
            this.DeleteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("DeleteMenuItem.Image")));
            this.DeleteMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.DeleteMenuItem.Name = "DeleteMenuItem";
            this.DeleteMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.DeleteMenuItem.Size = new System.Drawing.Size(162, 22);
            this.DeleteMenuItem.Text = "Delete";
            this.DeleteMenuItem.Click += new System.EventHandler(this.OnDelete);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(159, 6);
            // 
            // SelectAllMenuItem
            // 
            this.SelectAllMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("SelectAllMenuItem.Image")));
            this.SelectAllMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SelectAllMenuItem.Name = "SelectAllMenuItem";
            this.SelectAllMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.SelectAllMenuItem.Size = new System.Drawing.Size(162, 22);
            this.SelectAllMenuItem.Text = "Select all";
            this.SelectAllMenuItem.Click += new System.EventHandler(this.OnSelectAll);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(159, 6);
            // 
            // CopyVisibleTextMenuItem
            // 
            this.CopyVisibleTextMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("CopyVisibleTextMenuItem.Image")));
            this.CopyVisibleTextMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CopyVisibleTextMenuItem.Name = "CopyVisibleTextMenuItem";
            this.CopyVisibleTextMenuItem.Size = new System.Drawing.Size(162, 22);
            this.CopyVisibleTextMenuItem.Text = "Copy visible text";
            this.CopyVisibleTextMenuItem.Click += new System.EventHandler(this.OnCopyVisible);
            // 
            // CollapseAllMenuItem
            // 
            this.CollapseAllMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("CollapseAllMenuItem.Image")));
            this.CollapseAllMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CollapseAllMenuItem.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.CollapseAllMenuItem.Name = "CollapseAllMenuItem";
            this.CollapseAllMenuItem.Size = new System.Drawing.Size(162, 22);
            this.CollapseAllMenuItem.Text = "Collapse all";
            this.CollapseAllMenuItem.Click += new System.EventHandler(this.OnCollapseAll);
            // 
            // InsertTemplateMenuItem
            // 
            this.InsertTemplateMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("InsertTemplateMenuItem.Image")));
            this.InsertTemplateMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.InsertTemplateMenuItem.Name = "InsertTemplateMenuItem";
            this.InsertTemplateMenuItem.Size = new System.Drawing.Size(162, 22);
            this.InsertTemplateMenuItem.Text = "Insert template";
            this.InsertTemplateMenuItem.Click += new System.EventHandler(this.OnInsertTemplate);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AutoSize = false;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(10, 25);
            // 
            // NewButton
            // 
            this.NewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.NewButton.Image = ((System.Drawing.Image)(resources.GetObject("NewButton.Image")));
            this.NewButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.NewButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.NewButton.Name = "NewButton";
            this.NewButton.Size = new System.Drawing.Size(23, 19);
            this.NewButton.Text = "Start a new project";
            this.NewButton.Click += new System.EventHandler(this.OnNew);
            // 
            // OpenButton
            // 
            this.OpenButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.OpenButton.Image = ((System.Drawing.Image)(resources.GetObject("OpenButton.Image")));
            this.OpenButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.OpenButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.OpenButton.Name = "OpenButton";
            this.OpenButton.Size = new System.Drawing.Size(23, 19);
            this.OpenButton.Text = "Open a CSharpCalc file";
            this.OpenButton.Click += new System.EventHandler(this.OnOpen);
            // 
            // SaveButton
            // 
            this.SaveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SaveButton.Image = ((System.Drawing.Image)(resources.GetObject("SaveButton.Image")));
            this.SaveButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SaveButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(23, 19);
            this.SaveButton.Text = "Save the currently opened CSC file";
            this.SaveButton.Click += new System.EventHandler(this.OnSave);
            // 
            // SaveAsButton
            // 
            this.SaveAsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SaveAsButton.Image = ((System.Drawing.Image)(resources.GetObject("SaveAsButton.Image")));
            this.SaveAsButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SaveAsButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.SaveAsButton.Name = "SaveAsButton";
            this.SaveAsButton.Size = new System.Drawing.Size(23, 19);
            this.SaveAsButton.Text = "Save the currently opened CSC file under a different name";
            this.SaveAsButton.Click += new System.EventHandler(this.OnSaveAs);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 22);
            // 
            // UndoButton
            // 
            this.UndoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.UndoButton.Image = ((System.Drawing.Image)(resources.GetObject("UndoButton.Image")));
            this.UndoButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.UndoButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.UndoButton.Name = "UndoButton";
            this.UndoButton.Size = new System.Drawing.Size(23, 19);
            this.UndoButton.Text = "Undo";
            this.UndoButton.Click += new System.EventHandler(this.OnUndo);
            // 
            // RedoButton
            // 
            this.RedoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RedoButton.Image = ((System.Drawing.Image)(resources.GetObject("RedoButton.Image")));
            this.RedoButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.RedoButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.RedoButton.Name = "RedoButton";
            this.RedoButton.Size = new System.Drawing.Size(23, 19);
            this.RedoButton.Text = "Redo";
            this.RedoButton.Click += new System.EventHandler(this.OnRedo);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 22);
            // 
            // CutButton
            // 
            this.CutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CutButton.Image = ((System.Drawing.Image)(resources.GetObject("CutButton.Image")));
            this.CutButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CutButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.CutButton.Name = "CutButton";
            this.CutButton.Size = new System.Drawing.Size(23, 19);
            this.CutButton.Text = "Cut the selected text";
            this.CutButton.Click += new System.EventHandler(this.OnCut);
            // 
            // CopyButton
            // 
            this.CopyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CopyButton.Image = ((System.Drawing.Image)(resources.GetObject("CopyButton.Image")));
            this.CopyButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CopyButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.CopyButton.Name = "CopyButton";
            this.CopyButton.Size = new System.Drawing.Size(23, 19);
            this.CopyButton.Text = "Copy the selected text";
            this.CopyButton.Click += new System.EventHandler(this.OnCopy);
            // 
            // PasteButton
            // 
            this.PasteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PasteButton.Image = ((System.Drawing.Image)(resources.GetObject("PasteButton.Image")));
            this.PasteButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PasteButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.PasteButton.Name = "PasteButton";
            this.PasteButton.Size = new System.Drawing.Size(23, 19);
            this.PasteButton.Text = "Paste text from the clipboard";
            this.PasteButton.Click += new System.EventHandler(this.OnPaste);
            // 
            // DeleteButton
            // 
            this.DeleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DeleteButton.Image = ((System.Drawing.Image)(resources.GetObject("DeleteButton.Image")));
            this.DeleteButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.DeleteButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(23, 19);
            this.DeleteButton.Text = "Delete the selected text";
            this.DeleteButton.Click += new System.EventHandler(this.OnDelete);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(6, 22);
            // 
            // CollapseLinesButton
            // 
            this.CollapseLinesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CollapseLinesButton.Image = ((System.Drawing.Image)(resources.GetObject("CollapseLinesButton.Image")));
            this.CollapseLinesButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CollapseLinesButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.CollapseLinesButton.Name = "CollapseLinesButton";
            this.CollapseLinesButton.Size = new System.Drawing.Size(23, 19);
            this.CollapseLinesButton.Text = "Collapse all lines";
            this.CollapseLinesButton.Click += new System.EventHandler(this.OnCollapseAll);
            // 
            // InsertTemplateButton
            // 
            this.InsertTemplateButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.InsertTemplateButton.Image = ((System.Drawing.Image)(resources.GetObject("InsertTemplateButton.Image")));
            this.InsertTemplateButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.InsertTemplateButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.InsertTemplateButton.Name = "InsertTemplateButton";
            this.InsertTemplateButton.Size = new System.Drawing.Size(23, 19);
            this.InsertTemplateButton.Text = "Insert code from a file at the current cursor position";
            this.InsertTemplateButton.Click += new System.EventHandler(this.OnInsertTemplate);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 22);
            // 
            // CompileButton
            // 
            this.CompileButton.Image = ((System.Drawing.Image)(resources.GetObject("CompileButton.Image")));
            this.CompileButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CompileButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.CompileButton.Name = "CompileButton";
            this.CompileButton.Size = new System.Drawing.Size(72, 19);
            this.CompileButton.Text = "Compile";
            this.CompileButton.ToolTipText = "Compile the currently edited script";
            this.CompileButton.Click += new System.EventHandler(this.OnCompile);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 22);
            // 
            // DisplayButton
            // 
            this.DisplayButton.Image = ((System.Drawing.Image)(resources.GetObject("DisplayButton.Image")));
            this.DisplayButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.DisplayButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.DisplayButton.Name = "DisplayButton";
            this.DisplayButton.Size = new System.Drawing.Size(48, 19);
            this.DisplayButton.Text = "Run";
            this.DisplayButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.DisplayButton.ToolTipText = "Go to the runtime interface and execute the script";
            this.DisplayButton.Click += new System.EventHandler(this.OnRun);
            // 
            // EditorSplitContainer
            // 
            this.EditorTable.SetColumnSpan(this.EditorSplitContainer, 2);
            this.EditorSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditorSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.EditorSplitContainer.Location = new System.Drawing.Point(3, 25);
            this.EditorSplitContainer.Name = "EditorSplitContainer";
            this.EditorSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // EditorSplitContainer.Panel1
            // 
            this.EditorSplitContainer.Panel1.Controls.Add(this.EditorBox);
            // 
            // EditorSplitContainer.Panel2
            // 
            this.EditorSplitContainer.Panel2.Controls.Add(this.CompilerMessageBox);
            this.EditorSplitContainer.Size = new System.Drawing.Size(690, 506);
            this.EditorSplitContainer.SplitterDistance = 330;
            this.EditorSplitContainer.TabIndex = 2;
            // 
            // EditorBox
            // 
            this.EditorBox.Controls.Add(this.CodeTextBox);
            this.EditorBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditorBox.Location = new System.Drawing.Point(0, 0);
            this.EditorBox.Name = "EditorBox";
            this.EditorBox.Size = new System.Drawing.Size(690, 330);
            this.EditorBox.TabIndex = 0;
            this.EditorBox.TabStop = false;
            this.EditorBox.Text = "Editor";
            // 
            // CodeTextBox
            // 
            this.CodeTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CodeTextBox.Location = new System.Drawing.Point(3, 16);
            this.CodeTextBox.Name = "CodeTextBox";
            this.CodeTextBox.Size = new System.Drawing.Size(684, 311);
            this.CodeTextBox.TabIndex = 0;
            // 
            // CompilerMessageBox
            // 
            this.CompilerMessageBox.Controls.Add(this.CompilerMessageView);
            this.CompilerMessageBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CompilerMessageBox.Location = new System.Drawing.Point(0, 0);
            this.CompilerMessageBox.Name = "CompilerMessageBox";
            this.CompilerMessageBox.Size = new System.Drawing.Size(690, 172);
            this.CompilerMessageBox.TabIndex = 0;
            this.CompilerMessageBox.TabStop = false;
            this.CompilerMessageBox.Text = "Compiler messages";
            // 
            // CompilerMessageView
            // 
            this.CompilerMessageView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.IconHeader,
            this.ErrorNumberHeader,
            this.DescriptionHeader,
            this.LineNumberHeader,
            this.ColumnHeader});
            this.CompilerMessageView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CompilerMessageView.FullRowSelect = true;
            this.CompilerMessageView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.CompilerMessageView.LargeImageList = this.ErrorImageList;
            this.CompilerMessageView.Location = new System.Drawing.Point(3, 16);
            this.CompilerMessageView.MultiSelect = false;
            this.CompilerMessageView.Name = "CompilerMessageView";
            this.CompilerMessageView.Size = new System.Drawing.Size(684, 153);
            this.CompilerMessageView.SmallImageList = this.ErrorImageList;
            this.CompilerMessageView.TabIndex = 0;
            this.CompilerMessageView.UseCompatibleStateImageBehavior = false;
            this.CompilerMessageView.View = System.Windows.Forms.View.Details;
            // 
            // IconHeader
            // 
            this.IconHeader.Text = "";
            this.IconHeader.Width = 20;
            // 
            // ErrorNumberHeader
            // 
            this.ErrorNumberHeader.Text = "Error code";
            this.ErrorNumberHeader.Width = 80;
            // 
            // DescriptionHeader
            // 
            this.DescriptionHeader.Text = "Description";
            this.DescriptionHeader.Width = 750;
            // 
            // LineNumberHeader
            // 
            this.LineNumberHeader.Text = "Line";
            // 
            // ColumnHeader
            // 
            this.ColumnHeader.Text = "Column";
            // 
            // ErrorImageList
            // 
            this.ErrorImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ErrorImageList.ImageStream")));
            this.ErrorImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ErrorImageList.Images.SetKeyName(0, "listicon01.png");
            this.ErrorImageList.Images.SetKeyName(1, "listicon02.png");
            this.ErrorImageList.Images.SetKeyName(2, "listicon03.png");
            // 
            // EditorViewToolStrip
            // 
            this.EditorViewToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.EditorViewToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditorView1Button,
            this.EditorView2Button,
            this.EditorView3Button,
            this.ShowBrowserButton1});
            this.EditorViewToolStrip.Location = new System.Drawing.Point(601, 0);
            this.EditorViewToolStrip.Name = "EditorViewToolStrip";
            this.EditorViewToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.EditorViewToolStrip.Size = new System.Drawing.Size(95, 22);
            this.EditorViewToolStrip.TabIndex = 3;
            // 
            // EditorView1Button
            // 
            this.EditorView1Button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditorView1Button.Image = ((System.Drawing.Image)(resources.GetObject("EditorView1Button.Image")));
            this.EditorView1Button.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.EditorView1Button.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.EditorView1Button.Name = "EditorView1Button";
            this.EditorView1Button.Size = new System.Drawing.Size(23, 19);
            this.EditorView1Button.Text = "View editor";
            this.EditorView1Button.Click += new System.EventHandler(this.OnEditorView1);
            // 
            // EditorView2Button
            // 
            this.EditorView2Button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditorView2Button.Image = ((System.Drawing.Image)(resources.GetObject("EditorView2Button.Image")));
            this.EditorView2Button.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.EditorView2Button.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.EditorView2Button.Name = "EditorView2Button";
            this.EditorView2Button.Size = new System.Drawing.Size(23, 19);
            this.EditorView2Button.Text = "View compiler messages";
            this.EditorView2Button.Click += new System.EventHandler(this.OnEditorView2);
            // 
            // EditorView3Button
            // 
            this.EditorView3Button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditorView3Button.Image = ((System.Drawing.Image)(resources.GetObject("EditorView3Button.Image")));
            this.EditorView3Button.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.EditorView3Button.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.EditorView3Button.Name = "EditorView3Button";
            this.EditorView3Button.Size = new System.Drawing.Size(23, 19);
            this.EditorView3Button.Text = "View editor and compiler messages";
            this.EditorView3Button.Click += new System.EventHandler(this.OnEditorView3);
            // 
            // ShowBrowserButton1
            // 
            this.ShowBrowserButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ShowBrowserButton1.Image = ((System.Drawing.Image)(resources.GetObject("ShowBrowserButton1.Image")));
            this.ShowBrowserButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ShowBrowserButton1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ShowBrowserButton1.Name = "ShowBrowserButton1";
            this.ShowBrowserButton1.Size = new System.Drawing.Size(23, 19);
            this.ShowBrowserButton1.Text = "Show the browser";
            this.ShowBrowserButton1.Click += new System.EventHandler(this.OnShowBrowser);
            // 
            // DisplayTable
            // 
            this.DisplayTable.ColumnCount = 2;
            this.DisplayTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.DisplayTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.DisplayTable.Controls.Add(this.DisplaySplitContainer, 0, 1);
            this.DisplayTable.Controls.Add(this.DisplayToolStrip, 0, 0);
            this.DisplayTable.Controls.Add(this.DisplayViewToolStrip, 1, 0);
            this.DisplayTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DisplayTable.Location = new System.Drawing.Point(0, 0);
            this.DisplayTable.Name = "DisplayTable";
            this.DisplayTable.RowCount = 2;
            this.DisplayTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.DisplayTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.DisplayTable.Size = new System.Drawing.Size(302, 534);
            this.DisplayTable.TabIndex = 2;
            // 
            // DisplaySplitContainer
            // 
            this.DisplayTable.SetColumnSpan(this.DisplaySplitContainer, 2);
            this.DisplaySplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DisplaySplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.DisplaySplitContainer.Location = new System.Drawing.Point(3, 25);
            this.DisplaySplitContainer.Name = "DisplaySplitContainer";
            this.DisplaySplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // DisplaySplitContainer.Panel1
            // 
            this.DisplaySplitContainer.Panel1.Controls.Add(this.DisplayBox);
            // 
            // DisplaySplitContainer.Panel2
            // 
            this.DisplaySplitContainer.Panel2.Controls.Add(this.ConsoleBox);
            this.DisplaySplitContainer.Size = new System.Drawing.Size(296, 506);
            this.DisplaySplitContainer.SplitterDistance = 330;
            this.DisplaySplitContainer.TabIndex = 1;
            // 
            // DisplayBox
            // 
            this.DisplayBox.Controls.Add(this.DisplayPanel);
            this.DisplayBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DisplayBox.Location = new System.Drawing.Point(0, 0);
            this.DisplayBox.Name = "DisplayBox";
            this.DisplayBox.Size = new System.Drawing.Size(296, 330);
            this.DisplayBox.TabIndex = 0;
            this.DisplayBox.TabStop = false;
            this.DisplayBox.Text = "Display";
            // 
            // DisplayPanel
            // 
            this.DisplayPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DisplayPanel.Controls.Add(this.MainCanvas);
            this.DisplayPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DisplayPanel.Location = new System.Drawing.Point(3, 16);
            this.DisplayPanel.Margin = new System.Windows.Forms.Padding(0);
            this.DisplayPanel.Name = "DisplayPanel";
            this.DisplayPanel.Size = new System.Drawing.Size(290, 311);
            this.DisplayPanel.TabIndex = 0;
            // 
            // MainCanvas
            // 
            this.MainCanvas.BackColor = System.Drawing.SystemColors.Control;
            this.MainCanvas.ContextMenuStrip = this.DisplayContextMenu;
            this.MainCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainCanvas.Location = new System.Drawing.Point(0, 0);
            this.MainCanvas.Name = "MainCanvas";
            this.MainCanvas.Size = new System.Drawing.Size(288, 309);
            this.MainCanvas.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.MainCanvas.TabIndex = 0;
            this.MainCanvas.TabStop = false;
            // 
            // DisplayContextMenu
            // 
            this.DisplayContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveDisplayAsMenuItem});
            this.DisplayContextMenu.Name = "DisplayContextMenu";
            this.DisplayContextMenu.Size = new System.Drawing.Size(166, 26);
            // 
            // SaveDisplayAsMenuItem
            // 
            this.SaveDisplayAsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("SaveDisplayAsMenuItem.Image")));
            this.SaveDisplayAsMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SaveDisplayAsMenuItem.Name = "SaveDisplayAsMenuItem";
            this.SaveDisplayAsMenuItem.Size = new System.Drawing.Size(165, 22);
            this.SaveDisplayAsMenuItem.Text = "Save this image ..";
            this.SaveDisplayAsMenuItem.Click += new System.EventHandler(this.OnSaveDisplayAs);
            // 
            // ConsoleBox
            // 
            this.ConsoleBox.Controls.Add(this.MessageConsole);
            this.ConsoleBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ConsoleBox.Location = new System.Drawing.Point(0, 0);
            this.ConsoleBox.Name = "ConsoleBox";
            this.ConsoleBox.Size = new System.Drawing.Size(296, 172);
            this.ConsoleBox.TabIndex = 1;
            this.ConsoleBox.TabStop = false;
            this.ConsoleBox.Text = "Console";
            // 
            // MessageConsole
            // 
            this.MessageConsole.BackColor = System.Drawing.Color.White;
            this.MessageConsole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MessageConsole.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MessageConsole.Location = new System.Drawing.Point(3, 16);
            this.MessageConsole.MaxLength = 0;
            this.MessageConsole.Multiline = true;
            this.MessageConsole.Name = "MessageConsole";
            this.MessageConsole.ReadOnly = true;
            this.MessageConsole.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.MessageConsole.Size = new System.Drawing.Size(290, 153);
            this.MessageConsole.TabIndex = 0;
            this.MessageConsole.WordWrap = false;
            // 
            // DisplayToolStrip
            // 
            this.DisplayToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.DisplayToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditButton,
            this.toolStripSeparator5,
            this.StopButton,
            this.StartButton});
            this.DisplayToolStrip.Location = new System.Drawing.Point(0, 0);
            this.DisplayToolStrip.Name = "DisplayToolStrip";
            this.DisplayToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.DisplayToolStrip.Size = new System.Drawing.Size(207, 22);
            this.DisplayToolStrip.TabIndex = 2;
            this.DisplayToolStrip.Text = "DisplayToolStrip";
            // 
            // EditButton
            // 
            this.EditButton.Image = ((System.Drawing.Image)(resources.GetObject("EditButton.Image")));
            this.EditButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.EditButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(47, 19);
            this.EditButton.Text = "Edit";
            this.EditButton.ToolTipText = "Go back to the code editor.";
            this.EditButton.Click += new System.EventHandler(this.OnEdit);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 22);
            // 
            // StopButton
            // 
            this.StopButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.StopButton.Image = ((System.Drawing.Image)(resources.GetObject("StopButton.Image")));
            this.StopButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.StopButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.StopButton.Name = "StopButton";
            this.StopButton.Size = new System.Drawing.Size(23, 19);
            this.StopButton.Text = "Stop the simulation execution";
            this.StopButton.ToolTipText = "Stop the simulation execution (requires a running script)";
            this.StopButton.Click += new System.EventHandler(this.OnStop);
            // 
            // StartButton
            // 
            this.StartButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.StartButton.Image = ((System.Drawing.Image)(resources.GetObject("StartButton.Image")));
            this.StartButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.StartButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(23, 19);
            this.StartButton.Text = "Start the simulation";
            this.StartButton.ToolTipText = "Restart the simulation";
            this.StartButton.Click += new System.EventHandler(this.OnStart);
            // 
            // DisplayViewToolStrip
            // 
            this.DisplayViewToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.DisplayViewToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DisplayView1Button,
            this.DisplayView2Button,
            this.DipsplayView3Button,
            this.ShowBrowserButton2});
            this.DisplayViewToolStrip.Location = new System.Drawing.Point(207, 0);
            this.DisplayViewToolStrip.Name = "DisplayViewToolStrip";
            this.DisplayViewToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.DisplayViewToolStrip.Size = new System.Drawing.Size(95, 22);
            this.DisplayViewToolStrip.TabIndex = 3;
            // 
            // DisplayView1Button
            // 
            this.DisplayView1Button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DisplayView1Button.Image = ((System.Drawing.Image)(resources.GetObject("DisplayView1Button.Image")));
            this.DisplayView1Button.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.DisplayView1Button.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.DisplayView1Button.Name = "DisplayView1Button";
            this.DisplayView1Button.Size = new System.Drawing.Size(23, 19);
            this.DisplayView1Button.Text = "View display";
            this.DisplayView1Button.Click += new System.EventHandler(this.OnDisplayView1);
            // 
            // DisplayView2Button
            // 
            this.DisplayView2Button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DisplayView2Button.Image = ((System.Drawing.Image)(resources.GetObject("DisplayView2Button.Image")));
            this.DisplayView2Button.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.DisplayView2Button.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.DisplayView2Button.Name = "DisplayView2Button";
            this.DisplayView2Button.Size = new System.Drawing.Size(23, 19);
            this.DisplayView2Button.Text = "View console";
            this.DisplayView2Button.Click += new System.EventHandler(this.OnDisplayView2);
            // 
            // DipsplayView3Button
            // 
            this.DipsplayView3Button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DipsplayView3Button.Image = ((System.Drawing.Image)(resources.GetObject("DipsplayView3Button.Image")));
            this.DipsplayView3Button.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.DipsplayView3Button.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.DipsplayView3Button.Name = "DipsplayView3Button";
            this.DipsplayView3Button.Size = new System.Drawing.Size(23, 19);
            this.DipsplayView3Button.Text = "View display and console";
            this.DipsplayView3Button.Click += new System.EventHandler(this.OnDisplayView3);
            // 
            // ShowBrowserButton2
            // 
            this.ShowBrowserButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ShowBrowserButton2.Image = ((System.Drawing.Image)(resources.GetObject("ShowBrowserButton2.Image")));
            this.ShowBrowserButton2.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ShowBrowserButton2.Name = "ShowBrowserButton2";
            this.ShowBrowserButton2.Size = new System.Drawing.Size(23, 19);
            this.ShowBrowserButton2.Text = "Show the browser";
            this.ShowBrowserButton2.Click += new System.EventHandler(this.OnShowBrowser);
            // 
            // StatusStrip
            // 
            this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenDataDirectoryButton,
            this.DataDirectoryLabel,
            this.OpenWorkspaceDirectoryButton,
            this.WorkspaceLocationButton,
            this.WorkspaceLabel});
            this.StatusStrip.Location = new System.Drawing.Point(0, 540);
            this.StatusStrip.Name = "StatusStrip";
            this.StatusStrip.Size = new System.Drawing.Size(1008, 22);
            this.StatusStrip.TabIndex = 2;
            this.StatusStrip.Text = "CSharpCalc Status Display";
            // 
            // OpenDataDirectoryButton
            // 
            this.OpenDataDirectoryButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.OpenDataDirectoryButton.DropDownButtonWidth = 0;
            this.OpenDataDirectoryButton.Image = ((System.Drawing.Image)(resources.GetObject("OpenDataDirectoryButton.Image")));
            this.OpenDataDirectoryButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.OpenDataDirectoryButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.OpenDataDirectoryButton.Name = "OpenDataDirectoryButton";
            this.OpenDataDirectoryButton.Size = new System.Drawing.Size(21, 20);
            this.OpenDataDirectoryButton.Text = "Open the data directory in the file manager";
            this.OpenDataDirectoryButton.ButtonClick += new System.EventHandler(this.OnOpenDataDirectory);
            // 
            // DataDirectoryLabel
            // 
            this.DataDirectoryLabel.ActiveLinkColor = System.Drawing.Color.Black;
            this.DataDirectoryLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.DataDirectoryLabel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.DataDirectoryLabel.IsLink = true;
            this.DataDirectoryLabel.LinkColor = System.Drawing.Color.Maroon;
            this.DataDirectoryLabel.Name = "DataDirectoryLabel";
            this.DataDirectoryLabel.Size = new System.Drawing.Size(697, 17);
            this.DataDirectoryLabel.Spring = true;
            this.DataDirectoryLabel.Text = "Data directory: ";
            this.DataDirectoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DataDirectoryLabel.VisitedLinkColor = System.Drawing.Color.Maroon;
            this.DataDirectoryLabel.Click += new System.EventHandler(this.OnSetDataDirectory);
            // 
            // OpenWorkspaceDirectoryButton
            // 
            this.OpenWorkspaceDirectoryButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.OpenWorkspaceDirectoryButton.DropDownButtonWidth = 0;
            this.OpenWorkspaceDirectoryButton.Image = ((System.Drawing.Image)(resources.GetObject("OpenWorkspaceDirectoryButton.Image")));
            this.OpenWorkspaceDirectoryButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.OpenWorkspaceDirectoryButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.OpenWorkspaceDirectoryButton.Name = "OpenWorkspaceDirectoryButton";
            this.OpenWorkspaceDirectoryButton.Size = new System.Drawing.Size(21, 20);
            this.OpenWorkspaceDirectoryButton.Text = "Open the workspace folder in the file manager";
            this.OpenWorkspaceDirectoryButton.ButtonClick += new System.EventHandler(this.OnOpenWorkspaceDirectory);
            // 
            // WorkspaceLocationButton
            // 
            this.WorkspaceLocationButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ActivateUserProfileButton,
            this.ActivateLocalFolderButton});
            this.WorkspaceLocationButton.Image = ((System.Drawing.Image)(resources.GetObject("WorkspaceLocationButton.Image")));
            this.WorkspaceLocationButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.WorkspaceLocationButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.WorkspaceLocationButton.Name = "WorkspaceLocationButton";
            this.WorkspaceLocationButton.ShowDropDownArrow = false;
            this.WorkspaceLocationButton.Size = new System.Drawing.Size(134, 20);
            this.WorkspaceLocationButton.Text = "Workspace location:";
            // 
            // ActivateUserProfileButton
            // 
            this.ActivateUserProfileButton.Image = ((System.Drawing.Image)(resources.GetObject("ActivateUserProfileButton.Image")));
            this.ActivateUserProfileButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ActivateUserProfileButton.Name = "ActivateUserProfileButton";
            this.ActivateUserProfileButton.Size = new System.Drawing.Size(155, 22);
            this.ActivateUserProfileButton.Text = "My Documents";
            this.ActivateUserProfileButton.Click += new System.EventHandler(this.OnActivateUserProfile);
            // 
            // ActivateLocalFolderButton
            // 
            this.ActivateLocalFolderButton.Image = ((System.Drawing.Image)(resources.GetObject("ActivateLocalFolderButton.Image")));
            this.ActivateLocalFolderButton.Name = "ActivateLocalFolderButton";
            this.ActivateLocalFolderButton.Size = new System.Drawing.Size(155, 22);
            this.ActivateLocalFolderButton.Text = "Local folder";
            this.ActivateLocalFolderButton.Click += new System.EventHandler(this.OnActivateLocalFolder);
            // 
            // WorkspaceLabel
            // 
            this.WorkspaceLabel.AutoSize = false;
            this.WorkspaceLabel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.WorkspaceLabel.Name = "WorkspaceLabel";
            this.WorkspaceLabel.Size = new System.Drawing.Size(120, 17);
            this.WorkspaceLabel.Text = "Local folder";
            this.WorkspaceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ParameterViewImageList
            // 
            this.ParameterViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ParameterViewImageList.ImageStream")));
            this.ParameterViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ParameterViewImageList.Images.SetKeyName(0, "node_arrow.png");
            this.ParameterViewImageList.Images.SetKeyName(1, "fix_order.png");
            // 
            // LargeIconList
            // 
            this.LargeIconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("LargeIconList.ImageStream")));
            this.LargeIconList.TransparentColor = System.Drawing.Color.Transparent;
            this.LargeIconList.Images.SetKeyName(0, "code_document.png");
            this.LargeIconList.Images.SetKeyName(1, "code_document.png");
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 18);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // GUIUpdateTimer
            // 
            this.GUIUpdateTimer.Enabled = true;
            this.GUIUpdateTimer.Tick += new System.EventHandler(this.OnGUIUpdateTimerTick);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.MainTable);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1024, 600);
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CSharpCalc v1.0";
            this.Shown += new System.EventHandler(this.OnShown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.MainTable.ResumeLayout(false);
            this.MainTable.PerformLayout();
            this.MainSplitContainer.Panel1.ResumeLayout(false);
            this.MainSplitContainer.Panel2.ResumeLayout(false);
            this.MainSplitContainer.ResumeLayout(false);
            this.EditorTable.ResumeLayout(false);
            this.EditorTable.PerformLayout();
            this.EditorToolStrip.ResumeLayout(false);
            this.EditorToolStrip.PerformLayout();
            this.EditorSplitContainer.Panel1.ResumeLayout(false);
            this.EditorSplitContainer.Panel2.ResumeLayout(false);
            this.EditorSplitContainer.ResumeLayout(false);
            this.EditorBox.ResumeLayout(false);
            this.CompilerMessageBox.ResumeLayout(false);
            this.EditorViewToolStrip.ResumeLayout(false);
            this.EditorViewToolStrip.PerformLayout();
            this.DisplayTable.ResumeLayout(false);
            this.DisplayTable.PerformLayout();
            this.DisplaySplitContainer.Panel1.ResumeLayout(false);
            this.DisplaySplitContainer.Panel2.ResumeLayout(false);
            this.DisplaySplitContainer.ResumeLayout(false);
            this.DisplayBox.ResumeLayout(false);
            this.DisplayPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainCanvas)).EndInit();
            this.DisplayContextMenu.ResumeLayout(false);
            this.ConsoleBox.ResumeLayout(false);
            this.ConsoleBox.PerformLayout();
            this.DisplayToolStrip.ResumeLayout(false);
            this.DisplayToolStrip.PerformLayout();
            this.DisplayViewToolStrip.ResumeLayout(false);
            this.DisplayViewToolStrip.PerformLayout();
            this.StatusStrip.ResumeLayout(false);
            this.StatusStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel MainTable;
        private System.Windows.Forms.SplitContainer MainSplitContainer;
        private System.Windows.Forms.GroupBox ConsoleBox;
        private System.Windows.Forms.TextBox MessageConsole;
        private System.Windows.Forms.ToolStrip EditorToolStrip;
        private System.Windows.Forms.StatusStrip StatusStrip;
        private System.Windows.Forms.GroupBox EditorBox;
        private System.Windows.Forms.GroupBox DisplayBox;
        private System.Windows.Forms.ImageList LargeIconList;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton FileMenuButton;
        private System.Windows.Forms.ToolStripMenuItem NewMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem OpenMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveAsMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem QuitMenuItem;
        private System.Windows.Forms.ToolStripButton CompileButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.SplitContainer DisplaySplitContainer;
        private System.Windows.Forms.ToolStripButton DisplayButton;
        private System.Windows.Forms.ToolStripStatusLabel DataDirectoryLabel;
        private System.Windows.Forms.ImageList ErrorImageList;
        private System.Windows.Forms.ImageList ParameterViewImageList;
        private CSharpCodeEditorControl CodeTextBox;
        private System.Windows.Forms.ToolStripDropDownButton EditMenuButton;
        private System.Windows.Forms.ToolStripMenuItem UndoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RedoMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem CutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PasteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem SelectAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyVisibleTextMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.TableLayoutPanel EditorTable;
        private System.Windows.Forms.TableLayoutPanel DisplayTable;
        private System.Windows.Forms.ToolStrip DisplayToolStrip;
        private System.Windows.Forms.ToolStripButton StopButton;
        private System.Windows.Forms.ToolStripButton StartButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton EditButton;
        private System.Windows.Forms.SplitContainer EditorSplitContainer;
        private System.Windows.Forms.GroupBox CompilerMessageBox;
        private System.Windows.Forms.ListView CompilerMessageView;
        private System.Windows.Forms.ColumnHeader DescriptionHeader;
        private System.Windows.Forms.ColumnHeader LineNumberHeader;
        private System.Windows.Forms.ToolStrip EditorViewToolStrip;
        private System.Windows.Forms.ToolStripButton EditorView1Button;
        private System.Windows.Forms.ToolStripButton EditorView2Button;
        private System.Windows.Forms.ToolStripButton EditorView3Button;
        private System.Windows.Forms.ToolStrip DisplayViewToolStrip;
        private System.Windows.Forms.ToolStripButton DisplayView1Button;
        private System.Windows.Forms.ToolStripButton DisplayView2Button;
        private System.Windows.Forms.ToolStripButton DipsplayView3Button;
        private System.Windows.Forms.ColumnHeader ErrorNumberHeader;
        private System.Windows.Forms.ColumnHeader ColumnHeader;
        private System.Windows.Forms.ColumnHeader IconHeader;
        private System.Windows.Forms.Panel DisplayPanel;
        private System.Windows.Forms.PictureBox MainCanvas;
        private System.Windows.Forms.FolderBrowserDialog WorkspaceBrowserDialog;
        private System.Windows.Forms.ToolStripDropDownButton WorkspaceLocationButton;
        private System.Windows.Forms.ToolStripMenuItem ActivateUserProfileButton;
        private System.Windows.Forms.ToolStripMenuItem ActivateLocalFolderButton;
        private System.Windows.Forms.ToolStripStatusLabel WorkspaceLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem ExportClassesMenuItem;
        private System.Windows.Forms.ToolStripButton CollapseLinesButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSplitButton OpenDataDirectoryButton;
        private System.Windows.Forms.ToolStripSplitButton OpenWorkspaceDirectoryButton;
        private System.Windows.Forms.ToolStripButton InsertTemplateButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem OnlineInfoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LicenseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CollapseAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem InsertTemplateMenuItem;
        private System.Windows.Forms.ToolStripButton NewButton;
        private System.Windows.Forms.ToolStripButton OpenButton;
        private System.Windows.Forms.ToolStripButton SaveButton;
        private System.Windows.Forms.ToolStripButton SaveAsButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton UndoButton;
        private System.Windows.Forms.ToolStripButton RedoButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton CutButton;
        private System.Windows.Forms.ToolStripButton CopyButton;
        private System.Windows.Forms.ToolStripButton PasteButton;
        private System.Windows.Forms.ToolStripButton DeleteButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripButton ShowBrowserButton1;
        private System.Windows.Forms.ToolStripButton ShowBrowserButton2;
        private System.Windows.Forms.Timer GUIUpdateTimer;
        private System.Windows.Forms.ContextMenuStrip DisplayContextMenu;
        private System.Windows.Forms.ToolStripMenuItem SaveDisplayAsMenuItem;
    }
}
