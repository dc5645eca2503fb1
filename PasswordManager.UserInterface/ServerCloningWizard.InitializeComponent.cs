namespace PasswordManager.UserInterface
{
    public partial class ServerCloningWizard
    {
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule notBlankRule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.wizardPage1 = new DevExpress.XtraWizard.WizardPage();
            this.wizardPage2 = new DevExpress.XtraWizard.WizardPage();
            this.wizardPage3 = new DevExpress.XtraWizard.WizardPage();
            this.wizardPage5 = new DevExpress.XtraWizard.WizardPage();
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.serverGrid = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.serverSelectedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.titleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chkSelectServerManager = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.cloneGrid = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.selectionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.objectNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.objectDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.typeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.checkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtServerAddress = new DevExpress.XtraEditors.TextEdit();
            this.btnTestSelectedServer = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtNewName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtNewDescription = new DevExpress.XtraEditors.MemoEdit();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.memoLog = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.serverGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cloneGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            notBlankRule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            notBlankRule.ErrorText = "A value is required.";
            // 
            // welcomeWizardPage1
            // 
            this.welcomeWizardPage1.Text = "Server Cloning Wizard";
            this.welcomeWizardPage1.DescriptionText = "This wizard copies a processing server and the objects that belong to it to another machine.";
            // 
            // wizardPage1: the server to clone; a click on a row selects it.
            // 
            this.wizardPage1.Text = "Server to clone";
            this.wizardPage1.DescriptionText = "Click the server to clone.";
            this.wizardPage1.Controls.Add(this.serverGrid);
            this.serverGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serverGrid.MainView = this.gridView1;
            this.serverGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.serverSelectedColumn,
            this.titleColumn});
            this.gridView1.GridControl = this.serverGrid;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.Click += this.HandleServerRowClick;
            this.serverSelectedColumn.Caption = "Selected";
            this.serverSelectedColumn.ColumnEdit = this.chkSelectServerManager;
            this.serverSelectedColumn.FieldName = "SelectionColumn";
            this.serverSelectedColumn.Visible = true;
            this.serverSelectedColumn.VisibleIndex = 0;
            this.serverSelectedColumn.Width = 60;
            this.titleColumn.Caption = "Name";
            this.titleColumn.FieldName = "Name";
            this.titleColumn.Visible = true;
            this.titleColumn.VisibleIndex = 1;
            // 
            // wizardPage2: the objects of that server to clone.
            // 
            this.wizardPage2.Text = "Objects to clone";
            this.wizardPage2.DescriptionText = "Tick the objects to copy to the new server.";
            this.wizardPage2.Controls.Add(this.cloneGrid);
            this.cloneGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cloneGrid.MainView = this.gridView2;
            this.cloneGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.selectionColumn,
            this.objectNameColumn,
            this.objectDescriptionColumn,
            this.typeColumn});
            this.gridView2.GridControl = this.cloneGrid;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.selectionColumn.Caption = "Clone";
            this.selectionColumn.ColumnEdit = this.checkEdit1;
            this.selectionColumn.FieldName = "SelectionColumn";
            this.selectionColumn.Visible = true;
            this.selectionColumn.VisibleIndex = 0;
            this.selectionColumn.Width = 50;
            this.objectNameColumn.Caption = "Name";
            this.objectNameColumn.FieldName = "Name";
            this.objectNameColumn.OptionsColumn.AllowEdit = false;
            this.objectNameColumn.Visible = true;
            this.objectNameColumn.VisibleIndex = 1;
            this.objectDescriptionColumn.Caption = "Description";
            this.objectDescriptionColumn.FieldName = "Description";
            this.objectDescriptionColumn.OptionsColumn.AllowEdit = false;
            this.objectDescriptionColumn.Visible = true;
            this.objectDescriptionColumn.VisibleIndex = 2;
            this.typeColumn.Caption = "Type";
            this.typeColumn.FieldName = "Type";
            this.typeColumn.OptionsColumn.AllowEdit = false;
            this.typeColumn.Visible = true;
            this.typeColumn.VisibleIndex = 3;
            // 
            // wizardPage3: the new server.
            // 
            this.wizardPage3.Text = "New server";
            this.wizardPage3.DescriptionText = "Enter the machine of the new server and test the connection to its agent.";
            this.wizardPage3.Controls.Add(this.labelControl1);
            this.wizardPage3.Controls.Add(this.txtServerAddress);
            this.wizardPage3.Controls.Add(this.btnTestSelectedServer);
            this.wizardPage3.Controls.Add(this.labelControl2);
            this.wizardPage3.Controls.Add(this.txtNewName);
            this.wizardPage3.Controls.Add(this.labelControl3);
            this.wizardPage3.Controls.Add(this.txtNewDescription);
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Text = "Machine name:";
            this.txtServerAddress.Location = new System.Drawing.Point(150, 12);
            this.txtServerAddress.Size = new System.Drawing.Size(320, 20);
            this.txtServerAddress.TabIndex = 0;
            this.btnTestSelectedServer.Location = new System.Drawing.Point(480, 10);
            this.btnTestSelectedServer.Size = new System.Drawing.Size(110, 23);
            this.btnTestSelectedServer.TabIndex = 1;
            this.btnTestSelectedServer.Text = "Test connection";
            this.btnTestSelectedServer.Click += new System.EventHandler(this.TestSelectedServer);
            this.labelControl2.Location = new System.Drawing.Point(12, 43);
            this.labelControl2.Text = "New name:";
            this.txtNewName.Location = new System.Drawing.Point(150, 40);
            this.txtNewName.Size = new System.Drawing.Size(320, 20);
            this.txtNewName.TabIndex = 2;
            this.labelControl3.Location = new System.Drawing.Point(12, 71);
            this.labelControl3.Text = "Description:";
            this.txtNewDescription.Location = new System.Drawing.Point(150, 68);
            this.txtNewDescription.Size = new System.Drawing.Size(320, 80);
            this.txtNewDescription.TabIndex = 3;
            this.dxValidationProvider1.SetValidationRule(this.txtServerAddress, notBlankRule);
            this.dxValidationProvider1.SetValidationRule(this.txtNewName, notBlankRule);
            // 
            // wizardPage5: Next starts the cloning, and the log shows its progress.
            // 
            this.wizardPage5.Text = "Clone";
            this.wizardPage5.DescriptionText = "Click Start to clone the server.";
            this.wizardPage5.Controls.Add(this.memoLog);
            this.memoLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoLog.Properties.ReadOnly = true;
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.Text = "Finish";
            // 
            // wizardControl1
            // 
            this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.wizardPage1,
            this.wizardPage2,
            this.wizardPage3,
            this.wizardPage5,
            this.completionWizardPage1});
            this.wizardControl1.SelectedPageChanging += this.PrevNextChange;
            this.wizardControl1.CustomizeCommandButtons += this.CustomizeCommandButtons;
            this.wizardControl1.CancelButtonClick += this.CancelClick;
            this.wizardControl1.FinishButtonClick += this.FinishClick;
            // 
            // ServerCloningWizard
            // 
            this.ClientSize = new System.Drawing.Size(680, 520);
            this.Controls.Add(this.wizardControl1);
            this.Name = "ServerCloningWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Server Cloning Wizard";
            ((System.ComponentModel.ISupportInitialize)(this.serverGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cloneGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
