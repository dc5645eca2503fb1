namespace PasswordManager.UserInterface {
    partial class ManageActiveDirectoryAccount {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.ComboBoxEdit cboLinkedTo;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.ComboBoxEdit cboLinkedTo2;
        private DevExpress.XtraEditors.SimpleButton btnGenerate;
        private DevExpress.XtraEditors.TextEdit txtAccountNewPassword;
        private DevExpress.XtraEditors.TextEdit txtAccountName;
        private DevExpress.XtraEditors.TextEdit txtAccountPassword;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.TextEdit txtDomain;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraEditors.MemoEdit txtDescription;
        private DevExpress.XtraEditors.SpinEdit txtLength;
        private DevExpress.XtraEditors.SimpleButton btnRefresh2;
        private DevExpress.XtraEditors.SimpleButton btnRefresh1;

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

        private DevExpress.XtraEditors.LabelControl descriptionLabel;
        private DevExpress.XtraEditors.LabelControl lengthLabel;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule3 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.components = new System.ComponentModel.Container();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.txtDomain = new DevExpress.XtraEditors.TextEdit();
            this.descriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new DevExpress.XtraEditors.MemoEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.cboLinkedTo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnRefresh1 = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.cboLinkedTo2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnRefresh2 = new DevExpress.XtraEditors.SimpleButton();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.txtAccountName = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.txtAccountPassword = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.txtAccountNewPassword = new DevExpress.XtraEditors.TextEdit();
            this.btnGenerate = new DevExpress.XtraEditors.SimpleButton();
            this.lengthLabel = new DevExpress.XtraEditors.LabelControl();
            this.txtLength = new DevExpress.XtraEditors.SpinEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.SuspendLayout();
            this.label7.Location = new System.Drawing.Point(12, 14);
            this.label7.Name = "label7";
            this.label7.Text = "Name";
            this.txtName.Location = new System.Drawing.Point(150, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(260, 20);
            this.txtName.TabIndex = 0;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            this.label6.Location = new System.Drawing.Point(12, 40);
            this.label6.Name = "label6";
            this.label6.Text = "Domain";
            this.txtDomain.Location = new System.Drawing.Point(150, 38);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(260, 20);
            this.txtDomain.TabIndex = 1;
            this.descriptionLabel.Location = new System.Drawing.Point(12, 66);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Text = "Description";
            this.txtDescription.Location = new System.Drawing.Point(150, 64);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(260, 60);
            this.txtDescription.TabIndex = 2;
            this.label1.Location = new System.Drawing.Point(12, 132);
            this.label1.Name = "label1";
            this.label1.Text = "Server (Target)";
            this.cboLinkedTo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboLinkedTo.Location = new System.Drawing.Point(150, 130);
            this.cboLinkedTo.Name = "cboLinkedTo";
            this.cboLinkedTo.Size = new System.Drawing.Size(260, 20);
            this.cboLinkedTo.TabIndex = 3;
            this.btnRefresh1.Location = new System.Drawing.Point(416, 129);
            this.btnRefresh1.Name = "btnRefresh1";
            this.btnRefresh1.Size = new System.Drawing.Size(90, 23);
            this.btnRefresh1.TabIndex = 4;
            this.btnRefresh1.Text = "Refresh";
            this.btnRefresh1.Click += new System.EventHandler(this.btnRefresh1_Click);
            this.label2.Location = new System.Drawing.Point(12, 158);
            this.label2.Name = "label2";
            this.label2.Text = "Robot account (Credential)";
            this.cboLinkedTo2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboLinkedTo2.Location = new System.Drawing.Point(150, 156);
            this.cboLinkedTo2.Name = "cboLinkedTo2";
            this.cboLinkedTo2.Size = new System.Drawing.Size(260, 20);
            this.cboLinkedTo2.TabIndex = 5;
            this.btnRefresh2.Location = new System.Drawing.Point(416, 155);
            this.btnRefresh2.Name = "btnRefresh2";
            this.btnRefresh2.Size = new System.Drawing.Size(90, 23);
            this.btnRefresh2.TabIndex = 6;
            this.btnRefresh2.Text = "Refresh";
            this.btnRefresh2.Click += new System.EventHandler(this.btnRefresh2_Click);
            this.label3.Location = new System.Drawing.Point(12, 184);
            this.label3.Name = "label3";
            this.label3.Text = "Account name";
            this.txtAccountName.Location = new System.Drawing.Point(150, 182);
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Size = new System.Drawing.Size(260, 20);
            this.txtAccountName.TabIndex = 7;
            this.label4.Location = new System.Drawing.Point(12, 210);
            this.label4.Name = "label4";
            this.label4.Text = "Current password";
            this.txtAccountPassword.Properties.PasswordChar = '*';
            this.txtAccountPassword.Location = new System.Drawing.Point(150, 208);
            this.txtAccountPassword.Name = "txtAccountPassword";
            this.txtAccountPassword.Size = new System.Drawing.Size(260, 20);
            this.txtAccountPassword.TabIndex = 8;
            this.label5.Location = new System.Drawing.Point(12, 236);
            this.label5.Name = "label5";
            this.label5.Text = "New password";
            this.txtAccountNewPassword.Properties.PasswordChar = '*';
            this.txtAccountNewPassword.Location = new System.Drawing.Point(150, 234);
            this.txtAccountNewPassword.Name = "txtAccountNewPassword";
            this.txtAccountNewPassword.Size = new System.Drawing.Size(260, 20);
            this.txtAccountNewPassword.TabIndex = 9;
            this.btnGenerate.Location = new System.Drawing.Point(416, 233);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(90, 23);
            this.btnGenerate.TabIndex = 10;
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            this.lengthLabel.Location = new System.Drawing.Point(12, 262);
            this.lengthLabel.Name = "lengthLabel";
            this.lengthLabel.Text = "Password length";
            this.txtLength.Properties.IsFloatValue = false;
            this.txtLength.Properties.MaxValue = new decimal(128);
            this.txtLength.Location = new System.Drawing.Point(150, 260);
            this.txtLength.Name = "txtLength";
            this.txtLength.Size = new System.Drawing.Size(80, 20);
            this.txtLength.TabIndex = 11;
            this.btnSave.Location = new System.Drawing.Point(150, 292);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "A name is required.";
            this.dxValidationProvider1.SetValidationRule(this.txtName, conditionValidationRule1);
            conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule2.ErrorText = "An account name is required.";
            this.dxValidationProvider1.SetValidationRule(this.txtAccountName, conditionValidationRule2);
            conditionValidationRule3.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule3.ErrorText = "The current password is required.";
            this.dxValidationProvider1.SetValidationRule(this.txtAccountPassword, conditionValidationRule3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtDomain);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboLinkedTo);
            this.Controls.Add(this.btnRefresh1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboLinkedTo2);
            this.Controls.Add(this.btnRefresh2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtAccountName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtAccountPassword);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtAccountNewPassword);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.lengthLabel);
            this.Controls.Add(this.txtLength);
            this.Controls.Add(this.btnSave);
            this.Name = "ManageActiveDirectoryAccount";
            this.Size = new System.Drawing.Size(540, 330);
            this.ResumeLayout(false);
        }
    }
}
