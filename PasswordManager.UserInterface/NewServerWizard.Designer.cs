namespace PasswordManager.UserInterface
{
    public partial class NewServerWizard
    {
        private DevExpress.XtraEditors.LabelControl mapFileDescriptionLabel;
        private DevExpress.XtraEditors.LabelControl deployDescriptionLabel;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule notBlankRule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.wizardControl = new DevExpress.XtraWizard.WizardControl();
            this.welcomePage = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.serverPage = new DevExpress.XtraWizard.WizardPage();
            this.accessAccountPage = new DevExpress.XtraWizard.WizardPage();
            this.objectSelectionPage = new DevExpress.XtraWizard.WizardPage();
            this.mapFileUpdaterPage = new DevExpress.XtraWizard.WizardPage();
            this.deployAgentPage = new DevExpress.XtraWizard.WizardPage();
            this.runPackagePage = new DevExpress.XtraWizard.WizardPage();
            this.serviceRunnerPage = new DevExpress.XtraWizard.WizardPage();
            this.schedulerPage = new DevExpress.XtraWizard.WizardPage();
            this.completionPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.instructionsMemo3 = new DevExpress.XtraEditors.MemoEdit();
            this.instructionsMemo4 = new DevExpress.XtraEditors.MemoEdit();
            this.serverLabel1 = new DevExpress.XtraEditors.LabelControl();
            this.serverNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.serverLabel2 = new DevExpress.XtraEditors.LabelControl();
            this.serverMachineNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.testConnectionButton = new DevExpress.XtraEditors.SimpleButton();
            this.serverLabel3 = new DevExpress.XtraEditors.LabelControl();
            this.serverDescriptionMemo = new DevExpress.XtraEditors.MemoEdit();
            this.serverValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.accessAccountLabel1 = new DevExpress.XtraEditors.LabelControl();
            this.accessAccountNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.accessAccountLabel2 = new DevExpress.XtraEditors.LabelControl();
            this.accessAccountUserNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.accessAccountLabel3 = new DevExpress.XtraEditors.LabelControl();
            this.accessAccountPasswordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.accessAccountLabel4 = new DevExpress.XtraEditors.LabelControl();
            this.accessAccountDescriptionMemo = new DevExpress.XtraEditors.MemoEdit();
            this.accessAccountValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.objectSelectionSplitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.instructionsMemo1 = new DevExpress.XtraEditors.MemoEdit();
            this.objectTypeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.objectListSplitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.instructionsMemo2 = new DevExpress.XtraEditors.MemoEdit();
            this.objectsGridControl = new DevExpress.XtraGrid.GridControl();
            this.objectsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mapFileLabel1 = new DevExpress.XtraEditors.LabelControl();
            this.mapFileNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mapFileDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.mapFileDescriptionMemo = new DevExpress.XtraEditors.MemoEdit();
            this.mapFileLabel2 = new DevExpress.XtraEditors.LabelControl();
            this.mapFileAccountNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mapFileLabel3 = new DevExpress.XtraEditors.LabelControl();
            this.mapFileCurrentPasswordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mapFileLabel4 = new DevExpress.XtraEditors.LabelControl();
            this.mapFileNewPasswordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mapFileGeneratePasswordButton = new DevExpress.XtraEditors.SimpleButton();
            this.mapFileLabel5 = new DevExpress.XtraEditors.LabelControl();
            this.mapFilePasswordLengthSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.mapFileValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.deployLabel1 = new DevExpress.XtraEditors.LabelControl();
            this.deployNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.deployLabel2 = new DevExpress.XtraEditors.LabelControl();
            this.deployInstanceNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.deployLabel3 = new DevExpress.XtraEditors.LabelControl();
            this.deployVersionComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.deployDatabaseNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.deployDatabaseNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.deployLabel4 = new DevExpress.XtraEditors.LabelControl();
            this.deployAccountNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.deployLabel5 = new DevExpress.XtraEditors.LabelControl();
            this.deployCurrentPasswordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.deployLabel6 = new DevExpress.XtraEditors.LabelControl();
            this.deployNewPasswordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.deployGeneratePasswordButton = new DevExpress.XtraEditors.SimpleButton();
            this.deployLabel7 = new DevExpress.XtraEditors.LabelControl();
            this.deployPasswordLengthSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.deployDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.deployDescriptionMemo = new DevExpress.XtraEditors.MemoEdit();
            this.deployValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.runPackageSplitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.runPackageLabel1 = new DevExpress.XtraEditors.LabelControl();
            this.runPackageNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.runPackageLabel2 = new DevExpress.XtraEditors.LabelControl();
            this.runPackagePathTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.browseFolderButton = new DevExpress.XtraEditors.SimpleButton();
            this.runPackageLabel3 = new DevExpress.XtraEditors.LabelControl();
            this.runPackageDescriptionMemo = new DevExpress.XtraEditors.MemoEdit();
            this.instructionsMemo5 = new DevExpress.XtraEditors.MemoEdit();
            this.folderContentEditor = new PasswordManager.UserInterface.XmlEditorControl();
            this.editorContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editorMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.editorMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.editorMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipController = new DevExpress.Utils.ToolTipController();
            this.runPackageValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.serviceLabel1 = new DevExpress.XtraEditors.LabelControl();
            this.serviceAgentNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.serviceLabel2 = new DevExpress.XtraEditors.LabelControl();
            this.serviceNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.browseServiceButton = new DevExpress.XtraEditors.SimpleButton();
            this.serviceLabel3 = new DevExpress.XtraEditors.LabelControl();
            this.serviceAccountComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.serviceButton = new DevExpress.XtraEditors.SimpleButton();
            this.serviceLabel4 = new DevExpress.XtraEditors.LabelControl();
            this.serviceDescriptionMemo = new DevExpress.XtraEditors.MemoEdit();
            this.serviceValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.schedulerLabel1 = new DevExpress.XtraEditors.LabelControl();
            this.schedulerAgentNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.schedulerLabel2 = new DevExpress.XtraEditors.LabelControl();
            this.schedulerServiceNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.browseSchedulerButton = new DevExpress.XtraEditors.SimpleButton();
            this.schedulerLabel3 = new DevExpress.XtraEditors.LabelControl();
            this.schedulerAccountComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.schedulerButton = new DevExpress.XtraEditors.SimpleButton();
            this.schedulerLabel4 = new DevExpress.XtraEditors.LabelControl();
            this.schedulerDescriptionMemo = new DevExpress.XtraEditors.MemoEdit();
            this.schedulerValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objectSelectionSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectListSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.runPackageSplitContainer)).BeginInit();
            this.objectSelectionPage.SuspendLayout();
            this.runPackagePage.SuspendLayout();
            this.SuspendLayout();
            notBlankRule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            notBlankRule.ErrorText = "A value is required.";
            // 
            // welcomePage
            // 
            this.welcomePage.Text = "New Server Wizard";
            this.welcomePage.Controls.Add(this.instructionsMemo3);
            this.instructionsMemo3.Location = new System.Drawing.Point(12, 12);
            this.instructionsMemo3.Size = new System.Drawing.Size(560, 120);
            this.instructionsMemo3.Properties.ReadOnly = true;
            this.instructionsMemo3.Text = "This wizard sets up a processing server, its access account and the configuration objects that run on it. Click Next to continue.";
            // 
            // serverPage
            // 
            this.serverPage.Text = "Processing server";
            this.serverPage.DescriptionText = "Enter the processing server and test the connection to its agent.";
            this.serverPage.Controls.Add(this.serverLabel1);
            this.serverPage.Controls.Add(this.serverNameTextEdit);
            this.serverPage.Controls.Add(this.serverLabel2);
            this.serverPage.Controls.Add(this.serverMachineNameTextEdit);
            this.serverPage.Controls.Add(this.testConnectionButton);
            this.serverPage.Controls.Add(this.serverLabel3);
            this.serverPage.Controls.Add(this.serverDescriptionMemo);
            this.serverLabel1.Location = new System.Drawing.Point(12, 15);
            this.serverLabel1.Text = "Name:";
            this.serverNameTextEdit.Location = new System.Drawing.Point(150, 12);
            this.serverNameTextEdit.Size = new System.Drawing.Size(320, 20);
            this.serverNameTextEdit.TabIndex = 0;
            this.serverLabel2.Location = new System.Drawing.Point(12, 43);
            this.serverLabel2.Text = "Machine name:";
            this.serverMachineNameTextEdit.Location = new System.Drawing.Point(150, 40);
            this.serverMachineNameTextEdit.Size = new System.Drawing.Size(320, 20);
            this.serverMachineNameTextEdit.TabIndex = 1;
            this.testConnectionButton.Location = new System.Drawing.Point(480, 38);
            this.testConnectionButton.Size = new System.Drawing.Size(110, 23);
            this.testConnectionButton.TabIndex = 2;
            this.testConnectionButton.Text = "Test connection";
            this.testConnectionButton.Click += new System.EventHandler(this.testConnectionButton_Click);
            this.serverLabel3.Location = new System.Drawing.Point(12, 71);
            this.serverLabel3.Text = "Description:";
            this.serverDescriptionMemo.Location = new System.Drawing.Point(150, 68);
            this.serverDescriptionMemo.Size = new System.Drawing.Size(320, 80);
            this.serverDescriptionMemo.TabIndex = 3;
            this.serverValidationProvider.SetValidationRule(this.serverNameTextEdit, notBlankRule);
            this.serverValidationProvider.SetValidationRule(this.serverMachineNameTextEdit, notBlankRule);
            // 
            // accessAccountPage
            // 
            this.accessAccountPage.Text = "Access account";
            this.accessAccountPage.DescriptionText = "Enter the account the processing server uses.";
            this.accessAccountPage.Controls.Add(this.accessAccountLabel1);
            this.accessAccountPage.Controls.Add(this.accessAccountNameTextEdit);
            this.accessAccountPage.Controls.Add(this.accessAccountLabel2);
            this.accessAccountPage.Controls.Add(this.accessAccountUserNameTextEdit);
            this.accessAccountPage.Controls.Add(this.accessAccountLabel3);
            this.accessAccountPage.Controls.Add(this.accessAccountPasswordTextEdit);
            this.accessAccountPage.Controls.Add(this.accessAccountLabel4);
            this.accessAccountPage.Controls.Add(this.accessAccountDescriptionMemo);
            this.accessAccountLabel1.Location = new System.Drawing.Point(12, 15);
            this.accessAccountLabel1.Text = "Name:";
            this.accessAccountNameTextEdit.Location = new System.Drawing.Point(150, 12);
            this.accessAccountNameTextEdit.Size = new System.Drawing.Size(320, 20);
            this.accessAccountNameTextEdit.TabIndex = 0;
            this.accessAccountLabel2.Location = new System.Drawing.Point(12, 43);
            this.accessAccountLabel2.Text = "User name:";
            this.accessAccountUserNameTextEdit.Location = new System.Drawing.Point(150, 40);
            this.accessAccountUserNameTextEdit.Size = new System.Drawing.Size(320, 20);
            this.accessAccountUserNameTextEdit.TabIndex = 1;
            this.accessAccountLabel3.Location = new System.Drawing.Point(12, 71);
            this.accessAccountLabel3.Text = "Password:";
            this.accessAccountPasswordTextEdit.Location = new System.Drawing.Point(150, 68);
            this.accessAccountPasswordTextEdit.Size = new System.Drawing.Size(320, 20);
            this.accessAccountPasswordTextEdit.TabIndex = 2;
            this.accessAccountPasswordTextEdit.Properties.PasswordChar = '*';
            this.accessAccountLabel4.Location = new System.Drawing.Point(12, 99);
            this.accessAccountLabel4.Text = "Description:";
            this.accessAccountDescriptionMemo.Location = new System.Drawing.Point(150, 96);
            this.accessAccountDescriptionMemo.Size = new System.Drawing.Size(320, 80);
            this.accessAccountDescriptionMemo.TabIndex = 3;
            this.accessAccountValidationProvider.SetValidationRule(this.accessAccountNameTextEdit, notBlankRule);
            this.accessAccountValidationProvider.SetValidationRule(this.accessAccountUserNameTextEdit, notBlankRule);
            // 
            // objectSelectionPage
            // 
            this.objectSelectionPage.Text = "Configuration objects";
            this.objectSelectionPage.DescriptionText = "Choose a type to create a new object, or double-click an object to edit it.";
            this.objectSelectionPage.Controls.Add(this.objectSelectionSplitContainer);
            this.objectSelectionSplitContainer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel1;
            this.objectSelectionSplitContainer.Horizontal = true;
            this.objectSelectionSplitContainer.Size = new System.Drawing.Size(680, 420);
            this.objectSelectionSplitContainer.SplitterPosition = 220;
            this.objectSelectionSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectSelectionSplitContainer.Panel1.Controls.Add(this.objectTypeRadioGroup);
            this.objectSelectionSplitContainer.Panel1.Controls.Add(this.instructionsMemo1);
            this.objectSelectionSplitContainer.Panel2.Controls.Add(this.objectListSplitContainer);
            this.instructionsMemo1.Dock = System.Windows.Forms.DockStyle.Top;
            this.instructionsMemo1.Size = new System.Drawing.Size(220, 60);
            this.instructionsMemo1.Properties.ReadOnly = true;
            this.instructionsMemo1.Text = "To create a new object, choose its type and click Next.";
            this.objectTypeRadioGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectTypeRadioGroup.TabIndex = 0;
            this.objectTypeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("WindowsAccount", "Map file updater"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("DatabaseAccount", "Deploy map file agent"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ConfigurationFile", "Configuration file"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ServiceAccount", "Service runner"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("TaskScheduler", "Scheduler agent"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("AccessAccount", "No new object: finish")});
            this.objectListSplitContainer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel1;
            this.objectListSplitContainer.Horizontal = false;
            this.objectListSplitContainer.Size = new System.Drawing.Size(455, 420);
            this.objectListSplitContainer.SplitterPosition = 50;
            this.objectListSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectListSplitContainer.Panel1.Controls.Add(this.instructionsMemo2);
            this.objectListSplitContainer.Panel2.Controls.Add(this.objectsGridControl);
            this.instructionsMemo2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.instructionsMemo2.Properties.ReadOnly = true;
            this.instructionsMemo2.Text = "To edit an object of this server, double-click it in the list.";
            this.objectsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectsGridControl.MainView = this.objectsGridView;
            this.objectsGridControl.TabIndex = 1;
            this.objectsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.objectsGridView});
            this.objectsGridControl.DoubleClick += new System.EventHandler(this.objectsGridControl_DoubleClick);
            this.objectsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.objectsGridView.GridControl = this.objectsGridControl;
            this.objectsGridView.OptionsBehavior.Editable = false;
            this.objectsGridView.OptionsView.ShowGroupPanel = false;
            this.gridColumn1.Caption = "Name";
            this.gridColumn1.FieldName = "Name";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn2.Caption = "Type";
            this.gridColumn2.FieldName = "Type";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn3.Caption = "Description";
            this.gridColumn3.FieldName = "Description";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // mapFileUpdaterPage
            // 
            this.mapFileUpdaterPage.Text = "Map file updater";
            this.mapFileUpdaterPage.DescriptionText = "Enter the account whose password the map file updater changes.";
            this.mapFileUpdaterPage.Controls.Add(this.mapFileLabel1);
            this.mapFileUpdaterPage.Controls.Add(this.mapFileNameTextEdit);
            this.mapFileUpdaterPage.Controls.Add(this.mapFileLabel2);
            this.mapFileUpdaterPage.Controls.Add(this.mapFileAccountNameTextEdit);
            this.mapFileUpdaterPage.Controls.Add(this.mapFileLabel3);
            this.mapFileUpdaterPage.Controls.Add(this.mapFileCurrentPasswordTextEdit);
            this.mapFileUpdaterPage.Controls.Add(this.mapFileLabel4);
            this.mapFileUpdaterPage.Controls.Add(this.mapFileNewPasswordTextEdit);
            this.mapFileUpdaterPage.Controls.Add(this.mapFileGeneratePasswordButton);
            this.mapFileUpdaterPage.Controls.Add(this.mapFileLabel5);
            this.mapFileUpdaterPage.Controls.Add(this.mapFilePasswordLengthSpinEdit);
            this.mapFileUpdaterPage.Controls.Add(this.mapFileDescriptionLabel);
            this.mapFileUpdaterPage.Controls.Add(this.mapFileDescriptionMemo);
            this.mapFileLabel1.Location = new System.Drawing.Point(12, 15);
            this.mapFileLabel1.Text = "Name:";
            this.mapFileNameTextEdit.Location = new System.Drawing.Point(150, 12);
            this.mapFileNameTextEdit.Size = new System.Drawing.Size(320, 20);
            this.mapFileNameTextEdit.TabIndex = 0;
            this.mapFileLabel2.Location = new System.Drawing.Point(12, 43);
            this.mapFileLabel2.Text = "Account name:";
            this.mapFileAccountNameTextEdit.Location = new System.Drawing.Point(150, 40);
            this.mapFileAccountNameTextEdit.Size = new System.Drawing.Size(320, 20);
            this.mapFileAccountNameTextEdit.TabIndex = 1;
            this.mapFileLabel3.Location = new System.Drawing.Point(12, 71);
            this.mapFileLabel3.Text = "Current password:";
            this.mapFileCurrentPasswordTextEdit.Location = new System.Drawing.Point(150, 68);
            this.mapFileCurrentPasswordTextEdit.Size = new System.Drawing.Size(320, 20);
            this.mapFileCurrentPasswordTextEdit.TabIndex = 2;
            this.mapFileCurrentPasswordTextEdit.Properties.PasswordChar = '*';
            this.mapFileLabel4.Location = new System.Drawing.Point(12, 99);
            this.mapFileLabel4.Text = "New password:";
            this.mapFileNewPasswordTextEdit.Location = new System.Drawing.Point(150, 96);
            this.mapFileNewPasswordTextEdit.Size = new System.Drawing.Size(320, 20);
            this.mapFileNewPasswordTextEdit.TabIndex = 3;
            this.mapFileNewPasswordTextEdit.Properties.PasswordChar = '*';
            this.mapFileGeneratePasswordButton.Location = new System.Drawing.Point(480, 94);
            this.mapFileGeneratePasswordButton.Size = new System.Drawing.Size(110, 23);
            this.mapFileGeneratePasswordButton.TabIndex = 4;
            this.mapFileGeneratePasswordButton.Text = "Generate";
            this.mapFileGeneratePasswordButton.Click += new System.EventHandler(this.generateMapFilePasswordButton_Click);
            this.mapFileLabel5.Location = new System.Drawing.Point(12, 127);
            this.mapFileLabel5.Text = "Password length:";
            this.mapFilePasswordLengthSpinEdit.Location = new System.Drawing.Point(150, 124);
            this.mapFilePasswordLengthSpinEdit.Size = new System.Drawing.Size(80, 20);
            this.mapFilePasswordLengthSpinEdit.TabIndex = 5;
            this.mapFilePasswordLengthSpinEdit.Properties.IsFloatValue = false;
            this.mapFilePasswordLengthSpinEdit.Properties.MaxValue = 128;
            this.mapFilePasswordLengthSpinEdit.Properties.MinValue = 1;
            this.mapFileDescriptionLabel.Location = new System.Drawing.Point(12, 155);
            this.mapFileDescriptionLabel.Text = "Description:";
            this.mapFileDescriptionMemo.Location = new System.Drawing.Point(150, 152);
            this.mapFileDescriptionMemo.Size = new System.Drawing.Size(320, 60);
            this.mapFileDescriptionMemo.TabIndex = 6;
            this.mapFileValidationProvider.SetValidationRule(this.mapFileNameTextEdit, notBlankRule);
            this.mapFileValidationProvider.SetValidationRule(this.mapFileAccountNameTextEdit, notBlankRule);
            this.mapFileValidationProvider.SetValidationRule(this.mapFilePasswordLengthSpinEdit, notBlankRule);
            // 
            // deployAgentPage
            // 
            this.deployAgentPage.Text = "Deploy map file agent";
            this.deployAgentPage.DescriptionText = "Enter the database account and the version of the agent.";
            this.deployAgentPage.Controls.Add(this.deployLabel1);
            this.deployAgentPage.Controls.Add(this.deployNameTextEdit);
            this.deployAgentPage.Controls.Add(this.deployLabel2);
            this.deployAgentPage.Controls.Add(this.deployInstanceNameTextEdit);
            this.deployAgentPage.Controls.Add(this.deployLabel3);
            this.deployAgentPage.Controls.Add(this.deployVersionComboBox);
            this.deployAgentPage.Controls.Add(this.deployDatabaseNameLabel);
            this.deployAgentPage.Controls.Add(this.deployDatabaseNameTextEdit);
            this.deployAgentPage.Controls.Add(this.deployLabel4);
            this.deployAgentPage.Controls.Add(this.deployAccountNameTextEdit);
            this.deployAgentPage.Controls.Add(this.deployLabel5);
            this.deployAgentPage.Controls.Add(this.deployCurrentPasswordTextEdit);
            this.deployAgentPage.Controls.Add(this.deployLabel6);
            this.deployAgentPage.Controls.Add(this.deployNewPasswordTextEdit);
            this.deployAgentPage.Controls.Add(this.deployGeneratePasswordButton);
            this.deployAgentPage.Controls.Add(this.deployLabel7);
            this.deployAgentPage.Controls.Add(this.deployPasswordLengthSpinEdit);
            this.deployAgentPage.Controls.Add(this.deployDescriptionLabel);
            this.deployAgentPage.Controls.Add(this.deployDescriptionMemo);
            this.deployLabel1.Location = new System.Drawing.Point(12, 15);
            this.deployLabel1.Text = "Name:";
            this.deployNameTextEdit.Location = new System.Drawing.Point(150, 12);
            this.deployNameTextEdit.Size = new System.Drawing.Size(320, 20);
            this.deployNameTextEdit.TabIndex = 0;
            this.deployLabel2.Location = new System.Drawing.Point(12, 43);
            this.deployLabel2.Text = "Instance name:";
            this.deployInstanceNameTextEdit.Location = new System.Drawing.Point(150, 40);
            this.deployInstanceNameTextEdit.Size = new System.Drawing.Size(320, 20);
            this.deployInstanceNameTextEdit.TabIndex = 1;
            this.deployLabel3.Location = new System.Drawing.Point(12, 71);
            this.deployLabel3.Text = "Version:";
            this.deployVersionComboBox.Location = new System.Drawing.Point(150, 68);
            this.deployVersionComboBox.Size = new System.Drawing.Size(150, 20);
            this.deployVersionComboBox.TabIndex = 2;
            this.deployVersionComboBox.Properties.Items.AddRange(new object[] {
            "Update",
            "Refresh"});
            this.deployVersionComboBox.SelectedIndexChanged += new System.EventHandler(this.deployVersionComboBox_SelectedIndexChanged);
            this.deployDatabaseNameLabel.Location = new System.Drawing.Point(12, 99);
            this.deployDatabaseNameLabel.Text = "Database name:";
            this.deployDatabaseNameTextEdit.Location = new System.Drawing.Point(150, 96);
            this.deployDatabaseNameTextEdit.Size = new System.Drawing.Size(320, 20);
            this.deployDatabaseNameTextEdit.TabIndex = 3;
            this.deployLabel4.Location = new System.Drawing.Point(12, 127);
            this.deployLabel4.Text = "Account name:";
            this.deployAccountNameTextEdit.Location = new System.Drawing.Point(150, 124);
            this.deployAccountNameTextEdit.Size = new System.Drawing.Size(320, 20);
            this.deployAccountNameTextEdit.TabIndex = 4;
            this.deployLabel5.Location = new System.Drawing.Point(12, 155);
            this.deployLabel5.Text = "Current password:";
            this.deployCurrentPasswordTextEdit.Location = new System.Drawing.Point(150, 152);
            this.deployCurrentPasswordTextEdit.Size = new System.Drawing.Size(320, 20);
            this.deployCurrentPasswordTextEdit.TabIndex = 5;
            this.deployCurrentPasswordTextEdit.Properties.PasswordChar = '*';
            this.deployLabel6.Location = new System.Drawing.Point(12, 183);
            this.deployLabel6.Text = "New password:";
            this.deployNewPasswordTextEdit.Location = new System.Drawing.Point(150, 180);
            this.deployNewPasswordTextEdit.Size = new System.Drawing.Size(320, 20);
            this.deployNewPasswordTextEdit.TabIndex = 6;
            this.deployNewPasswordTextEdit.Properties.PasswordChar = '*';
            this.deployGeneratePasswordButton.Location = new System.Drawing.Point(480, 178);
            this.deployGeneratePasswordButton.Size = new System.Drawing.Size(110, 23);
            this.deployGeneratePasswordButton.TabIndex = 7;
            this.deployGeneratePasswordButton.Text = "Generate";
            this.deployGeneratePasswordButton.Click += new System.EventHandler(this.generateDeployPasswordButton_Click);
            this.deployLabel7.Location = new System.Drawing.Point(12, 211);
            this.deployLabel7.Text = "Password length:";
            this.deployPasswordLengthSpinEdit.Location = new System.Drawing.Point(150, 208);
            this.deployPasswordLengthSpinEdit.Size = new System.Drawing.Size(80, 20);
            this.deployPasswordLengthSpinEdit.TabIndex = 8;
            this.deployPasswordLengthSpinEdit.Properties.IsFloatValue = false;
            this.deployPasswordLengthSpinEdit.Properties.MaxValue = 128;
            this.deployPasswordLengthSpinEdit.Properties.MinValue = 1;
            this.deployDescriptionLabel.Location = new System.Drawing.Point(12, 239);
            this.deployDescriptionLabel.Text = "Description:";
            this.deployDescriptionMemo.Location = new System.Drawing.Point(150, 236);
            this.deployDescriptionMemo.Size = new System.Drawing.Size(320, 50);
            this.deployDescriptionMemo.TabIndex = 9;
            this.deployValidationProvider.SetValidationRule(this.deployNameTextEdit, notBlankRule);
            this.deployValidationProvider.SetValidationRule(this.deployAccountNameTextEdit, notBlankRule);
            this.deployValidationProvider.SetValidationRule(this.deployPasswordLengthSpinEdit, notBlankRule);
            // 
            // runPackagePage
            // 
            this.runPackagePage.Text = "Configuration file";
            this.runPackagePage.DescriptionText = "Choose the configuration folder and mark the settings to update.";
            this.runPackagePage.Controls.Add(this.runPackageSplitContainer);
            this.runPackageSplitContainer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel1;
            this.runPackageSplitContainer.Horizontal = false;
            this.runPackageSplitContainer.Size = new System.Drawing.Size(680, 420);
            this.runPackageSplitContainer.SplitterPosition = 150;
            this.runPackageSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.runPackageSplitContainer.Panel1.Controls.Add(this.runPackageLabel1);
            this.runPackageSplitContainer.Panel1.Controls.Add(this.runPackageNameTextEdit);
            this.runPackageSplitContainer.Panel1.Controls.Add(this.runPackageLabel2);
            this.runPackageSplitContainer.Panel1.Controls.Add(this.runPackagePathTextEdit);
            this.runPackageSplitContainer.Panel1.Controls.Add(this.browseFolderButton);
            this.runPackageSplitContainer.Panel1.Controls.Add(this.runPackageLabel3);
            this.runPackageSplitContainer.Panel1.Controls.Add(this.runPackageDescriptionMemo);
            this.runPackageSplitContainer.Panel1.Controls.Add(this.instructionsMemo5);
            this.runPackageSplitContainer.Panel2.Controls.Add(this.folderContentEditor);
            this.runPackageLabel1.Location = new System.Drawing.Point(12, 15);
            this.runPackageLabel1.Text = "Name:";
            this.runPackageNameTextEdit.Location = new System.Drawing.Point(150, 12);
            this.runPackageNameTextEdit.Size = new System.Drawing.Size(320, 20);
            this.runPackageNameTextEdit.TabIndex = 0;
            this.runPackageLabel2.Location = new System.Drawing.Point(12, 43);
            this.runPackageLabel2.Text = "Folder:";
            this.runPackagePathTextEdit.Location = new System.Drawing.Point(150, 40);
            this.runPackagePathTextEdit.Size = new System.Drawing.Size(320, 20);
            this.runPackagePathTextEdit.TabIndex = 1;
            this.browseFolderButton.Location = new System.Drawing.Point(480, 38);
            this.browseFolderButton.Size = new System.Drawing.Size(110, 23);
            this.browseFolderButton.TabIndex = 2;
            this.browseFolderButton.Text = "Browse...";
            this.browseFolderButton.Click += new System.EventHandler(this.browseFolderButton_Click);
            this.runPackageLabel3.Location = new System.Drawing.Point(12, 71);
            this.runPackageLabel3.Text = "Description:";
            this.runPackageDescriptionMemo.Location = new System.Drawing.Point(150, 68);
            this.runPackageDescriptionMemo.Size = new System.Drawing.Size(320, 40);
            this.runPackageDescriptionMemo.TabIndex = 3;
            this.instructionsMemo5.Location = new System.Drawing.Point(150, 114);
            this.instructionsMemo5.Size = new System.Drawing.Size(440, 30);
            this.instructionsMemo5.Properties.ReadOnly = true;
            this.instructionsMemo5.Text = "Right-click a setting in the file below to capture or remove its marker.";
            this.folderContentEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderContentEditor.ContextMenuStrip = this.editorContextMenu;
            this.folderContentEditor.ActiveTextAreaControl.TextArea.ContextMenuStrip = this.editorContextMenu;
            this.folderContentEditor.TabIndex = 4;
            this.editorContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editorMenuItem1,
            this.editorMenuItem2,
            this.editorMenuItem3});
            this.editorMenuItem1.Text = "Capture setting";
            this.editorMenuItem1.Click += new System.EventHandler(this.CaptureMarker_Click);
            this.editorMenuItem2.Text = "Remove setting";
            this.editorMenuItem2.Click += new System.EventHandler(this.RemoveMarker_Click);
            this.editorMenuItem3.Text = "Options";
            this.editorMenuItem3.Enabled = false;
            this.runPackageValidationProvider.SetValidationRule(this.runPackageNameTextEdit, notBlankRule);
            this.runPackageValidationProvider.SetValidationRule(this.runPackagePathTextEdit, notBlankRule);
            // 
            // serviceRunnerPage
            // 
            this.serviceRunnerPage.Text = "Service runner";
            this.serviceRunnerPage.DescriptionText = "Choose the service and the account it runs as.";
            this.serviceRunnerPage.Controls.Add(this.serviceLabel1);
            this.serviceRunnerPage.Controls.Add(this.serviceAgentNameTextEdit);
            this.serviceRunnerPage.Controls.Add(this.serviceLabel2);
            this.serviceRunnerPage.Controls.Add(this.serviceNameTextEdit);
            this.serviceRunnerPage.Controls.Add(this.browseServiceButton);
            this.serviceRunnerPage.Controls.Add(this.serviceLabel3);
            this.serviceRunnerPage.Controls.Add(this.serviceAccountComboBox);
            this.serviceRunnerPage.Controls.Add(this.serviceButton);
            this.serviceRunnerPage.Controls.Add(this.serviceLabel4);
            this.serviceRunnerPage.Controls.Add(this.serviceDescriptionMemo);
            this.serviceLabel1.Location = new System.Drawing.Point(12, 15);
            this.serviceLabel1.Text = "Name:";
            this.serviceAgentNameTextEdit.Location = new System.Drawing.Point(150, 12);
            this.serviceAgentNameTextEdit.Size = new System.Drawing.Size(320, 20);
            this.serviceAgentNameTextEdit.TabIndex = 0;
            this.serviceLabel2.Location = new System.Drawing.Point(12, 43);
            this.serviceLabel2.Text = "Service name:";
            this.serviceNameTextEdit.Location = new System.Drawing.Point(150, 40);
            this.serviceNameTextEdit.Size = new System.Drawing.Size(320, 20);
            this.serviceNameTextEdit.TabIndex = 1;
            this.browseServiceButton.Location = new System.Drawing.Point(480, 38);
            this.browseServiceButton.Size = new System.Drawing.Size(110, 23);
            this.browseServiceButton.TabIndex = 2;
            this.browseServiceButton.Text = "Browse...";
            this.browseServiceButton.Click += new System.EventHandler(this.SelectSvr_Click);
            this.serviceLabel3.Location = new System.Drawing.Point(12, 71);
            this.serviceLabel3.Text = "Account:";
            this.serviceAccountComboBox.Location = new System.Drawing.Point(150, 68);
            this.serviceAccountComboBox.Size = new System.Drawing.Size(320, 20);
            this.serviceAccountComboBox.TabIndex = 3;
            this.serviceButton.Location = new System.Drawing.Point(480, 66);
            this.serviceButton.Size = new System.Drawing.Size(110, 23);
            this.serviceButton.TabIndex = 4;
            this.serviceButton.Text = "Map";
            this.serviceButton.Click += new System.EventHandler(this.serviceButton_Click);
            this.serviceLabel4.Location = new System.Drawing.Point(12, 99);
            this.serviceLabel4.Text = "Description:";
            this.serviceDescriptionMemo.Location = new System.Drawing.Point(150, 96);
            this.serviceDescriptionMemo.Size = new System.Drawing.Size(320, 80);
            this.serviceDescriptionMemo.TabIndex = 5;
            this.serviceValidationProvider.SetValidationRule(this.serviceAgentNameTextEdit, notBlankRule);
            this.serviceValidationProvider.SetValidationRule(this.serviceNameTextEdit, notBlankRule);
            // 
            // schedulerPage
            // 
            this.schedulerPage.Text = "Scheduler agent";
            this.schedulerPage.DescriptionText = "Choose the scheduler service and the account that runs it.";
            this.schedulerPage.Controls.Add(this.schedulerLabel1);
            this.schedulerPage.Controls.Add(this.schedulerAgentNameTextEdit);
            this.schedulerPage.Controls.Add(this.schedulerLabel2);
            this.schedulerPage.Controls.Add(this.schedulerServiceNameTextEdit);
            this.schedulerPage.Controls.Add(this.browseSchedulerButton);
            this.schedulerPage.Controls.Add(this.schedulerLabel3);
            this.schedulerPage.Controls.Add(this.schedulerAccountComboBox);
            this.schedulerPage.Controls.Add(this.schedulerButton);
            this.schedulerPage.Controls.Add(this.schedulerLabel4);
            this.schedulerPage.Controls.Add(this.schedulerDescriptionMemo);
            this.schedulerLabel1.Location = new System.Drawing.Point(12, 15);
            this.schedulerLabel1.Text = "Name:";
            this.schedulerAgentNameTextEdit.Location = new System.Drawing.Point(150, 12);
            this.schedulerAgentNameTextEdit.Size = new System.Drawing.Size(320, 20);
            this.schedulerAgentNameTextEdit.TabIndex = 0;
            this.schedulerLabel2.Location = new System.Drawing.Point(12, 43);
            this.schedulerLabel2.Text = "Service name:";
            this.schedulerServiceNameTextEdit.Location = new System.Drawing.Point(150, 40);
            this.schedulerServiceNameTextEdit.Size = new System.Drawing.Size(320, 20);
            this.schedulerServiceNameTextEdit.TabIndex = 1;
            this.browseSchedulerButton.Location = new System.Drawing.Point(480, 38);
            this.browseSchedulerButton.Size = new System.Drawing.Size(110, 23);
            this.browseSchedulerButton.TabIndex = 2;
            this.browseSchedulerButton.Text = "Browse...";
            this.browseSchedulerButton.Click += new System.EventHandler(this.browseSchedulerButton_Click);
            this.schedulerLabel3.Location = new System.Drawing.Point(12, 71);
            this.schedulerLabel3.Text = "Account:";
            this.schedulerAccountComboBox.Location = new System.Drawing.Point(150, 68);
            this.schedulerAccountComboBox.Size = new System.Drawing.Size(320, 20);
            this.schedulerAccountComboBox.TabIndex = 3;
            this.schedulerButton.Location = new System.Drawing.Point(480, 66);
            this.schedulerButton.Size = new System.Drawing.Size(110, 23);
            this.schedulerButton.TabIndex = 4;
            this.schedulerButton.Text = "Map";
            this.schedulerButton.Click += new System.EventHandler(this.schedulerButton_Click);
            this.schedulerLabel4.Location = new System.Drawing.Point(12, 99);
            this.schedulerLabel4.Text = "Description:";
            this.schedulerDescriptionMemo.Location = new System.Drawing.Point(150, 96);
            this.schedulerDescriptionMemo.Size = new System.Drawing.Size(320, 80);
            this.schedulerDescriptionMemo.TabIndex = 5;
            this.schedulerValidationProvider.SetValidationRule(this.schedulerAgentNameTextEdit, notBlankRule);
            this.schedulerValidationProvider.SetValidationRule(this.schedulerServiceNameTextEdit, notBlankRule);
            // 
            // completionPage
            // 
            this.completionPage.Text = "Finish";
            this.completionPage.Controls.Add(this.instructionsMemo4);
            this.instructionsMemo4.Location = new System.Drawing.Point(12, 12);
            this.instructionsMemo4.Size = new System.Drawing.Size(560, 120);
            this.instructionsMemo4.Properties.ReadOnly = true;
            this.instructionsMemo4.Text = "Click Finish to save the server, its access account and its objects. Click Back to add or edit objects.";
            // 
            // wizardControl: the object pages follow the selection page, so moving to one of them
            // is a forward move; the completion page is last.
            // 
            this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomePage,
            this.serverPage,
            this.accessAccountPage,
            this.objectSelectionPage,
            this.mapFileUpdaterPage,
            this.deployAgentPage,
            this.runPackagePage,
            this.serviceRunnerPage,
            this.schedulerPage,
            this.completionPage});
            this.wizardControl.SelectedPageChanging += this.wizardControl_SelectedPageChanging;
            this.wizardControl.CancelButtonClick += this.wizardControl_CancelButtonClick;
            this.wizardControl.FinishButtonClick += this.wizardControl_FinishButtonClick;
            this.wizardControl.CustomizeCommandButtons += this.wizardControl_CustomizeCommandButtons;
            // 
            // NewServerWizard
            // 
            this.ClientSize = new System.Drawing.Size(680, 520);
            this.Controls.Add(this.wizardControl);
            this.Name = "NewServerWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Server Wizard";
            ((System.ComponentModel.ISupportInitialize)(this.objectSelectionSplitContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectListSplitContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.runPackageSplitContainer)).EndInit();
            this.objectSelectionPage.ResumeLayout(false);
            this.runPackagePage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
