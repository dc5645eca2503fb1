namespace PasswordManager.UserInterface
{
	partial class ManagerTaskSchedulerAccount
	{
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
			DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
			this.components = new System.ComponentModel.Container();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.nameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.descriptionMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.serverComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.accountComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
			this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.serviceNameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
			this.validationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
			this.SuspendLayout();
			this.labelControl1.Location = new System.Drawing.Point(12, 14);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Text = "Name";
			this.nameTextEdit.Location = new System.Drawing.Point(150, 12);
			this.nameTextEdit.Name = "nameTextEdit";
			this.nameTextEdit.Size = new System.Drawing.Size(260, 20);
			this.nameTextEdit.TabIndex = 0;
			this.nameTextEdit.EditValueChanged += new System.EventHandler(this.ValueChanged);
			this.labelControl2.Location = new System.Drawing.Point(12, 40);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Text = "Description";
			this.descriptionMemoEdit.Location = new System.Drawing.Point(150, 38);
			this.descriptionMemoEdit.Name = "descriptionMemoEdit";
			this.descriptionMemoEdit.Size = new System.Drawing.Size(260, 60);
			this.descriptionMemoEdit.TabIndex = 1;
			this.descriptionMemoEdit.EditValueChanged += new System.EventHandler(this.ValueChanged);
			this.labelControl3.Location = new System.Drawing.Point(12, 106);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Text = "Server";
			this.serverComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.serverComboBox.Location = new System.Drawing.Point(150, 104);
			this.serverComboBox.Name = "serverComboBox";
			this.serverComboBox.Size = new System.Drawing.Size(260, 20);
			this.serverComboBox.TabIndex = 2;
			this.serverComboBox.SelectedIndexChanged += new System.EventHandler(this.PopulateScheduler);
			this.simpleButton1.Location = new System.Drawing.Point(416, 103);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new System.Drawing.Size(90, 23);
			this.simpleButton1.TabIndex = 3;
			this.simpleButton1.Text = "Refresh";
			this.simpleButton1.Click += new System.EventHandler(this.PopulateServer);
			this.labelControl4.Location = new System.Drawing.Point(12, 132);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Text = "Run-as account";
			this.accountComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.accountComboBox.Location = new System.Drawing.Point(150, 130);
			this.accountComboBox.Name = "accountComboBox";
			this.accountComboBox.Size = new System.Drawing.Size(260, 20);
			this.accountComboBox.TabIndex = 4;
			this.accountComboBox.SelectedIndexChanged += new System.EventHandler(this.ValueChanged);
			this.simpleButton3.Location = new System.Drawing.Point(416, 129);
			this.simpleButton3.Name = "simpleButton3";
			this.simpleButton3.Size = new System.Drawing.Size(90, 23);
			this.simpleButton3.TabIndex = 5;
			this.simpleButton3.Text = "Refresh";
			this.simpleButton3.Click += new System.EventHandler(this.PopulateAccountsLink);
			this.labelControl5.Location = new System.Drawing.Point(12, 158);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Text = "Scheduled task";
			this.serviceNameTextEdit.Location = new System.Drawing.Point(150, 156);
			this.serviceNameTextEdit.Name = "serviceNameTextEdit";
			this.serviceNameTextEdit.Size = new System.Drawing.Size(260, 20);
			this.serviceNameTextEdit.TabIndex = 6;
			this.serviceNameTextEdit.EditValueChanged += new System.EventHandler(this.ValueChanged);
			this.simpleButton4.Location = new System.Drawing.Point(416, 155);
			this.simpleButton4.Name = "simpleButton4";
			this.simpleButton4.Size = new System.Drawing.Size(90, 23);
			this.simpleButton4.TabIndex = 7;
			this.simpleButton4.Text = "Browse...";
			this.simpleButton4.Click += new System.EventHandler(this.BrowseButtonClick);
			this.simpleButton2.Location = new System.Drawing.Point(150, 188);
			this.simpleButton2.Name = "simpleButton2";
			this.simpleButton2.Size = new System.Drawing.Size(90, 23);
			this.simpleButton2.TabIndex = 8;
			this.simpleButton2.Text = "Save";
			this.simpleButton2.Click += new System.EventHandler(this.SaveButtonClick);
			conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
			conditionValidationRule1.ErrorText = "A name is required.";
			this.validationProvider.SetValidationRule(this.nameTextEdit, conditionValidationRule1);
			conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
			conditionValidationRule2.ErrorText = "A scheduled task is required.";
			this.validationProvider.SetValidationRule(this.serviceNameTextEdit, conditionValidationRule2);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.nameTextEdit);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.descriptionMemoEdit);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.serverComboBox);
			this.Controls.Add(this.simpleButton1);
			this.Controls.Add(this.labelControl4);
			this.Controls.Add(this.accountComboBox);
			this.Controls.Add(this.simpleButton3);
			this.Controls.Add(this.labelControl5);
			this.Controls.Add(this.serviceNameTextEdit);
			this.Controls.Add(this.simpleButton4);
			this.Controls.Add(this.simpleButton2);
			this.Name = "ManagerTaskSchedulerAccount";
			this.Size = new System.Drawing.Size(540, 230);
			this.ResumeLayout(false);
		}
	}
}
