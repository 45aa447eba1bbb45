namespace CSharpCalc {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

public partial class CSCBrowser : Form {

        private IContainer components;
        private TableLayoutPanel HelpBrowserTable;
        private GroupBox TextDisplayBox;
        private TextBox HelpDisplay;
        private ComboBox ClassDocumentationList;
        private GroupBox ClassSelectionBox;
        private GroupBox FileBox;
        private GroupBox ClearBox;
        private Button FileButton;
        private Button ClearButton;

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing) 
        {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSCBrowser));
            this.HelpBrowserTable = new System.Windows.Forms.TableLayoutPanel();
            this.TextDisplayBox = new System.Windows.Forms.GroupBox();
            this.HelpDisplay = new System.Windows.Forms.TextBox();
            this.ClassSelectionBox = new System.Windows.Forms.GroupBox();
            this.ClassDocumentationList = new System.Windows.Forms.ComboBox();
            this.FileBox = new System.Windows.Forms.GroupBox();
            this.FileButton = new System.Windows.Forms.Button();
            this.ClearBox = new System.Windows.Forms.GroupBox();
            this.ClearButton = new System.Windows.Forms.Button();
            this.HelpBrowserTable.SuspendLayout();
            this.TextDisplayBox.SuspendLayout();
            this.ClassSelectionBox.SuspendLayout();
            this.FileBox.SuspendLayout();
            this.ClearBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // HelpBrowserTable
            // 
            this.HelpBrowserTable.ColumnCount = 3;
            this.HelpBrowserTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.HelpBrowserTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.HelpBrowserTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.HelpBrowserTable.Controls.Add(this.TextDisplayBox, 0, 1);
            this.HelpBrowserTable.Controls.Add(this.ClassSelectionBox, 0, 0);
            this.HelpBrowserTable.Controls.Add(this.FileBox, 1, 0);
            this.HelpBrowserTable.Controls.Add(this.ClearBox, 2, 0);
            this.HelpBrowserTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HelpBrowserTable.Location = new System.Drawing.Point(0, 0);
            this.HelpBrowserTable.Name = "HelpBrowserTable";
            this.HelpBrowserTable.RowCount = 2;
            this.HelpBrowserTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.HelpBrowserTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.HelpBrowserTable.Size = new System.Drawing.Size(1004, 612);
            this.HelpBrowserTable.TabIndex = 0;
            // 
            // TextDisplayBox
            // 
            this.HelpBrowserTable.SetColumnSpan(this.TextDisplayBox, 3);
            this.TextDisplayBox.Controls.Add(this.HelpDisplay);
            this.TextDisplayBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextDisplayBox.Location = new System.Drawing.Point(3, 51);
            this.TextDisplayBox.Name = "TextDisplayBox";
            this.TextDisplayBox.Size = new System.Drawing.Size(998, 558);
            this.TextDisplayBox.TabIndex = 0;
            this.TextDisplayBox.TabStop = false;
            this.TextDisplayBox.Text = "Text display";
            // 
            // HelpDisplay
            // 
            this.HelpDisplay.BackColor = System.Drawing.SystemColors.Window;
            this.HelpDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HelpDisplay.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpDisplay.Location = new System.Drawing.Point(3, 16);
            this.HelpDisplay.Multiline = true;
            this.HelpDisplay.Name = "HelpDisplay";
            this.HelpDisplay.ReadOnly = true;
            this.HelpDisplay.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.HelpDisplay.Size = new System.Drawing.Size(992, 539);
            this.HelpDisplay.TabIndex = 0;
            this.HelpDisplay.WordWrap = false;
            // 
            // ClassSelectionBox
            // 
            this.ClassSelectionBox.Controls.Add(this.ClassDocumentationList);
            this.ClassSelectionBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClassSelectionBox.Location = new System.Drawing.Point(3, 3);
            this.ClassSelectionBox.Name = "ClassSelectionBox";
            this.ClassSelectionBox.Size = new System.Drawing.Size(838, 42);
            this.ClassSelectionBox.TabIndex = 2;
            this.ClassSelectionBox.TabStop = false;
            this.ClassSelectionBox.Text = "Select a class to display its interface documentation here";
            // 
            // ClassDocumentationList
            // 
            this.ClassDocumentationList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClassDocumentationList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ClassDocumentationList.FormattingEnabled = true;
            this.ClassDocumentationList.ItemHeight = 13;
            this.ClassDocumentationList.Location = new System.Drawing.Point(3, 16);
            this.ClassDocumentationList.MaxDropDownItems = 16;
            this.ClassDocumentationList.Name = "ClassDocumentationList";
            this.ClassDocumentationList.Size = new System.Drawing.Size(832, 21);
            this.ClassDocumentationList.TabIndex = 0;
            this.ClassDocumentationList.SelectedIndexChanged += new System.EventHandler(this.OnDisplayDoc);
            // 
            // FileBox
            // 
            this.FileBox.Controls.Add(this.FileButton);
            this.FileBox.Location = new System.Drawing.Point(847, 3);
            this.FileBox.Name = "FileBox";
            this.FileBox.Size = new System.Drawing.Size(74, 42);
            this.FileBox.TabIndex = 3;
            this.FileBox.TabStop = false;
            // 
            // FileButton
            // 
            this.FileButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FileButton.Location = new System.Drawing.Point(3, 16);
            this.FileButton.Name = "FileButton";
            this.FileButton.Size = new System.Drawing.Size(68, 23);
            this.FileButton.TabIndex = 0;
            this.FileButton.Text = "File...";
            this.FileButton.UseVisualStyleBackColor = true;
            this.FileButton.Click += new System.EventHandler(this.OnFile);
            // 
            // ClearBox
            // 
            this.ClearBox.Controls.Add(this.ClearButton);
            this.ClearBox.Location = new System.Drawing.Point(927, 3);
            this.ClearBox.Name = "ClearBox";
            this.ClearBox.Size = new System.Drawing.Size(74, 42);
            this.ClearBox.TabIndex = 4;
            this.ClearBox.TabStop = false;
            // 
            // ClearButton
            // 
            this.ClearButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClearButton.Location = new System.Drawing.Point(3, 16);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(68, 23);
            this.ClearButton.TabIndex = 0;
            this.ClearButton.Text = "Clear";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.OnClear);
            // 
            // CSCBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 612);
            this.Controls.Add(this.HelpBrowserTable);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "CSCBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "CSharpCalc Browser";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.HelpBrowserTable.ResumeLayout(false);
            this.TextDisplayBox.ResumeLayout(false);
            this.TextDisplayBox.PerformLayout();
            this.ClassSelectionBox.ResumeLayout(false);
            this.FileBox.ResumeLayout(false);
            this.ClearBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
