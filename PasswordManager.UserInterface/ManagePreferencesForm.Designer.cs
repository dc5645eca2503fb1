namespace PasswordManager.UserInterface
{
    public partial class ManagePreferencesForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._mailServerGroupBox = new System.Windows.Forms.GroupBox();
            this._mailServerLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._mailServerTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._mailServerPortLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._mailServerPortTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._mailServerUsernameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._mailServerUsernameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._mailServerPasswordLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._mailServerPasswordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._recipientsGroupBox = new System.Windows.Forms.GroupBox();
            this._mailServerRecipientListLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._mailServerRecipientListTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._saveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._mailServerGroupBox.SuspendLayout();
            this._recipientsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mailServerGroupBox
            // 
            this._mailServerGroupBox.Controls.Add(this._mailServerLabelControl);
            this._mailServerGroupBox.Controls.Add(this._mailServerTextEdit);
            this._mailServerGroupBox.Controls.Add(this._mailServerPortLabelControl);
            this._mailServerGroupBox.Controls.Add(this._mailServerPortTextEdit);
            this._mailServerGroupBox.Controls.Add(this._mailServerUsernameLabelControl);
            this._mailServerGroupBox.Controls.Add(this._mailServerUsernameTextEdit);
            this._mailServerGroupBox.Controls.Add(this._mailServerPasswordLabelControl);
            this._mailServerGroupBox.Controls.Add(this._mailServerPasswordTextEdit);
            this._mailServerGroupBox.Location = new System.Drawing.Point(12, 12);
            this._mailServerGroupBox.Name = "_mailServerGroupBox";
            this._mailServerGroupBox.Size = new System.Drawing.Size(360, 136);
            this._mailServerGroupBox.TabIndex = 0;
            this._mailServerGroupBox.TabStop = false;
            this._mailServerGroupBox.Text = "Mail server";
            // 
            // _mailServerLabelControl
            // 
            this._mailServerLabelControl.Location = new System.Drawing.Point(12, 27);
            this._mailServerLabelControl.Name = "_mailServerLabelControl";
            this._mailServerLabelControl.Size = new System.Drawing.Size(85, 13);
            this._mailServerLabelControl.Text = "Server:";
            // 
            // _mailServerTextEdit
            // 
            this._mailServerTextEdit.Location = new System.Drawing.Point(100, 24);
            this._mailServerTextEdit.Name = "_mailServerTextEdit";
            this._mailServerTextEdit.Size = new System.Drawing.Size(245, 20);
            this._mailServerTextEdit.TabIndex = 0;
            // 
            // _mailServerPortLabelControl
            // 
            this._mailServerPortLabelControl.Location = new System.Drawing.Point(12, 53);
            this._mailServerPortLabelControl.Name = "_mailServerPortLabelControl";
            this._mailServerPortLabelControl.Size = new System.Drawing.Size(85, 13);
            this._mailServerPortLabelControl.Text = "Port:";
            // 
            // _mailServerPortTextEdit
            // 
            this._mailServerPortTextEdit.Location = new System.Drawing.Point(100, 50);
            this._mailServerPortTextEdit.Name = "_mailServerPortTextEdit";
            this._mailServerPortTextEdit.Size = new System.Drawing.Size(80, 20);
            this._mailServerPortTextEdit.TabIndex = 1;
            // 
            // _mailServerUsernameLabelControl
            // 
            this._mailServerUsernameLabelControl.Location = new System.Drawing.Point(12, 79);
            this._mailServerUsernameLabelControl.Name = "_mailServerUsernameLabelControl";
            this._mailServerUsernameLabelControl.Size = new System.Drawing.Size(85, 13);
            this._mailServerUsernameLabelControl.Text = "User name:";
            // 
            // _mailServerUsernameTextEdit
            // 
            this._mailServerUsernameTextEdit.Location = new System.Drawing.Point(100, 76);
            this._mailServerUsernameTextEdit.Name = "_mailServerUsernameTextEdit";
            this._mailServerUsernameTextEdit.Size = new System.Drawing.Size(245, 20);
            this._mailServerUsernameTextEdit.TabIndex = 2;
            // 
            // _mailServerPasswordLabelControl
            // 
            this._mailServerPasswordLabelControl.Location = new System.Drawing.Point(12, 105);
            this._mailServerPasswordLabelControl.Name = "_mailServerPasswordLabelControl";
            this._mailServerPasswordLabelControl.Size = new System.Drawing.Size(85, 13);
            this._mailServerPasswordLabelControl.Text = "Password:";
            // 
            // _mailServerPasswordTextEdit
            // 
            this._mailServerPasswordTextEdit.Location = new System.Drawing.Point(100, 102);
            this._mailServerPasswordTextEdit.Name = "_mailServerPasswordTextEdit";
            this._mailServerPasswordTextEdit.Properties.PasswordChar = '*';
            this._mailServerPasswordTextEdit.Size = new System.Drawing.Size(245, 20);
            this._mailServerPasswordTextEdit.TabIndex = 3;
            // 
            // _recipientsGroupBox
            // 
            this._recipientsGroupBox.Controls.Add(this._mailServerRecipientListLabelControl);
            this._recipientsGroupBox.Controls.Add(this._mailServerRecipientListTextEdit);
            this._recipientsGroupBox.Location = new System.Drawing.Point(12, 154);
            this._recipientsGroupBox.Name = "_recipientsGroupBox";
            this._recipientsGroupBox.Size = new System.Drawing.Size(360, 58);
            this._recipientsGroupBox.TabIndex = 1;
            this._recipientsGroupBox.TabStop = false;
            this._recipientsGroupBox.Text = "Recipients";
            // 
            // _mailServerRecipientListLabelControl
            // 
            this._mailServerRecipientListLabelControl.Location = new System.Drawing.Point(12, 27);
            this._mailServerRecipientListLabelControl.Name = "_mailServerRecipientListLabelControl";
            this._mailServerRecipientListLabelControl.Size = new System.Drawing.Size(85, 13);
            this._mailServerRecipientListLabelControl.Text = "Recipient list:";
            // 
            // _mailServerRecipientListTextEdit
            // 
            this._mailServerRecipientListTextEdit.Location = new System.Drawing.Point(100, 24);
            this._mailServerRecipientListTextEdit.Name = "_mailServerRecipientListTextEdit";
            this._mailServerRecipientListTextEdit.Size = new System.Drawing.Size(245, 20);
            this._mailServerRecipientListTextEdit.TabIndex = 0;
            // 
            // _saveSimpleButton
            // 
            this._saveSimpleButton.Location = new System.Drawing.Point(292, 222);
            this._saveSimpleButton.Name = "_saveSimpleButton";
            this._saveSimpleButton.Size = new System.Drawing.Size(80, 23);
            this._saveSimpleButton.TabIndex = 2;
            this._saveSimpleButton.Text = "Save";
            this._saveSimpleButton.Click += new System.EventHandler(this._saveSimpleButton_Click);
            // 
            // ManagePreferencesForm
            // 
            this.ClientSize = new System.Drawing.Size(384, 257);
            this.Controls.Add(this._mailServerGroupBox);
            this.Controls.Add(this._recipientsGroupBox);
            this.Controls.Add(this._saveSimpleButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManagePreferencesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferences";
            this._mailServerGroupBox.ResumeLayout(false);
            this._mailServerGroupBox.PerformLayout();
            this._recipientsGroupBox.ResumeLayout(false);
            this._recipientsGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
