namespace CSharpCalc {
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

public class RenameDialog : Form {


        private IContainer components;
        private TableLayoutPanel RenameDialogTable;
        private GroupBox RenameEditBox;
        private TextBox NameEdit;
        private Button OKButton;
        private Button CancelDialogButton;

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenameDialog));
            this.RenameDialogTable = new System.Windows.Forms.TableLayoutPanel();
            this.RenameEditBox = new System.Windows.Forms.GroupBox();
            this.NameEdit = new System.Windows.Forms.TextBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelDialogButton = new System.Windows.Forms.Button();
            this.RenameDialogTable.SuspendLayout();
            this.RenameEditBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // RenameDialogTable
            // 
            this.RenameDialogTable.ColumnCount = 2;
            this.RenameDialogTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.RenameDialogTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.RenameDialogTable.Controls.Add(this.RenameEditBox, 0, 0);
            this.RenameDialogTable.Controls.Add(this.OKButton, 0, 1);
            this.RenameDialogTable.Controls.Add(this.CancelDialogButton, 1, 1);
            this.RenameDialogTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RenameDialogTable.Location = new System.Drawing.Point(0, 0);
            this.RenameDialogTable.Name = "RenameDialogTable";
            this.RenameDialogTable.RowCount = 2;
            this.RenameDialogTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 59.09091F));
            this.RenameDialogTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40.90909F));
            this.RenameDialogTable.Size = new System.Drawing.Size(600, 88);
            this.RenameDialogTable.TabIndex = 0;
            // 
            // RenameEditBox
            // 
            this.RenameDialogTable.SetColumnSpan(this.RenameEditBox, 2);
            this.RenameEditBox.Controls.Add(this.NameEdit);
            this.RenameEditBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RenameEditBox.Location = new System.Drawing.Point(3, 3);
            this.RenameEditBox.Name = "RenameEditBox";
            this.RenameEditBox.Size = new System.Drawing.Size(594, 46);
            this.RenameEditBox.TabIndex = 0;
            this.RenameEditBox.TabStop = false;
            this.RenameEditBox.Text = "Name";
            // 
            // NameEdit
            // 
            this.NameEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NameEdit.Location = new System.Drawing.Point(3, 16);
            this.NameEdit.MaxLength = 40;
            this.NameEdit.Name = "NameEdit";
            this.NameEdit.Size = new System.Drawing.Size(588, 20);
            this.NameEdit.TabIndex = 0;
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OKButton.Location = new System.Drawing.Point(3, 55);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(294, 30);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // CancelDialogButton
            // 
            this.CancelDialogButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelDialogButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CancelDialogButton.Location = new System.Drawing.Point(303, 55);
            this.CancelDialogButton.Name = "CancelDialogButton";
            this.CancelDialogButton.Size = new System.Drawing.Size(294, 30);
            this.CancelDialogButton.TabIndex = 2;
            this.CancelDialogButton.Text = "Cancel";
            this.CancelDialogButton.UseVisualStyleBackColor = true;
            // 
            // RenameDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 88);
            this.Controls.Add(this.RenameDialogTable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RenameDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CSharpCalc";
            this.RenameDialogTable.ResumeLayout(false);
            this.RenameEditBox.ResumeLayout(false);
            this.RenameEditBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public RenameDialog() {
            InitializeComponent();
        }
        public string FragmentName {
            get {
                return this.NameEdit.Text;
            }
            set {
                this.NameEdit.Text = value;
                this.NameEdit.SelectAll();
            }
        }
    }
}
