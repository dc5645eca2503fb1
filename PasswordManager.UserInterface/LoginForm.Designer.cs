namespace PasswordManager.UserInterface
{
    public partial class LoginForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl containerCaptionLabel;
        private DevExpress.XtraEditors.LabelControl containerLabel;
        private DevExpress.XtraEditors.LabelControl keyLabel;
        internal DevExpress.XtraEditors.TextEdit _keyTextBox;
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
            this.containerCaptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.containerLabel = new DevExpress.XtraEditors.LabelControl();
            this.keyLabel = new DevExpress.XtraEditors.LabelControl();
            this._keyTextBox = new DevExpress.XtraEditors.TextEdit();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // containerCaptionLabel
            // 
            this.containerCaptionLabel.Location = new System.Drawing.Point(12, 15);
            this.containerCaptionLabel.Name = "containerCaptionLabel";
            this.containerCaptionLabel.Size = new System.Drawing.Size(70, 13);
            this.containerCaptionLabel.Text = "Container:";
            // 
            // containerLabel
            // 
            this.containerLabel.Location = new System.Drawing.Point(90, 15);
            this.containerLabel.Name = "containerLabel";
            this.containerLabel.Size = new System.Drawing.Size(220, 13);
            // 
            // keyLabel
            // 
            this.keyLabel.Location = new System.Drawing.Point(12, 44);
            this.keyLabel.Name = "keyLabel";
            this.keyLabel.Size = new System.Drawing.Size(70, 13);
            this.keyLabel.Text = "Key:";
            // 
            // _keyTextBox
            // 
            this._keyTextBox.Location = new System.Drawing.Point(90, 41);
            this._keyTextBox.Name = "_keyTextBox";
            this._keyTextBox.Properties.PasswordChar = '*';
            this._keyTextBox.Size = new System.Drawing.Size(220, 20);
            this._keyTextBox.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(154, 76);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += this.BtnOKClick;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(235, 76);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += this.BtnCancelClick;
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 111);
            this.Controls.Add(this.containerCaptionLabel);
            this.Controls.Add(this.containerLabel);
            this.Controls.Add(this.keyLabel);
            this.Controls.Add(this._keyTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Open container";
            this.VisibleChanged += this.OnVisibleChanged;
            this.ResumeLayout(false);
        }
    }
}
