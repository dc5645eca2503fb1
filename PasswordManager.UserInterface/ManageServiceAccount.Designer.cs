namespace PasswordManager.UserInterface
{
  partial class ManageServiceAccount
  {
    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
      DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
      DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
      this.components = new System.ComponentModel.Container();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.objectName = new DevExpress.XtraEditors.TextEdit();
      this.labelControl40 = new DevExpress.XtraEditors.LabelControl();
      this.memoEdit8 = new DevExpress.XtraEditors.MemoEdit();
      this.labelControl41 = new DevExpress.XtraEditors.LabelControl();
      this.currentDesktopLinksTo = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.serviceName = new DevExpress.XtraEditors.TextEdit();
      this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
      this.cancel = new DevExpress.XtraEditors.SimpleButton();
      this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
      this.SuspendLayout();
      this.labelControl2.Location = new System.Drawing.Point(12, 14);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Text = "Name";
      this.objectName.Location = new System.Drawing.Point(150, 12);
      this.objectName.Name = "objectName";
      this.objectName.Size = new System.Drawing.Size(260, 20);
      this.objectName.TabIndex = 0;
      this.objectName.TextChanged += new System.EventHandler(this.objectName_TextChanged);
      this.labelControl40.Location = new System.Drawing.Point(12, 40);
      this.labelControl40.Name = "labelControl40";
      this.labelControl40.Text = "Description";
      this.memoEdit8.Location = new System.Drawing.Point(150, 38);
      this.memoEdit8.Name = "memoEdit8";
      this.memoEdit8.Size = new System.Drawing.Size(260, 60);
      this.memoEdit8.TabIndex = 1;
      this.labelControl41.Location = new System.Drawing.Point(12, 106);
      this.labelControl41.Name = "labelControl41";
      this.labelControl41.Text = "Linked account";
      this.currentDesktopLinksTo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.currentDesktopLinksTo.Location = new System.Drawing.Point(150, 104);
      this.currentDesktopLinksTo.Name = "currentDesktopLinksTo";
      this.currentDesktopLinksTo.Size = new System.Drawing.Size(260, 20);
      this.currentDesktopLinksTo.TabIndex = 2;
      this.currentDesktopLinksTo.Enter += new System.EventHandler(this.currentDesktopLinksTo_SelectedIndexChanged);
      this.labelControl1.Location = new System.Drawing.Point(12, 132);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Text = "Service name";
      this.serviceName.Location = new System.Drawing.Point(150, 130);
      this.serviceName.Name = "serviceName";
      this.serviceName.Size = new System.Drawing.Size(260, 20);
      this.serviceName.TabIndex = 3;
      this.simpleButton4.Location = new System.Drawing.Point(416, 129);
      this.simpleButton4.Name = "simpleButton4";
      this.simpleButton4.Size = new System.Drawing.Size(90, 23);
      this.simpleButton4.TabIndex = 4;
      this.simpleButton4.Text = "Browse...";
      this.simpleButton4.Click += new System.EventHandler(this.browseServiceAccounts_Click);
      this.simpleButton2.Location = new System.Drawing.Point(150, 162);
      this.simpleButton2.Name = "simpleButton2";
      this.simpleButton2.Size = new System.Drawing.Size(90, 23);
      this.simpleButton2.TabIndex = 5;
      this.simpleButton2.Text = "Save";
      this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
      this.cancel.Visible = false;
      this.cancel.Location = new System.Drawing.Point(246, 162);
      this.cancel.Name = "cancel";
      this.cancel.Size = new System.Drawing.Size(90, 23);
      this.cancel.TabIndex = 6;
      this.cancel.Text = "Cancel";
      conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
      conditionValidationRule1.ErrorText = "A name is required.";
      this.dxValidationProvider1.SetValidationRule(this.objectName, conditionValidationRule1);
      conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
      conditionValidationRule2.ErrorText = "A service name is required.";
      this.dxValidationProvider1.SetValidationRule(this.serviceName, conditionValidationRule2);
      this.Controls.Add(this.labelControl2);
      this.Controls.Add(this.objectName);
      this.Controls.Add(this.labelControl40);
      this.Controls.Add(this.memoEdit8);
      this.Controls.Add(this.labelControl41);
      this.Controls.Add(this.currentDesktopLinksTo);
      this.Controls.Add(this.labelControl1);
      this.Controls.Add(this.serviceName);
      this.Controls.Add(this.simpleButton4);
      this.Controls.Add(this.simpleButton2);
      this.Controls.Add(this.cancel);
      this.Name = "ManageServiceAccount";
      this.Size = new System.Drawing.Size(540, 200);
      this.ResumeLayout(false);
    }
  }
}
