namespace PasswordManager.UserInterface
{
    public partial class ConfigureJob
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.lblName = new System.Windows.Forms.Label();
            this.NameEdit = new DevExpress.XtraEditors.TextEdit();
            this.lblGroup = new System.Windows.Forms.Label();
            this.comboGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblStart = new System.Windows.Forms.Label();
            this.StartDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.StartTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.lblDescription = new System.Windows.Forms.Label();
            this.DescriptionEdit = new DevExpress.XtraEditors.MemoEdit();
            this.lineMessage = new DevExpress.XtraEditors.LabelControl();
            this.btnSaveAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnLogs = new DevExpress.XtraEditors.SimpleButton();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.AutoSize = true;
            this.lblName.Text = "Name:";
            // 
            // NameEdit
            // 
            this.NameEdit.Location = new System.Drawing.Point(100, 12);
            this.NameEdit.Name = "NameEdit";
            this.NameEdit.Size = new System.Drawing.Size(300, 20);
            this.NameEdit.TabIndex = 0;
            this.NameEdit.Validated += new System.EventHandler(this.NameEdit_Validated);
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Enter a name for the job.";
            this.dxValidationProvider1.SetValidationRule(this.NameEdit, conditionValidationRule1);
            // 
            // lblGroup
            // 
            this.lblGroup.Location = new System.Drawing.Point(12, 41);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.AutoSize = true;
            this.lblGroup.Text = "Group:";
            // 
            // comboGroup
            // 
            this.comboGroup.Location = new System.Drawing.Point(100, 38);
            this.comboGroup.Name = "comboGroup";
            this.comboGroup.Size = new System.Drawing.Size(300, 20);
            this.comboGroup.TabIndex = 1;
            // 
            // lblStart
            // 
            this.lblStart.Location = new System.Drawing.Point(12, 67);
            this.lblStart.Name = "lblStart";
            this.lblStart.AutoSize = true;
            this.lblStart.Text = "Start:";
            // 
            // StartDateEdit
            // 
            this.StartDateEdit.Location = new System.Drawing.Point(100, 64);
            this.StartDateEdit.Name = "StartDateEdit";
            this.StartDateEdit.Size = new System.Drawing.Size(140, 20);
            this.StartDateEdit.TabIndex = 2;
            // 
            // StartTimeEdit
            // 
            this.StartTimeEdit.Location = new System.Drawing.Point(246, 64);
            this.StartTimeEdit.Name = "StartTimeEdit";
            this.StartTimeEdit.Size = new System.Drawing.Size(100, 20);
            this.StartTimeEdit.TabIndex = 3;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(12, 93);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.AutoSize = true;
            this.lblDescription.Text = "Description:";
            // 
            // DescriptionEdit
            // 
            this.DescriptionEdit.Location = new System.Drawing.Point(100, 90);
            this.DescriptionEdit.Name = "DescriptionEdit";
            this.DescriptionEdit.Size = new System.Drawing.Size(300, 80);
            this.DescriptionEdit.TabIndex = 4;
            // 
            // lineMessage
            // 
            this.lineMessage.Location = new System.Drawing.Point(100, 180);
            this.lineMessage.Name = "lineMessage";
            this.lineMessage.Size = new System.Drawing.Size(300, 13);
            this.lineMessage.Visible = false;
            // 
            // btnSaveAll
            // 
            this.btnSaveAll.Location = new System.Drawing.Point(100, 204);
            this.btnSaveAll.Name = "btnSaveAll";
            this.btnSaveAll.Size = new System.Drawing.Size(80, 23);
            this.btnSaveAll.TabIndex = 5;
            this.btnSaveAll.Text = "Save";
            this.btnSaveAll.Click += new System.EventHandler(this.btnSaveAll_Click);
            // 
            // btnLogs
            // 
            this.btnLogs.Location = new System.Drawing.Point(186, 204);
            this.btnLogs.Name = "btnLogs";
            this.btnLogs.Size = new System.Drawing.Size(80, 23);
            this.btnLogs.TabIndex = 6;
            this.btnLogs.Text = "Logs";
            this.btnLogs.Click += new System.EventHandler(this.btnLogs_Click);
            // 
            // ConfigureJob
            // 
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.NameEdit);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.comboGroup);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.StartDateEdit);
            this.Controls.Add(this.StartTimeEdit);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.DescriptionEdit);
            this.Controls.Add(this.lineMessage);
            this.Controls.Add(this.btnSaveAll);
            this.Controls.Add(this.btnLogs);
            this.Name = "ConfigureJob";
            this.Size = new System.Drawing.Size(420, 240);
            this.ResumeLayout(false);
        }
    }
}
