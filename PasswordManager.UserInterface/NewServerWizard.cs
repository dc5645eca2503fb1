using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Management;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraWizard;
using ICSharpCode.TextEditor;
using PasswordManager.Interfaces;
using PasswordManager.JobManager;
using Manager = PasswordManager.Interfaces.Manager;
using Timer = System.Windows.Forms.Timer;

namespace PasswordManager.UserInterface
{
    /// <summary>
    /// Wizard for configuring a processing server and its configuration objects.
    /// </summary>
    public partial class NewServerWizard : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private WizardControl wizardControl;
        private WelcomeWizardPage welcomePage;
        private CompletionWizardPage completionPage;
        private WizardPage objectSelectionPage;
        private WizardPage accessAccountPage;
        private MemoEdit accessAccountDescriptionMemo;
        private DXValidationProvider accessAccountValidationProvider;
        private TextEdit accessAccountNameTextEdit;
        private LabelControl accessAccountLabel1;
        private LabelControl accessAccountLabel2;
        private LabelControl accessAccountLabel3;
        private TextEdit accessAccountPasswordTextEdit;
        private LabelControl accessAccountLabel4;
        private TextEdit accessAccountUserNameTextEdit;
        private WizardPage serverPage;
        private SimpleButton testConnectionButton;
        private MemoEdit serverDescriptionMemo;
        private DXValidationProvider serverValidationProvider;
        private TextEdit serverMachineNameTextEdit;
        private TextEdit serverNameTextEdit;
        private LabelControl serverLabel1;
        private LabelControl serverLabel2;
        private LabelControl serverLabel3;
        private WizardPage mapFileUpdaterPage;
        private SpinEdit mapFilePasswordLengthSpinEdit;
        private MemoEdit mapFileDescriptionMemo;
        private DXValidationProvider mapFileValidationProvider;
        private TextEdit mapFileAccountNameTextEdit;
        private LabelControl mapFileLabel1;
        private LabelControl mapFileLabel2;
        private LabelControl mapFileLabel3;
        private LabelControl mapFileLabel4;
        private LabelControl mapFileLabel5;
        private SimpleButton mapFileGeneratePasswordButton;
        private TextEdit mapFileNameTextEdit;
        private TextEdit mapFileNewPasswordTextEdit;
        private TextEdit mapFileCurrentPasswordTextEdit;
        private WizardPage deployAgentPage;
        private SpinEdit deployPasswordLengthSpinEdit;
        private MemoEdit deployDescriptionMemo;
        private DXValidationProvider deployValidationProvider;
        private TextEdit deployNewPasswordTextEdit;
        private TextEdit deployCurrentPasswordTextEdit;
        private TextEdit deployAccountNameTextEdit;
        private LabelControl deployLabel1;
        private LabelControl deployLabel2;
        private LabelControl deployLabel3;
        private LabelControl deployLabel4;
        private LabelControl deployLabel5;
        private TextEdit deployInstanceNameTextEdit;
        private LabelControl deployLabel6;
        private ComboBoxEdit deployVersionComboBox;
        private TextEdit deployNameTextEdit;
        private LabelControl deployLabel7;
        private SimpleButton deployGeneratePasswordButton;
        private WizardPage serviceRunnerPage;
        private SimpleButton browseServiceButton;
        private MemoEdit serviceDescriptionMemo;
        private DXValidationProvider serviceValidationProvider;
        private LabelControl serviceLabel1;
        private ComboBoxEdit serviceAccountComboBox;
        private LabelControl serviceLabel2;
        private LabelControl serviceLabel3;
        private SimpleButton serviceButton;
        private TextEdit serviceNameTextEdit;
        private LabelControl serviceLabel4;
        private TextEdit serviceAgentNameTextEdit;
        private SplitContainerControl objectSelectionSplitContainer;
        private RadioGroup objectTypeRadioGroup;
        private WizardPage runPackagePage;
        private ContextMenuStrip editorContextMenu;
        private ToolStripMenuItem editorMenuItem1;
        private ToolStripMenuItem editorMenuItem2;
        private ToolStripMenuItem editorMenuItem3;
        private DXValidationProvider runPackageValidationProvider;
        private ToolTipController toolTipController;
        private SplitContainerControl runPackageSplitContainer;
        private MemoEdit runPackageDescriptionMemo;
        private SimpleButton browseFolderButton;
        private LabelControl runPackageLabel1;
        private TextEdit runPackageNameTextEdit;
        private LabelControl runPackageLabel2;
        private TextEdit runPackagePathTextEdit;
        private LabelControl runPackageLabel3;
        internal XmlEditorControl folderContentEditor;
        private SplitContainerControl objectListSplitContainer;
        private GridControl objectsGridControl;
        private GridView objectsGridView;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private MemoEdit instructionsMemo1;
        private MemoEdit instructionsMemo2;
        private MemoEdit instructionsMemo3;
        private MemoEdit instructionsMemo4;
        private TextEdit deployDatabaseNameTextEdit;
        private LabelControl deployDatabaseNameLabel;
        private MemoEdit instructionsMemo5;
        private WizardPage schedulerPage;
        private SimpleButton browseSchedulerButton;
        private MemoEdit schedulerDescriptionMemo;
        private ComboBoxEdit schedulerAccountComboBox;
        private TextEdit schedulerAgentNameTextEdit;
        private LabelControl schedulerLabel1;
        private TextEdit schedulerServiceNameTextEdit;
        private LabelControl schedulerLabel2;
        private LabelControl schedulerLabel3;
        private LabelControl schedulerLabel4;
        private SimpleButton schedulerButton;
        private DXValidationProvider schedulerValidationProvider;

        /// <summary>
        /// The main form.
        /// </summary>
        private readonly MainForm parentForm;

        /// <summary>
        /// The password store.
        /// </summary>
        private readonly PasswordStore passwordStore;

        /// <summary>
        /// The processing server manager.
        /// </summary>
        private readonly Manager server;

        /// <summary>
        /// The access account for the processing server.
        /// </summary>
        private readonly Manager accessAccount;

        /// <summary>
        /// The currently selected manager.
        /// </summary>
        private Manager currentManager;

        /// <summary>
        /// The list of configuration objects that belong to the processing server.
        /// </summary>
        private readonly List<Manager> managers;

        /// <summary>
        /// The machine name of the processing server that was last deployed or tested.
        /// </summary>
        private string deployedMachineName;

        /// <summary>
        /// Flag to indicate the user cancelled editing an object.
        /// </summary>
        private bool cancellingEdit;

        /// <summary>
        /// The array of configuration object wizard pages.
        /// </summary>
        private WizardPage[] wizardPages;

        /// <summary>
        /// Flag to indicate an existing object was selected for editing.
        /// </summary>
        private bool bypassPageChanging;

        /// <summary>
        /// The original text of the next button.
        /// </summary>
        private readonly string defaultNextText;

        #region Caret Variables
        /// <summary>
        /// The current line the caret is on in the editor.
        /// </summary>
        private int currentLine;

        /// <summary>
        /// The current column the caret is on in the editor.
        /// </summary>
        private int currentColumn;

        /// <summary>
        /// The current document offset, ie. character position from start of document.
        /// </summary>
        private int currentOffset;

        /// <summary>
        /// Event handler for the caret changing location.
        /// </summary>
        /// <param name="line">The new line location.</param>
        /// <param name="column">The new column location.</param>
        public delegate void CaretChangeEventHandler(int line, int column);

        /// <summary>
        /// Event that is raised when the caret location changes.
        /// </summary>
        public event CaretChangeEventHandler CaretChangeEvent;
        #endregion

        public PasswordStore PasswordContainer
        {
            get
            {
                return passwordStore;
            }
        }

        /// <summary>
        /// Releases the resources used by the form.
        /// </summary>
        /// <param name="disposing">True to release managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="NewServerWizard"/> class.
        /// </summary>
        public NewServerWizard()
            : base()
        {
            InitializeComponent();

            // The designer's Next caption is kept so it can be put back on pages that are not
            // object pages.
            defaultNextText = wizardControl.NextText;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NewServerWizard"/> class.
        /// </summary>
        /// <param name="parentForm">The parent form.</param>
        /// <param name="passwordStore">The password store.</param>
        public NewServerWizard(MainForm parentForm, PasswordStore passwordStore)
            : this()
        {
            this.parentForm = parentForm;
            this.passwordStore = passwordStore;
            managers = new List<Manager>();

            accessAccount = PasswordContainer.CreateManager(ManagerType.AccessAccount);
            server = PasswordContainer.CreateManager(ManagerType.Server);

            // A new server is linked to its new access account before any page reads either one.
            server.LinksToAccessAccount = accessAccount.Identifier;

            SetupWizardPages();
            SetupAccessAccountForm();
            SetupForm();
            SetupListView();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NewServerWizard"/> class.
        /// </summary>
        /// <param name="parentForm">The parent form.</param>
        /// <param name="passwordStore">The password store.</param>
        /// <param name="server">The processing server for which to create a configuration.</param>
        public NewServerWizard(MainForm parentForm, PasswordStore passwordStore, Manager server)
            : this()
        {
            this.parentForm = parentForm;
            this.passwordStore = passwordStore;
            this.server = server;
            // For an existing server the access account is found through the server's stored link.
            this.accessAccount = PasswordContainer.FindManager(this.server.LinksToAccessAccount);

            // Only objects whose Parent is this server are loaded for editing.
            this.managers = PasswordContainer.ConfigurationObjects.Where(manager => manager.Parent == this.server.Identifier).ToList();

            SetupWizardPages();
            SetupAccessAccountForm();
            SetupForm();
            SetupListView();

            // Editing an existing server skips the welcome page.
            wizardControl.SelectedPage = serverPage;
        }
        #endregion

        #region Setup Form
        /// <summary>
        /// Sets up the array of wizard pages.
        /// </summary>
        private void SetupWizardPages()
        {
            // Setup wizard pages.
            this.wizardPages = new WizardPage[] { mapFileUpdaterPage, deployAgentPage, runPackagePage, serviceRunnerPage, schedulerPage };
            // Back is turned off on object pages so an edit can only finish by saving or by
            // cancelling.
            foreach (WizardPage page in this.wizardPages)
            {
                page.AllowBack = false;
            }

            // Setup caret changed event handler.
            folderContentEditor.ActiveTextAreaControl.Caret.PositionChanged += new EventHandler(OnCaretChangedEvent);
        }

        /// <summary>
        /// Sets up the access account form.
        /// </summary>
        private void SetupAccessAccountForm()
        {
            accessAccountNameTextEdit.Text = accessAccount.Name;
            accessAccountDescriptionMemo.Text = accessAccount.Description;
            accessAccountUserNameTextEdit.Text = accessAccount.AccountName;
            accessAccountPasswordTextEdit.Text = accessAccount.CurrentPassword;
        }

        /// <summary>
        /// Saves the access account.
        /// </summary>
        /// <returns>True if the account was saved, otherwise false.</returns>
        public bool SaveAccessAccount()
        {
            bool savedOK = false;

            if (!accessAccountValidationProvider.Validate())
            {
                return savedOK;
            }

            accessAccount.Name = accessAccountNameTextEdit.Text;
            accessAccount.Description = accessAccountDescriptionMemo.Text;
            accessAccount.AccountName = accessAccountUserNameTextEdit.Text;
            accessAccount.CurrentPassword = accessAccountPasswordTextEdit.Text;

            savedOK = true;
            return savedOK;
        }

        /// <summary>
        /// Sets up the main form.
        /// </summary>
        private void SetupForm()
        {
            serverNameTextEdit.Text = server.Name;
            serverMachineNameTextEdit.Text = server.MachineName;
            serverDescriptionMemo.Text = server.Description;

            // Save the processing server machine name so we know whether it has been deployed.
            if (server.IsDeployed)
            {
                deployedMachineName = serverMachineNameTextEdit.Text;
            }
        }

        /// <summary>
        /// Saves the processing server configuration.
        /// </summary>
        /// <returns>True if the processing server configuration was saved, otherwise false.</returns>
        public bool SaveServer()
        {
            bool savedOK = false;

            if (!serverValidationProvider.Validate())
            {
                return savedOK;
            }

            server.Name = serverNameTextEdit.Text;
            server.MachineName = serverMachineNameTextEdit.Text;
            server.Description = serverDescriptionMemo.Text;
            server.UseLocalSystem = true;

            // The server is still deployed if the machine name has not changed.
            server.IsDeployed = server.MachineName == deployedMachineName;
            savedOK = TestServerConnection(false);

            return savedOK;
        }

        /// <summary>
        /// Sets up the configuration object list view.
        /// </summary>
        private void SetupListView()
        {
            // The grid is bound to a snapshot of the managers, so changes made later show up only
            // after this method runs again.
            objectsGridControl.DataSource = managers.Select(manager => new DisplayManager()
            {
                Manager = manager,
                Type = manager.Type,
                Name = manager.Name,
                Description = manager.Description
            }).ToList();
        }
        #endregion

        #region Wizard Event Handlers
        /// <summary>
        /// Respond to page changing event.
        /// </summary>
        /// <param name="sender">Object that sent this event.</param>
        /// <param name="e">The event arguments.</param>
        private void wizardControl_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            // Leaving the server page saves the fields and tests the connection; a failed save or
            // test cancels the move so the user stays on the page.
            if (e.PrevPage == serverPage)
            {
                // Save the server process info.
                if (SaveServer())
                {
                    return;
                }

                e.Cancel = true;
            }
            else if (e.PrevPage == accessAccountPage)
            {
                // Save the access account.
                if (SaveAccessAccount())
                {
                    return;
                }

                e.Cancel = true;
            }
            else if (e.PrevPage == objectSelectionPage && e.Direction == Direction.Forward)
            {
                string selObjectType;
                // When a grid row was double-clicked, the object type comes from the chosen
                // manager rather than from the radio group.
                if (!bypassPageChanging)
                {
                    if (objectTypeRadioGroup.SelectedIndex == -1)
                    {
                        MessageBox.Show(this, "Please select whether you are creating a new configuration object or editing an existing one.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        e.Cancel = true;
                        return;
                    }

                    // The radio item values are ManagerType names as strings, which
                    // PerformPageSetup parses back into the enum.
                    selObjectType = (string)objectTypeRadioGroup.Properties.Items[objectTypeRadioGroup.SelectedIndex].Value;
                }
                else
                {
                    selObjectType = this.currentManager.Type.ToString();
                }

                // Choosing AccessAccount skips all object pages and goes straight to the
                // completion page.
                if (selObjectType == "AccessAccount")
                {
                    e.Page = completionPage;
                    return;
                }

                PerformPageSetup(e, selObjectType);
            }
            else if (this.cancellingEdit)
            {
                this.cancellingEdit = false;
            }
            else if (this.wizardPages.Contains(e.PrevPage)) // Check if previous page was one of the configuration object pages.
            {
                // Save the object that was being edited.
                if (SaveCurrentObject(e))
                {
                    e.Page = objectSelectionPage;
                    SetupListView();
                    return;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else if (e.PrevPage == completionPage)
            {
                // Going back from the completion page returns to the selection page instead of the
                // page shown before it.
                if (e.Direction == Direction.Backward)
                {
                    e.Page = objectSelectionPage;
                    return;
                }

                // Moving forward from the completion page writes everything to the store.
                SaveConfiguration();
            }
        }

        /// <summary>
        /// Handles the CancelButtonClick event of the wizard control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void wizardControl_CancelButtonClick(object sender, CancelEventArgs e)
        {
            // Cancel on an object page only abandons that object; on any other page the wizard
            // closes as usual.
            if (this.wizardPages.Contains(wizardControl.SelectedPage))
            {
                // User is editing an object.
                if (this.currentManager.IsNew)
                {
                    // The links its setup made are dropped with it.
                    server.Dependencies.Remove(this.currentManager.Identifier);
                    accessAccount.Dependencies.Remove(this.currentManager.Identifier);
                    this.currentManager = null;
                }

                // The cancel is suppressed so the form stays open, and the flag tells the
                // page-changing handler not to save.
                e.Cancel = true;
                this.cancellingEdit = true;

                // Go back to the main page.
                wizardControl.SelectedPage = objectSelectionPage;
            }
        }

        /// <summary>
        /// Saves the configuration object that was edited on the previous page.
        /// </summary>
        /// <param name="e">The WizardPageChangingEventArgs object.</param>
        /// <returns>True if the object was saved, otherwise false.</returns>
        private bool SaveCurrentObject(WizardPageChangingEventArgs e)
        {
            bool savedOK = true;

            if (e.PrevPage == mapFileUpdaterPage)
            {
                return SaveMapFileUpdater(e);
            }

            if (e.PrevPage == deployAgentPage)
            {
                return SaveDeployMapFileAgent(e);
            }

            if (e.PrevPage == serviceRunnerPage)
            {
                return SaveStartServiceAgent(e);
            }

            if (e.PrevPage == schedulerPage)
            {
                return SaveUpdateDataSourceAgent(e);
            }

            if (e.PrevPage == runPackagePage)
            {
                return SaveRunPackageAgent(e);
            }

            return savedOK;
        }

        /// <summary>
        /// Performs the page setup for a selected object.
        /// </summary>
        /// <param name="e">The WizardPageChangingEventArgs object.</param>
        /// <param name="selObjectType">The selected object type.</param>
        private void PerformPageSetup(WizardPageChangingEventArgs e, string selObjectType)
        {
            // Enum.Parse throws if the radio value is not a ManagerType name; a type with no case
            // below leaves the page unchanged.
            ManagerType mType = (ManagerType)Enum.Parse(typeof(ManagerType), selObjectType);
            switch (mType)
            {
                case ManagerType.WindowsAccount:
                    e.Page = mapFileUpdaterPage;
                    SetupMapFileUpdater();
                    break;
                case ManagerType.ConfigurationFile:
                    e.Page = runPackagePage;
                    SetupRunPackageAgent();
                    break;
                case ManagerType.DatabaseAccount:
                    e.Page = deployAgentPage;
                    SetupDeployMapFileAgent();
                    break;
                case ManagerType.TaskScheduler:
                    e.Page = schedulerPage;
                    SetupUpdateDataSourceAgent();
                    break;
                case ManagerType.ServiceAccount:
                    e.Page = serviceRunnerPage;
                    SetupStartServiceAgent();
                    break;
            }
        }
        #endregion
        #region MapFile Updater Event Handlers
        /// <summary>
        /// Sets up the map file updater.
        /// </summary>
        private void SetupMapFileUpdater()
        {
            // For an existing object, chosen by double-clicking in the grid, currentManager is
            // already set and its links exist, so nothing new is created.
            if (!bypassPageChanging)
            {
                this.currentManager = PasswordContainer.CreateManager(ManagerType.WindowsAccount);
                SetupServerLink();
                // Only the map file agent is tied to the access account as well; the other agents
                // link only to the server.
                SetupAccessAccountLink();
            }

            // The flag is reset so the next selection from the radio group creates a new object
            // again.
            bypassPageChanging = false;
            UpdateMapFileUpdaterForm();
        }

        /// <summary>
        /// Update map file updater form with values.
        /// </summary>
        private void UpdateMapFileUpdaterForm()
        {
            mapFileNameTextEdit.Text = this.currentManager.Name;
            mapFileDescriptionMemo.Text = this.currentManager.Description;
            mapFileAccountNameTextEdit.Text = this.currentManager.AccountName;
            mapFileCurrentPasswordTextEdit.Text = this.currentManager.CurrentPassword;
            mapFileNewPasswordTextEdit.Text = this.currentManager.NewPassword;
            mapFilePasswordLengthSpinEdit.Text = Convert.ToString(this.currentManager.PasswordLength);
        }

        /// <summary>
        /// Save the map file updater configuration.
        /// </summary>
        /// <param name="e">The WizardPageChangingEventArgs for validation.</param>
        /// <returns>True if the configuration was saved, otherwise false.</returns>
        private bool SaveMapFileUpdater(WizardPageChangingEventArgs e)
        {
            bool savedOK = false;

            if (!mapFileValidationProvider.Validate())
            {
                return savedOK;
            }

            this.currentManager.Name = mapFileNameTextEdit.Text;
            this.currentManager.Description = mapFileDescriptionMemo.Text;
            this.currentManager.AccountName = mapFileAccountNameTextEdit.Text;
            this.currentManager.CurrentPassword = mapFileCurrentPasswordTextEdit.Text;
            this.currentManager.NewPassword = mapFileNewPasswordTextEdit.Text;
            // Convert.ToInt32 throws on non-numeric text; the spin edit and validation are relied
            // on to supply a number.
            this.currentManager.PasswordLength = Convert.ToInt32(mapFilePasswordLengthSpinEdit.Text);

            // A new object is added to the list only on its first successful save, so saving again
            // after an edit does not add it twice.
            if (this.currentManager.IsNew)
            {
                this.currentManager.IsNew = false;
                this.managers.Add(this.currentManager);
            }

            savedOK = true;
            return savedOK;
        }

        /// <summary>
        /// Generates a password.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void generateMapFilePasswordButton_Click(object sender, EventArgs e)
        {
            // The length comes from the spin edit as shown, so a value changed but not yet saved
            // still sets the length.
            mapFileNewPasswordTextEdit.Text = RandomPassword.Generate(Convert.ToInt32(mapFilePasswordLengthSpinEdit.Text));
        }
        #endregion
        #region Update Map File Agent
        /// <summary>
        /// Sets up the update map file agent.
        /// </summary>
        private void SetupDeployMapFileAgent()
        {
            if (!bypassPageChanging)
            {
                this.currentManager = PasswordContainer.CreateManager(ManagerType.DatabaseAccount);
                SetupServerLink();
            }

            bypassPageChanging = false;
            UpdateDeployMapFileAgentForm();
        }

        /// <summary>
        /// Update update map file agent form with values.
        /// </summary>
        private void UpdateDeployMapFileAgentForm()
        {
            deployNameTextEdit.Text = this.currentManager.Name;
            deployInstanceNameTextEdit.Text = this.currentManager.InstanceName;
            deployDescriptionMemo.Text = this.currentManager.Description;
            deployAccountNameTextEdit.Text = this.currentManager.AccountName;
            deployCurrentPasswordTextEdit.Text = this.currentManager.CurrentPassword;
            deployNewPasswordTextEdit.Text = this.currentManager.NewPassword;
            deployPasswordLengthSpinEdit.Text = Convert.ToString(this.currentManager.PasswordLength);
            deployDatabaseNameTextEdit.Text = this.currentManager.DataSourceName;

            // Only a stored version that appears in the combo list is selected; any other value
            // leaves the previous selection in place.
            if (deployVersionComboBox.Properties.Items.Contains(this.currentManager.Version))
            {
                int verIndex = deployVersionComboBox.Properties.Items.IndexOf(this.currentManager.Version);
                deployVersionComboBox.SelectedIndex = verIndex;
            }

            // Setup the destination database name.
            deployDatabaseNameTextEdit.Properties.ReadOnly = (string)deployVersionComboBox.SelectedItem != "Update";
        }

        /// <summary>
        /// Save the update map file agent configuration.
        /// </summary>
        /// <param name="e">The WizardPageChangingEventArgs for validation.</param>
        /// <returns>True if the configuration was saved, otherwise false.</returns>
        private bool SaveDeployMapFileAgent(WizardPageChangingEventArgs e)
        {
            // Validate the update installer and return false if it's not valid.
            if (!deployValidationProvider.Validate())
            {
                return false;
            }

            // Validation does not cover the combo box, so an empty version choice is checked here
            // and the page change is cancelled.
            if (deployVersionComboBox.SelectedIndex == -1)
            {
                MessageBox.Show(this, "Please select the version of map file agent to create.", "Select Version", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
                return false;
            }

            // The "Update" version requires a destination database name, and the read-only rule
            // above matches this.
            if ((string)deployVersionComboBox.SelectedItem == "Update" && string.IsNullOrEmpty(deployDatabaseNameTextEdit.Text))
            {
                MessageBox.Show(this, "The destination database name is required when updating.", "Error: Database name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
                return false;
            }

            this.currentManager.Name = deployNameTextEdit.Text;
            this.currentManager.InstanceName = deployInstanceNameTextEdit.Text;
            this.currentManager.Description = deployDescriptionMemo.Text;
            this.currentManager.AccountName = deployAccountNameTextEdit.Text;
            this.currentManager.CurrentPassword = deployCurrentPasswordTextEdit.Text;
            this.currentManager.NewPassword = deployNewPasswordTextEdit.Text;
            this.currentManager.Version = (string)deployVersionComboBox.SelectedItem;
            this.currentManager.PasswordLength = Convert.ToInt32(deployPasswordLengthSpinEdit.Text);
            this.currentManager.DataSourceName = deployDatabaseNameTextEdit.Text;

            if (this.currentManager.IsNew)
            {
                this.currentManager.IsNew = false;
                this.managers.Add(this.currentManager);
            }

            return true;
        }

        /// <summary>
        /// Generates a password.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void generateDeployPasswordButton_Click(object sender, EventArgs e)
        {
            int pwLen = Convert.ToInt32(deployPasswordLengthSpinEdit.Text);
            // Only the "Refresh" version asks for punctuation, with the minimum and maximum length
            // both set to the spin value.
            if (deployVersionComboBox.SelectedItem != null && deployVersionComboBox.SelectedItem.ToString() == "Refresh")
            {
                // Generate a new password with at least one punctuation character.
                deployNewPasswordTextEdit.Text = RandomPassword.Generate(pwLen, pwLen, ".!@#$%&$#*+-._", false);
            }
            else
            {
                deployNewPasswordTextEdit.Text = RandomPassword.Generate(pwLen);
            }

            // The generated password reaches the manager when the page is saved, so Cancel drops it.
        }
        #endregion
        #region Service Manager Event Handlers
        #region Start Service Manager Event Handlers
        /// <summary>
        /// Sets up the start service agent.
        /// </summary>
        private void SetupStartServiceAgent()
        {
            if (!bypassPageChanging)
            {
                this.currentManager = PasswordContainer.CreateManager(ManagerType.ServiceAccount);
                SetupServerLink();
            }

            bypassPageChanging = false;
            UpdateStartServiceAgentForm();
        }

        /// <summary>
        /// Update start service agent form with values.
        /// </summary>
        private void UpdateStartServiceAgentForm()
        {
            serviceAgentNameTextEdit.Text = this.currentManager.Name;
            serviceDescriptionMemo.Text = this.currentManager.Description;
            serviceNameTextEdit.Text = this.currentManager.ServiceName;
            UpdateServiceAccountList();
        }

        /// <summary>
        /// Updates the service account list.
        /// </summary>
        private void UpdateServiceAccountList()
        {
            // Get the list of manager objects that the current processing server owns.
            var availableAccounts = PasswordContainer.ConfigurationObjects.Where
                (manager => new ManagerType[] { ManagerType.WindowsAccount }.Contains(manager.Type) && manager.Parent == server.Identifier).Distinct();

            // The saved account is the default selection. Until one is saved (the link is still the
            // server), a choice already made in the combo box takes priority.
            var selectedAccountId = this.currentManager.LinksTo;

            if (selectedAccountId == server.Identifier && serviceAccountComboBox.Properties.Items.Count > 0 && serviceAccountComboBox.SelectedItem != null)
            {
                var selAccount = (Manager)serviceAccountComboBox.SelectedItem;
                selectedAccountId = selAccount.Identifier;
            }

            // Load the service account combobox.
            serviceAccountComboBox.Properties.Items.Clear();

            foreach (var account in availableAccounts)
            {
                // Accounts with no name are left out because they would show as blank entries.
                if (!string.IsNullOrEmpty(account.Name))
                {
                    var indx = serviceAccountComboBox.Properties.Items.Add(account);
                    if (account.Identifier == selectedAccountId)
                    {
                        serviceAccountComboBox.SelectedIndex = indx;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the service application.
        /// </summary>
        /// <param name="e">The <see cref="WizardPageChangingEventArgs"/> instance containing the event data.</param>
        /// <returns>True if saved OK, otherwise false.</returns>
        private bool SaveStartServiceAgent(WizardPageChangingEventArgs e)
        {
            bool savedOK = false;

            if (!serviceValidationProvider.Validate())
            {
                return savedOK;
            }

            this.currentManager.Name = serviceAgentNameTextEdit.Text;
            this.currentManager.Description = serviceDescriptionMemo.Text;
            // The account chosen in the combo box becomes the link and records the dependency, as
            // the service account editor keeps them; with none chosen, LinksTo stays as set by
            // SetupServerLink.
            var account = (Manager)serviceAccountComboBox.SelectedItem;
            if (account != null)
            {
                server.Dependencies.Remove(this.currentManager.Identifier);
                this.currentManager.LinksTo = account.Identifier;
                if (account.Dependencies.IndexOf(this.currentManager.Identifier) == -1)
                {
                    account.Dependencies.Add(this.currentManager.Identifier);
                }
            }
            this.currentManager.ServiceName = serviceNameTextEdit.Text;

            if (this.currentManager.IsNew)
            {
                this.currentManager.IsNew = false;
                this.managers.Add(this.currentManager);
            }

            savedOK = true;
            return true;
        }

        /// <summary>
        /// Handles the Click event of the browse service button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SelectSvr_Click(object sender, EventArgs e)
        {
            using (var frm = new BrowseRemoteService(server, this.currentManager))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The chosen service name is written to the manager and the text box together.
                    serviceNameTextEdit.Text = this.currentManager.ServiceName = frm.SelectedItem.Name;
                }
            }
        }
        #endregion
        #endregion
        #region Run Package Agent
        /// <summary>
        /// Sets up the run package agent.
        /// </summary>
        private void SetupRunPackageAgent()
        {
            if (!bypassPageChanging)
            {
                this.currentManager = PasswordContainer.CreateManager(ManagerType.ConfigurationFile);
                SetupServerLink();
            }

            bypassPageChanging = false;
            UpdateRunPackageAgentForm();
        }

        /// <summary>
        /// Update run package agent form with values.
        /// </summary>
        private void UpdateRunPackageAgentForm()
        {
            runPackageNameTextEdit.Text = this.currentManager.Name;
            runPackagePathTextEdit.Text = this.currentManager.Path;
            runPackageDescriptionMemo.Text = this.currentManager.Description;
            
            // An existing object loads its configuration files from the server; a new one starts
            // with an empty editor because no path has been chosen yet.
            if (!this.currentManager.IsNew)
            {
                LoadConfigurationFiles();
            }
            else
            {
                folderContentEditor.Text = string.Empty;
            }
        }

        /// <summary>
        /// Shows a dialog from which the user can select the configuration folder.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void browseFolderButton_Click(object sender, EventArgs e)
        {
            using (var frm = new BrowseRemoteFolderForm(server, this.currentManager))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Picking a file stores the path on the manager and loads its content into
                    // the editor at once.
                    runPackagePathTextEdit.Text = this.currentManager.Path = frm.SelectedItem.Name;
                    LoadConfigurationFiles();
                }
            }
        }

        /// <summary>
        /// Loads the configuration files.
        /// </summary>
        private void LoadConfigurationFiles()
        {
            // Load the configuration file.
            var agent = JobProcessor.CreateServiceForAgent(PasswordContainer, server);
            // Content is read with type "IDE" but written with type "CONFIG" in
            // SaveRunPackageAgent.
            var explorerItem = new ExplorerItem() { Name = runPackagePathTextEdit.Text, Type = "IDE" };

            folderContentEditor.Text = agent.GetExplorerItemContent(explorerItem);
        }

        /// <summary>
        /// Save the run package agent configuration.
        /// </summary>
        /// <param name="e">The WizardPageChangingEventArgs for validation.</param>
        /// <returns>True if the configuration was saved, otherwise false.</returns>
        private bool SaveRunPackageAgent(WizardPageChangingEventArgs e)
        {
            bool savedOK = false;

            if (!runPackageValidationProvider.Validate())
            {
                return savedOK;
            }
            else
            {
                // The edited file is written back to the server only when the editor holds text;
                // an empty editor leaves the remote file alone.
                if (!string.IsNullOrEmpty(folderContentEditor.Text))
                {
                    // Save the currently displayed configuration file if it has been inserted into the TextEditor control.
                    var agent = JobProcessor.CreateServiceForAgent(PasswordContainer, server);
                    var explorerItem = new ExplorerItem() { Name = runPackagePathTextEdit.Text, Type = "CONFIG" };
                    agent.SaveExplorerItemContent(explorerItem, folderContentEditor.Text);

                    this.currentManager.SettingsSaved = true;
                }

                // Mark the rest of the settings as saved.
                foreach (var setting in this.currentManager.Settings)
                {
                    setting.SettingsSaved = true;
                }
            }

            this.currentManager.Name = runPackageNameTextEdit.Text;
            this.currentManager.Path = runPackagePathTextEdit.Text;
            this.currentManager.Description = runPackageDescriptionMemo.Text;
            
            if (this.currentManager.IsNew)
            {
                this.currentManager.IsNew = false;
                this.managers.Add(this.currentManager);
            }

            savedOK = true;
            return savedOK;
        }

        /// <summary>
        /// Tracks the caret location in the editor.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnCaretChangedEvent(object sender, EventArgs e)
        {
            // Update the current location.
            currentLine = folderContentEditor.ActiveTextAreaControl.Caret.Line + 1;
            currentColumn = folderContentEditor.ActiveTextAreaControl.Caret.Column + 1;
            // The raw offset is kept zero-based because FindMarker indexes the document with it.
            currentOffset = folderContentEditor.ActiveTextAreaControl.Caret.Offset;

            // Raise the caret changed event.
            if (this.CaretChangeEvent != null)
            {
                this.CaretChangeEvent(currentLine, currentColumn);
            }
        }

        /// <summary>
        /// Gets the characters that can begin a marker.
        /// </summary>
        private static char[] MarkerStartCharacters
        {
            get
            {
                return "//*".ToCharArray();
            }
        }

        /// <summary>
        /// Gets the characters that end a marker name.
        /// </summary>
        private static char[] MarkerEndCharacters
        {
            get
            {
                return "*".ToCharArray();
            }
        }

        /// <summary>
        /// Get the text between two comment markers in the configuration file on the current selected object.
        /// </summary>
        /// <param name="currentOffset">The caret position.</param>
        /// <param name="markerText">Receives the marker text.</param>
        /// <returns>1 if a marker was found, otherwise -1.</returns>
        private int FindMarker(int currentOffset, StringBuilder markerText)
        {
            var document = folderContentEditor.Document;
            bool foundStart = false;
            bool foundEnd = false;

            try
            {
                // Scans backwards from the caret for a marker start; each pass moves one character
                // left until a start character is met, then either returns, skips past a start
                // marker, or gives up. The loop never sets foundStart or foundEnd, so only the
                // returns inside it end the search.
                while (true)
                {
                    if (!foundStart)
                    {
                        if (currentOffset < 0)
                        {
                            // Reached start of document.
                            return -1;
                        }
                    }

                    if (!foundEnd)
                    {
                        // Guards GetCharAt when the caret sits at or past the end of the text, for
                        // example right after the last character.
                        if (currentOffset >= document.TextLength)
                        {
                            // Reached end of document.
                            return -1;
                        }
                    }

                    // Any exception from reading past the end of the document is caught below and
                    // turned into -1, so callers only ever see 1 or -1.
                    char currentChar = document.GetCharAt(currentOffset);
                    if (!foundStart)
                    {
                        if (MarkerStartCharacters.Contains(currentChar))
                        {
                            var comment = new StringBuilder();
                            int fwdOffset = currentOffset + 1;

                            // Reading one character ahead; if this is past the end, the catch
                            // block returns -1.
                            currentChar = document.GetCharAt(fwdOffset);
                            if (currentChar == '/')
                            {
                                return -1;
                            }

                            while (!MarkerEndCharacters.Contains(currentChar))
                            {
                                comment.Append(currentChar);
                                fwdOffset++;

                                if (fwdOffset >= document.TextLength)
                                {
                                    return -1;
                                }

                                currentChar = document.GetCharAt(fwdOffset);
                            }

                            string markerStartText = "/*" + comment;
                            // When the caret is on a start marker, the offset is moved forward by
                            // the start marker length and the search resumes from there. The
                            // offset only decreases when it is not on a start character, so this
                            // can move the caret position to the right of where the user clicked.
                            if (PasswordStore.IsStartMarker(markerStartText + "*/"))
                            {
                                currentOffset += PasswordStore.StartMarkerLength;
                                continue;
                            }

                            // A plain comment rather than a setting marker ends the search without
                            // a match.
                            if (PasswordStore.IsComment(markerStartText + "*/"))
                            {
                                // Not a start marker.
                                return -1;
                            }

                            // Look for the matching end marker.
                            var endMarker = "/*/" + comment + "*/";
                            // The end marker is searched from just after the name, so an end
                            // marker to the left of the caret is never paired with this start.
                            var endMarkerOffset = document.TextContent.IndexOf(endMarker, fwdOffset);
                            if (endMarkerOffset == -1)
                            {
                                endMarker = "/**/";
                                endMarkerOffset = document.TextContent.IndexOf(endMarker, fwdOffset);
                            }

                            if (endMarkerOffset != -1)
                            {
                                var text = markerStartText + document.TextContent.Substring(fwdOffset, endMarkerOffset - fwdOffset + endMarker.Length);
                                markerText.Append(text);

                                var start = document.OffsetToPosition(currentOffset);
                                var end = document.OffsetToPosition(endMarkerOffset + endMarker.Length);

                                // Selecting the span lets CaptureMarker_Click and the editor's
                                // delete work on exactly the marked text through SelectedText.
                                folderContentEditor.ActiveTextAreaControl.SelectionManager.SetSelection(start, end);

                                // Marker found so we're done here.
                                return 1;
                            }
                            else
                            {
                                return -1;
                            }
                        }
                        else
                        {
                            // Move to the previous character in the document.
                            currentOffset--;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (Exception)
            {
                return -1;
            }

            // We did not find the start marker.
            return -1;
        }

        /// <summary>
        /// Captures a configuration setting marker at the caret.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CaptureMarker_Click(object sender, EventArgs e)
        {
            var markerText = new StringBuilder();
            // Capturing needs both a match and non-empty marker text; FindMarker also sets the
            // editor selection that is read next.
            if (FindMarker(currentOffset, markerText) != -1 && markerText.Length > 0)
            {
                var selText = folderContentEditor.SelectedText;
                // A selection that already holds the marker prefix is refused so markers cannot be
                // nested.
                if (selText.IndexOf(PasswordStore.MarkerPrefix) != -1)
                {
                    // The user tried to create a setting with the existing marker, not allowed.
                    MessageBox.Show(this, "You cannot create a marker on top of an existing marker.", "Capture Invalid", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else
                {
                    if (string.IsNullOrEmpty(selText))
                    {
                        return;
                    }
                }

                // The index of a marker already at the caret decides whether an existing setting
                // is edited or a new one is created.
                var markerIndex = folderContentEditor.IsMarkerPresent();
                var markerSetting = this.currentManager.FindSettingByIndex(markerIndex);
                var isNewSetting = false;

                if (markerSetting == null)
                {
                    markerSetting = new ConfigurationFileSetting();
                    markerSetting.LinksTo = this.currentManager.Identifier;
                    // A new setting gets a fresh identifier and is linked to the current agent
                    // before the dialog opens, so the dialog can refer to it.
                    markerSetting.Identifier = Extensions.CreateIdentifier();

                    // Let the capture marker form know this is a new marker.
                    isNewSetting = true;
                }

                // Only map file and deploy agents of this wizard can supply passwords to a marker;
                // Distinct drops repeated references.
                var availableManagers = managers.Where(manager => new ManagerType[] { ManagerType.DatabaseAccount, ManagerType.WindowsAccount }.Contains(manager.Type)).Distinct();
                using (var captureMarkerFrm = new CaptureConfigSetting(selText, this.parentForm, this.currentManager, markerSetting, isNewSetting, availableManagers))
                {
                    if (captureMarkerFrm.ShowDialog(this) == DialogResult.OK)
                    {
                        // Insert the new marker if the user clicked OK.
                        if (isNewSetting)
                        {
                            // The post-increment hands out the current counter and then advances it,
                            // so an agent at MarkerIndex 3 gives this marker 3 and moves on to 4.
                            markerSetting.MarkerIndex = this.currentManager.MarkerIndex++;
                            // The marker text is written into the editor only for a new setting and
                            // only after OK; editing an existing setting leaves the document
                            // unchanged.
                            folderContentEditor.InsertTextAtCursor(markerSetting.MarkerIndex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the configuration setting marker at the caret.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void RemoveMarker_Click(object sender, EventArgs e)
        {
            StringBuilder markerText = new StringBuilder();
            if (FindMarker(currentOffset, markerText) != -1 && markerText.Length > 0)
            {
                // The editor removes the marker and returns its index, and the matching setting is
                // dropped only when one exists for that index.
                int index = folderContentEditor.DeleteMarker();
                var setting = this.currentManager.FindSettingByIndex(index);
                if (setting != null)
                {
                    this.currentManager.Settings.Remove(setting);
                }
            }
        }
        #endregion
        #region Database Update Agent
        /// <summary>
        /// Sets up the data source agent.
        /// </summary>
        private void SetupUpdateDataSourceAgent()
        {
            if (!bypassPageChanging)
            {
                this.currentManager = PasswordContainer.CreateManager(ManagerType.TaskScheduler);
                SetupServerLink();
            }

            bypassPageChanging = false;
            UpdateUpdateDataSourceAgentForm();
        }

        /// <summary>
        /// Update update data source agent form with values.
        /// </summary>
        private void UpdateUpdateDataSourceAgentForm()
        {
            schedulerAgentNameTextEdit.Text = this.currentManager.Name;
            schedulerDescriptionMemo.Text = this.currentManager.Description;
            schedulerServiceNameTextEdit.Text = this.currentManager.ServiceName;
            UpdateDataSourceServices();
        }

        /// <summary>
        /// Updates the scheduler service account list.
        /// </summary>
        private void UpdateDataSourceServices()
        {
            string curProc;
            string selectedAccountId;
            IEnumerable<Manager> availableAccounts;

            // Remember the existing selection before we clear the collection.
            curProc = this.currentManager.LinksTo;
            selectedAccountId = this.currentManager.LinksToServiceSchedulerAccount;

            // An agent with no saved account keeps the one already selected in the combo box.
            if (string.IsNullOrEmpty(selectedAccountId) && schedulerAccountComboBox.Properties.Items.Count > 0 && schedulerAccountComboBox.SelectedItem != null)
            {
                var selAccount = (Manager)schedulerAccountComboBox.SelectedItem;
                selectedAccountId = selAccount.Identifier;
            }

            // Remove current list so all items appear in proper order.
            schedulerAccountComboBox.Properties.Items.Clear();
            // Clearing the selection stops the combo box from keeping an item that is no longer in
            // the list.
            schedulerAccountComboBox.SelectedItem = null;

            // Load the list of all accounts that can run the scheduler service.
            availableAccounts = parentForm.PasswordContainer.ConfigurationObjects.Where(manager => new ManagerType[] { ManagerType.WindowsAccount, ManagerType.ActiveDirectory }.Contains(manager.Type)).Distinct();
            
            UpdateDataSourceAvailableServices(availableAccounts, curProc, selectedAccountId);
        }

        /// <summary>
        /// Updates the available scheduler service accounts.
        /// </summary>
        /// <param name="availableAccounts">The available accounts.</param>
        /// <param name="curProc">The current processing server.</param>
        /// <param name="selectedAccountId">The selected account.</param>
        private void UpdateDataSourceAvailableServices(IEnumerable<Manager> availableAccounts, string curProc, string selectedAccountId)
        {
            // Update the scheduler account combobox.
            foreach (var account in availableAccounts)
            {
                if (!string.IsNullOrEmpty(account.Name))
                {
                    // Scheduler accounts are offered from any server; map file agents only when
                    // they link to the same target as the current agent.
                    if (account.Type == ManagerType.ActiveDirectory || account.LinksTo == curProc)
                    {
                        // Add the account if it has not been previously added.
                        if (schedulerAccountComboBox.Properties.Items.IndexOf(account) == -1)
                        {
                            var indx = schedulerAccountComboBox.Properties.Items.Add(account);
                            if (account.Identifier == selectedAccountId)
                            {
                                schedulerAccountComboBox.SelectedIndex = indx;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the scheduler agent configuration.
        /// </summary>
        /// <param name="e">The <see cref="WizardPageChangingEventArgs"/> instance containing the event data.</param>
        /// <returns>True if the configuration was saved, otherwise false.</returns>
        private bool SaveUpdateDataSourceAgent(WizardPageChangingEventArgs e)
        {
            bool savedOK = false;

            if (!schedulerValidationProvider.Validate())
            {
                return false;
            }

            // An account must be chosen because it is cast and linked just below.
            if (schedulerAccountComboBox.SelectedIndex == -1)
            {
                MessageBox.Show(this, "Please select a scheduler service account from the list.", "Selection Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            this.currentManager.Name = schedulerAgentNameTextEdit.Text;
            this.currentManager.Description = schedulerDescriptionMemo.Text;
            this.currentManager.ServiceName = schedulerServiceNameTextEdit.Text;
            
            // Link this manager to the scheduler service account.
            this.currentManager.LinksToServiceSchedulerAccount = ((Manager)schedulerAccountComboBox.SelectedItem).Identifier;
            
            if (this.currentManager.IsNew)
            {
                this.currentManager.IsNew = false;
                this.managers.Add(this.currentManager);
            }

            savedOK = true;
            return savedOK;
        }
        #endregion

        /// <summary>
        /// Adds the access account, processing server and configuration objects to the password store and saves it.
        /// </summary>
        private void SaveConfiguration()
        {
            // The access account and server are added to the store only once; after this they are
            // no longer new, so saving again does not add them twice.
            if (accessAccount.IsNew)
            {
                passwordStore.ConfigurationObjects.Add(accessAccount);
                accessAccount.IsNew = false;
            }

            if (server.IsNew)
            {
                passwordStore.ConfigurationObjects.Add(server);
                server.IsNew = false;
            }

            foreach (var manager in managers)
            {
                // Objects already in the store, such as those loaded for an existing server, are
                // not added again.
                if (passwordStore.ConfigurationObjects.IndexOf(manager) == -1)
                {
                    passwordStore.ConfigurationObjects.Add(manager);
                }
            }

            // Everything is written through the main form, so the save happens in one place.
            parentForm.Save();
        }

        /// <summary>
        /// Links the current manager to the access account.
        /// </summary>
        protected void SetupAccessAccountLink()
        {
            this.currentManager.LinksToAccessAccount = accessAccount.Identifier;
            // The dependency is added only if it is not already there, so running setup again for
            // the same object keeps one entry.
            if (accessAccount.Dependencies.IndexOf(this.currentManager.Identifier) == -1)
            {
                accessAccount.Dependencies.Add(this.currentManager.Identifier);
            }
        }

        /// <summary>
        /// Links the current manager to the processing server.
        /// </summary>
        protected void SetupServerLink()
        {
            this.currentManager.LinksTo = server.Identifier;
            // LinksTo and Parent both point at the server; the grid loader for existing servers
            // filters on Parent.
            this.currentManager.Parent = server.Identifier;
            if (server.Dependencies.IndexOf(this.currentManager.Identifier) == -1)
            {
                server.Dependencies.Add(this.currentManager.Identifier);
            }
        }

        /// <summary>
        /// Selects the configuration manager.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void objectsGridControl_DoubleClick(object sender, EventArgs e)
        {
            GridView view = (GridView)objectsGridControl.Views[0];

            // The event arguments are cast to MouseEventArgs because the grid raises double-click
            // with mouse data.
            GridHitInfo info = view.CalcHitInfo(((MouseEventArgs)e).Location);
            // A negative row handle means the click was on a header or on empty space, not on a
            // data row.
            if (info.RowHandle < 0)
            {
                return;
            }

            DisplayManager selObject = (DisplayManager)view.GetRow(info.RowHandle);
            this.currentManager = selObject.Manager;

            // The flag makes the page-changing and setup code use this manager instead of creating
            // a new one.
            bypassPageChanging = true;
            switch (this.currentManager.Type)
            {
                case ManagerType.TaskScheduler:
                    wizardControl.SelectedPage = schedulerPage;
                    break;
                case ManagerType.WindowsAccount:
                    wizardControl.SelectedPage = mapFileUpdaterPage;
                    break;
                case ManagerType.ServiceAccount:
                    wizardControl.SelectedPage = serviceRunnerPage;
                    break;
                case ManagerType.DatabaseAccount:
                    wizardControl.SelectedPage = deployAgentPage;
                    break;
                case ManagerType.ConfigurationFile:
                    wizardControl.SelectedPage = runPackagePage;
                    break;
            }
        }

        /// <summary>
        /// Tests the server connection.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void testConnectionButton_Click(object sender, EventArgs e)
        {
            TestServerConnection(true);
        }

        /// <summary>
        /// Tests the server connection.
        /// </summary>
        /// <param name="showMessage">Whether to show a message when the test succeeds.</param>
        private bool TestServerConnection(bool showMessage)
        {
            try
            {
                // The machine name is recorded before the test so that a success marks this name
                // as the deployed one; a failure clears it below.
                deployedMachineName = serverMachineNameTextEdit.Text;
                var agent = JobProcessor.CreateServiceForAgent(PasswordContainer, deployedMachineName);
                var result = agent.TestConnection("Testing Password.");

                if (showMessage)
                {
                    // Arguments {1} and {2} are placed in reverse order: the version goes into the
                    // {2} slot and the build time into {1}.
                    MessageBox.Show(this, string.Format("Testing of the connection to the processing server on {0} was successful. The processing server is using version {2} that was built on {1} UTC. The ability to read/write/delete in the working folder was also tested.", deployedMachineName, result.TimeStamp, result.Version), "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Clearing the name after a failure means SaveServer will not treat the server as
                // deployed.
                deployedMachineName = string.Empty;
                MessageBox.Show(this, string.Format("Testing of the connection to the processing server failed with this message: {0}.", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Customizes the wizard buttons for the current page.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CustomizeCommandButtonsEventArgs"/> instance containing the event data.</param>
        private void wizardControl_CustomizeCommandButtons(object sender, CustomizeCommandButtonsEventArgs e)
        {
            if (this.wizardPages.Contains(e.Page))
            {
                // Object pages hide Back because leaving them goes through save or cancel; Next
                // becomes the save action.
                e.PrevButton.Visible = false;
                e.NextButton.Text = "Save Configuration";
            }
            else
            {
                e.PrevButton.Visible = true;
                e.NextButton.Text = defaultNextText;
            }
        }

        /// <summary>
        /// Finish the wizard and save changes.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void wizardControl_FinishButtonClick(object sender, CancelEventArgs e)
        {
            SaveConfiguration();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the version combo box.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void deployVersionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setup the destination database name.
            deployDatabaseNameTextEdit.Properties.ReadOnly = (string)deployVersionComboBox.SelectedItem != "Update";
        }
        #region Select Scheduler Service Event Handlers
        /// <summary>
        /// Handles the Click event of the browse scheduler button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void browseSchedulerButton_Click(object sender, EventArgs e)
        {
            using (var frm = new BrowseRemoteScheduler(server, this.currentManager))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    schedulerServiceNameTextEdit.Text = this.currentManager.ServiceName = frm.SelectedItem.Name;
                }
            }
        }
        #endregion

        private void serviceButton_Click(object sender, EventArgs e)
        {
        }

        private void schedulerButton_Click(object sender, EventArgs e)
        {
        }
    }
}
