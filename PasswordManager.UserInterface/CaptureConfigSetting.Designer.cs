namespace PasswordManager.UserInterface
{
    public partial class CaptureConfigSetting
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl textLabel;
        private DevExpress.XtraEditors.MemoEdit textMemoEdit;
        private DevExpress.XtraEditors.LabelControl nameLabel;
        private DevExpress.XtraEditors.TextEdit nameTextEdit;
        private DevExpress.XtraEditors.LabelControl descriptionLabel;
        private DevExpress.XtraEditors.MemoEdit descriptionMemoEdit;
        private DevExpress.XtraEditors.LabelControl accountLabel;
        private DevExpress.XtraEditors.ComboBoxEdit accountComboBox;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;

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
            this.textLabel = new DevExpress.XtraEditors.LabelControl();
            this.textMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.nameLabel = new DevExpress.XtraEditors.LabelControl();
            this.nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.descriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.descriptionMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.accountLabel = new DevExpress.XtraEditors.LabelControl();
            this.accountComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // textLabel
            // 
            this.textLabel.Location = new System.Drawing.Point(12, 15);
            this.textLabel.Name = "textLabel";
            this.textLabel.Size = new System.Drawing.Size(90, 13);
            this.textLabel.Text = "Selected text:";
            // 
            // textMemoEdit
            // 
            this.textMemoEdit.Location = new System.Drawing.Point(110, 12);
            this.textMemoEdit.Name = "textMemoEdit";
            this.textMemoEdit.Properties.ReadOnly = true;
            this.textMemoEdit.Size = new System.Drawing.Size(300, 50);
            this.textMemoEdit.TabIndex = 0;
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(12, 71);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(90, 13);
            this.nameLabel.Text = "Name:";
            // 
            // nameTextEdit
            // 
            this.nameTextEdit.Location = new System.Drawing.Point(110, 68);
            this.nameTextEdit.Name = "nameTextEdit";
            this.nameTextEdit.Size = new System.Drawing.Size(300, 20);
            this.nameTextEdit.TabIndex = 1;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Location = new System.Drawing.Point(12, 97);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(90, 13);
            this.descriptionLabel.Text = "Description:";
            // 
            // descriptionMemoEdit
            // 
            this.descriptionMemoEdit.Location = new System.Drawing.Point(110, 94);
            this.descriptionMemoEdit.Name = "descriptionMemoEdit";
            this.descriptionMemoEdit.Size = new System.Drawing.Size(300, 50);
            this.descriptionMemoEdit.TabIndex = 2;
            // 
            // accountLabel
            // 
            this.accountLabel.Location = new System.Drawing.Point(12, 153);
            this.accountLabel.Name = "accountLabel";
            this.accountLabel.Size = new System.Drawing.Size(90, 13);
            this.accountLabel.Text = "Password of:";
            // 
            // accountComboBox
            // 
            this.accountComboBox.Location = new System.Drawing.Point(110, 150);
            this.accountComboBox.Name = "accountComboBox";
            this.accountComboBox.Size = new System.Drawing.Size(300, 20);
            this.accountComboBox.TabIndex = 3;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(254, 183);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.Click += this.OnOkClick;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(335, 183);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += this.OnCancelClick;
            // 
            // CaptureConfigSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 218);
            this.Controls.Add(this.textLabel);
            this.Controls.Add(this.textMemoEdit);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameTextEdit);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.descriptionMemoEdit);
            this.Controls.Add(this.accountLabel);
            this.Controls.Add(this.accountComboBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CaptureConfigSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuration setting";
            this.ResumeLayout(false);
        }
    }
}
