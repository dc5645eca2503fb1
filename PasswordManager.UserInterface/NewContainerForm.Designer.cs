namespace PasswordManager.UserInterface
{
    public partial class NewContainerForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl nameLabel;
        private DevExpress.XtraEditors.TextEdit nameTextEdit;
        private DevExpress.XtraEditors.LabelControl descriptionLabel;
        private DevExpress.XtraEditors.MemoEdit descriptionMemoEdit;
        private DevExpress.XtraEditors.LabelControl locationLabel;
        private DevExpress.XtraEditors.TextEdit locationTextEdit;
        private DevExpress.XtraEditors.SimpleButton browseButton;
        private DevExpress.XtraEditors.LabelControl keyLabel;
        private DevExpress.XtraEditors.TextEdit keyTextEdit;
        private DevExpress.XtraEditors.LabelControl confirmKeyLabel;
        private DevExpress.XtraEditors.TextEdit confirmKeyTextEdit;
        private DevExpress.XtraEditors.CheckEdit rememberKeyCheckEdit;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;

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
            this.locationLabel = new DevExpress.XtraEditors.LabelControl();
            this.locationTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.browseButton = new DevExpress.XtraEditors.SimpleButton();
            this.keyLabel = new DevExpress.XtraEditors.LabelControl();
            this.keyTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.confirmKeyLabel = new DevExpress.XtraEditors.LabelControl();
            this.confirmKeyTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.rememberKeyCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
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
            // locationLabel
            // 
            this.locationLabel.Location = new System.Drawing.Point(12, 97);
            this.locationLabel.Name = "locationLabel";
            this.locationLabel.Size = new System.Drawing.Size(90, 13);
            this.locationLabel.Text = "Location:";
            // 
            // locationTextEdit
            // 
            this.locationTextEdit.Location = new System.Drawing.Point(110, 94);
            this.locationTextEdit.Name = "locationTextEdit";
            this.locationTextEdit.Size = new System.Drawing.Size(219, 20);
            this.locationTextEdit.TabIndex = 2;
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
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(254, 206);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 7;
            this.okButton.Text = "OK";
            this.okButton.Click += this.OnOkClick;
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
            // NewContainerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 241);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameTextEdit);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.descriptionMemoEdit);
            this.Controls.Add(this.locationLabel);
            this.Controls.Add(this.locationTextEdit);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.keyLabel);
            this.Controls.Add(this.keyTextEdit);
            this.Controls.Add(this.confirmKeyLabel);
            this.Controls.Add(this.confirmKeyTextEdit);
            this.Controls.Add(this.rememberKeyCheckEdit);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewContainerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New container";
            this.ResumeLayout(false);
        }
    }
}
