namespace PasswordManager.UserInterface {
    partial class ManageCommonAccount {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.ListBoxControl lstLinkedTo;
        internal DevExpress.XtraGrid.GridControl accountsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView gvASagents;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colIdentifier;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnGenerate;
        private DevExpress.XtraEditors.TextEdit txtCurrentPassword;
        private DevExpress.XtraEditors.TextEdit txtNewPassword;
        private DevExpress.XtraEditors.TextEdit txtAccountName;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraEditors.MemoEdit txtDescription;
        private DevExpress.XtraEditors.SpinEdit txtLength;
        private DevExpress.XtraEditors.MemoEdit txtCurrentActions;
        private DevExpress.XtraEditors.MemoEdit txtNewActions;
        private System.Collections.Generic.List<TDisplayItem> availableAgents;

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
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new DevExpress.XtraEditors.MemoEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.txtAccountName = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.txtCurrentPassword = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.txtNewPassword = new DevExpress.XtraEditors.TextEdit();
            this.btnGenerate = new DevExpress.XtraEditors.SimpleButton();
            this.lengthLabel = new DevExpress.XtraEditors.LabelControl();
            this.txtLength = new DevExpress.XtraEditors.SpinEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.txtCurrentActions = new DevExpress.XtraEditors.MemoEdit();
            this.txtNewActions = new DevExpress.XtraEditors.MemoEdit();
            this.accountsGrid = new DevExpress.XtraGrid.GridControl();
            this.gvASagents = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdentifier = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.lstLinkedTo = new DevExpress.XtraEditors.ListBoxControl();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.SuspendLayout();
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel1;
            this.splitContainerControl1.Horizontal = true;
            this.splitContainerControl1.Size = new System.Drawing.Size(780, 330);
            this.splitContainerControl1.SplitterPosition = 440;
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.TabIndex = 0;
            this.label2.Location = new System.Drawing.Point(12, 14);
            this.label2.Name = "label2";
            this.label2.Text = "Name";
            this.txtName.Location = new System.Drawing.Point(150, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(180, 20);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            this.label3.Location = new System.Drawing.Point(12, 40);
            this.label3.Name = "label3";
            this.label3.Text = "Description";
            this.txtDescription.Location = new System.Drawing.Point(150, 38);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(180, 60);
            this.txtDescription.TabIndex = 2;
            this.label4.Location = new System.Drawing.Point(12, 106);
            this.label4.Name = "label4";
            this.label4.Text = "Account name";
            this.txtAccountName.Location = new System.Drawing.Point(150, 104);
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Size = new System.Drawing.Size(180, 20);
            this.txtAccountName.TabIndex = 3;
            this.label5.Location = new System.Drawing.Point(12, 132);
            this.label5.Name = "label5";
            this.label5.Text = "Current password";
            this.txtCurrentPassword.Properties.PasswordChar = '*';
            this.txtCurrentPassword.Location = new System.Drawing.Point(150, 130);
            this.txtCurrentPassword.Name = "txtCurrentPassword";
            this.txtCurrentPassword.Size = new System.Drawing.Size(180, 20);
            this.txtCurrentPassword.TabIndex = 4;
            this.label7.Location = new System.Drawing.Point(12, 158);
            this.label7.Name = "label7";
            this.label7.Text = "New password";
            this.txtNewPassword.Properties.PasswordChar = '*';
            this.txtNewPassword.Location = new System.Drawing.Point(150, 156);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.Size = new System.Drawing.Size(180, 20);
            this.txtNewPassword.TabIndex = 5;
            this.btnGenerate.Location = new System.Drawing.Point(336, 155);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(90, 23);
            this.btnGenerate.TabIndex = 6;
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            this.lengthLabel.Location = new System.Drawing.Point(12, 184);
            this.lengthLabel.Name = "lengthLabel";
            this.lengthLabel.Text = "Password length";
            this.txtLength.Properties.IsFloatValue = false;
            this.txtLength.Properties.MaxValue = new decimal(128);
            this.txtLength.Location = new System.Drawing.Point(150, 182);
            this.txtLength.Name = "txtLength";
            this.txtLength.Size = new System.Drawing.Size(80, 20);
            this.txtLength.TabIndex = 7;
            this.btnSave.Location = new System.Drawing.Point(150, 214);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.txtCurrentActions.Visible = false;
            this.txtCurrentActions.Location = new System.Drawing.Point(12, 250);
            this.txtCurrentActions.Name = "txtCurrentActions";
            this.txtCurrentActions.Size = new System.Drawing.Size(180, 60);
            this.txtCurrentActions.TabIndex = 9;
            this.txtNewActions.Visible = false;
            this.txtNewActions.Location = new System.Drawing.Point(200, 250);
            this.txtNewActions.Name = "txtNewActions";
            this.txtNewActions.Size = new System.Drawing.Size(180, 60);
            this.txtNewActions.TabIndex = 10;
            this.accountsGrid.MainView = this.gvASagents;
            this.accountsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gvASagents});
            this.accountsGrid.Location = new System.Drawing.Point(8, 8);
            this.accountsGrid.Name = "accountsGrid";
            this.accountsGrid.Size = new System.Drawing.Size(320, 150);
            this.accountsGrid.TabIndex = 11;
            this.gvASagents.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colName,
                this.colDescription,
                this.colIdentifier});
            this.gvASagents.GridControl = this.accountsGrid;
            this.gvASagents.OptionsBehavior.Editable = false;
            this.gvASagents.OptionsView.ShowGroupPanel = false;
            this.gvASagents.Name = "gvASagents";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Caption = "Name";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            this.colDescription.Caption = "Description";
            this.colIdentifier.FieldName = "Identifier";
            this.colIdentifier.Name = "colIdentifier";
            this.colIdentifier.Caption = "Identifier";
            this.btnRemove.Location = new System.Drawing.Point(8, 164);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(156, 23);
            this.btnRemove.TabIndex = 12;
            this.btnRemove.Text = "Link selected machine";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.btnSelect.Location = new System.Drawing.Point(172, 164);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(156, 23);
            this.btnSelect.TabIndex = 13;
            this.btnSelect.Text = "Unlink selected machine";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            this.lstLinkedTo.Location = new System.Drawing.Point(8, 194);
            this.lstLinkedTo.Name = "lstLinkedTo";
            this.lstLinkedTo.Size = new System.Drawing.Size(320, 120);
            this.lstLinkedTo.TabIndex = 14;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "A name is required.";
            this.dxValidationProvider1.SetValidationRule(this.txtName, conditionValidationRule1);
            conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule2.ErrorText = "An account name is required.";
            this.dxValidationProvider1.SetValidationRule(this.txtAccountName, conditionValidationRule2);
            conditionValidationRule3.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule3.ErrorText = "The current password is required.";
            this.dxValidationProvider1.SetValidationRule(this.txtCurrentPassword, conditionValidationRule3);
            this.Controls.Add(this.splitContainerControl1);
            this.splitContainerControl1.Panel1.Controls.Add(this.label2);
            this.splitContainerControl1.Panel1.Controls.Add(this.txtName);
            this.splitContainerControl1.Panel1.Controls.Add(this.label3);
            this.splitContainerControl1.Panel1.Controls.Add(this.txtDescription);
            this.splitContainerControl1.Panel1.Controls.Add(this.label4);
            this.splitContainerControl1.Panel1.Controls.Add(this.txtAccountName);
            this.splitContainerControl1.Panel1.Controls.Add(this.label5);
            this.splitContainerControl1.Panel1.Controls.Add(this.txtCurrentPassword);
            this.splitContainerControl1.Panel1.Controls.Add(this.label7);
            this.splitContainerControl1.Panel1.Controls.Add(this.txtNewPassword);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnGenerate);
            this.splitContainerControl1.Panel1.Controls.Add(this.lengthLabel);
            this.splitContainerControl1.Panel1.Controls.Add(this.txtLength);
            this.splitContainerControl1.Panel1.Controls.Add(this.btnSave);
            this.splitContainerControl1.Panel1.Controls.Add(this.txtCurrentActions);
            this.splitContainerControl1.Panel1.Controls.Add(this.txtNewActions);
            this.splitContainerControl1.Panel2.Controls.Add(this.accountsGrid);
            this.splitContainerControl1.Panel2.Controls.Add(this.btnRemove);
            this.splitContainerControl1.Panel2.Controls.Add(this.btnSelect);
            this.splitContainerControl1.Panel2.Controls.Add(this.lstLinkedTo);
            this.Name = "ManageCommonAccount";
            this.Size = new System.Drawing.Size(780, 330);
            this.ResumeLayout(false);
        }
    }
}
