namespace PasswordManager.UserInterface
{
    public partial class ImportContainerForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl nameLabel;
        private DevExpress.XtraEditors.TextEdit nameTextEdit;
        private DevExpress.XtraEditors.LabelControl descriptionLabel;
        private DevExpress.XtraEditors.MemoEdit descriptionMemoEdit;
        private DevExpress.XtraEditors.LabelControl fileNameLabel;
        private DevExpress.XtraEditors.TextEdit fileNameTextEdit;
        private DevExpress.XtraEditors.SimpleButton browseButton;
        private DevExpress.XtraEditors.LabelControl keyLabel;
        private DevExpress.XtraEditors.TextEdit keyTextEdit;
        private DevExpress.XtraEditors.LabelControl confirmKeyLabel;
        private DevExpress.XtraEditors.TextEdit confirmKeyTextEdit;
        private DevExpress.XtraEditors.CheckEdit rememberKeyCheckEdit;
        private DevExpress.XtraEditors.SimpleButton importButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.nameLabel = new DevExpress.XtraEditors.LabelControl();
            this.nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.descriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.descriptionMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.fileNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.fileNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.browseButton = new DevExpress.XtraEditors.SimpleButton();
            this.keyLabel = new DevExpress.XtraEditors.LabelControl();
            this.keyTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.confirmKeyLabel = new DevExpress.XtraEditors.LabelControl();
            this.confirmKeyTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.rememberKeyCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.importButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(12, 15);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(90, 13);
            this.nameLabel.Text = "Name:";
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.Location = new System.Drawing.Point(110, 12);
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.Size = new System.Drawing.Size(300, 20);
            this.nameTextEdit.TabIndex = 0;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Location = new System.Drawing.Point(12, 41);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(90, 13);
            this.descriptionLabel.Text = "Description:";
            // 
            // descriptionMemoEdit
            // 
            this.descriptionMemoEdit.Location = new System.Drawing.Point(110, 38);
            this.descriptionMemoEdit.Name = "descriptionMemoEdit";
            this.descriptionMemoEdit.Size = new System.Drawing.Size(300, 50);
            this.descriptionMemoEdit.TabIndex = 1;
            // 
            // fileNameLabel
            // 
            this.fileNameLabel.Location = new System.Drawing.Point(12, 97);
            this.fileNameLabel.Name = "fileNameLabel";
            this.fileNameLabel.Size = new System.Drawing.Size(90, 13);
            this.fileNameLabel.Text = "Exported file:";
            // 
            // fileNameTextEdit
            // 
            this.fileNameTextEdit.Location = new System.Drawing.Point(110, 94);
            this.fileNameTextEdit.Name = "fileNameTextEdit";
            this.fileNameTextEdit.Size = new System.Drawing.Size(219, 20);
            this.fileNameTextEdit.TabIndex = 2;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(335, 93);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex = 3;
            this.browseButton.Text = "Browse...";
            this.browseButton.Click += this.OnBrowseClick;
            // 
            // keyLabel
            // 
            this.keyLabel.Location = new System.Drawing.Point(12, 125);
            this.keyLabel.Name = "keyLabel";
            this.keyLabel.Size = new System.Drawing.Size(90, 13);
            this.keyLabel.Text = "Key:";
            // 
            // keyTextEdit
            // 
            this.keyTextEdit.Location = new System.Drawing.Point(110, 122);
            this.keyTextEdit.Name = "keyTextEdit";
            this.keyTextEdit.Properties.PasswordChar = '*';
            this.keyTextEdit.Size = new System.Drawing.Size(300, 20);
            this.keyTextEdit.TabIndex = 4;
            // 
            // confirmKeyLabel
            // 
            this.confirmKeyLabel.Location = new System.Drawing.Point(12, 151);
            this.confirmKeyLabel.Name = "confirmKeyLabel";
            this.confirmKeyLabel.Size = new System.Drawing.Size(90, 13);
            this.confirmKeyLabel.Text = "Confirm key:";
            // 
            // confirmKeyTextEdit
            // 
            this.confirmKeyTextEdit.Location = new System.Drawing.Point(110, 148);
            this.confirmKeyTextEdit.Name = "confirmKeyTextEdit";
            this.confirmKeyTextEdit.Properties.PasswordChar = '*';
            this.confirmKeyTextEdit.Size = new System.Drawing.Size(300, 20);
            this.confirmKeyTextEdit.TabIndex = 5;
            // 
            // rememberKeyCheckEdit
            // 
            this.rememberKeyCheckEdit.Location = new System.Drawing.Point(108, 174);
            this.rememberKeyCheckEdit.Name = "rememberKeyCheckEdit";
            this.rememberKeyCheckEdit.Properties.Caption = "Remember the key (needed by scheduled jobs)";
            this.rememberKeyCheckEdit.Size = new System.Drawing.Size(302, 19);
            this.rememberKeyCheckEdit.TabIndex = 6;
            // 
            // importButton
            // 
            this.importButton.Location = new System.Drawing.Point(254, 206);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(75, 23);
            this.importButton.TabIndex = 7;
            this.importButton.Text = "Import";
            this.importButton.Click += this.OnImportClick;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(335, 206);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += this.OnCancelClick;
            // 
            // ImportContainerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 241);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameTextEdit);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.descriptionMemoEdit);
            this.Controls.Add(this.fileNameLabel);
            this.Controls.Add(this.fileNameTextEdit);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.keyLabel);
            this.Controls.Add(this.keyTextEdit);
            this.Controls.Add(this.confirmKeyLabel);
            this.Controls.Add(this.confirmKeyTextEdit);
            this.Controls.Add(this.rememberKeyCheckEdit);
            this.Controls.Add(this.importButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportContainerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import container";
            this.ResumeLayout(false);
        }
    }
}
