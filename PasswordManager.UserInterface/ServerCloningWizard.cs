namespace PasswordManager.UserInterface
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraWizard;
    using PasswordManager.UserInterface.Properties;

    /// <summary>
    /// Form to guide users through the process of cloning server objects.
    /// </summary>
    public partial class ServerCloningWizard : XtraForm
    {
        /// <summary>
        /// Parent form.
        /// </summary>
        private readonly MainForm parentForm;

        /// <summary>
        /// <see cref="PasswordManager.Interfaces.PasswordStore"/> containing configuration information.
        /// </summary>
        private readonly PasswordManager.Interfaces.PasswordStore store;

        /// <summary>
        /// The server to clone.
        /// </summary>
        private PasswordManager.Interfaces.Manager serverToClone;

        /// <summary>
        /// The server row that was selected before the current one.
        /// </summary>
        private DisplayManager previousSelectedManager;

        /// <summary>
        /// The server to select in the server list.
        /// </summary>
        private DisplayManager selectedManager;

        /// <summary>
        /// List of display managers to clone.
        /// </summary>
        private readonly List<DisplayManager> displayManagers;

        /// <summary>
        /// The finished cloned server.
        /// </summary>
        private PasswordManager.Interfaces.Manager clonedServer;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        IContainer components = null;

        /// <summary>
        /// The wizard control.
        /// </summary>
        private DevExpress.XtraWizard.WizardControl wizardControl1;

        /// <summary>
        /// Welcome page of the wizard.
        /// </summary>
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;

        /// <summary>
        /// Page for selecting the server to clone.
        /// </summary>
        private DevExpress.XtraWizard.WizardPage wizardPage1;

        /// <summary>
        /// Completion page of the wizard.
        /// </summary>
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;

        /// <summary>
        /// Grid listing the servers that can be cloned.
        /// </summary>
        internal DevExpress.XtraGrid.GridControl serverGrid;

        /// <summary>
        /// View of the server list.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        /// <summary>
        /// Column in the server list.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn serverSelectedColumn;

        /// <summary>
        /// Column in the server list.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn titleColumn;

        /// <summary>
        /// Page for selecting the objects to clone.
        /// </summary>
        private DevExpress.XtraWizard.WizardPage wizardPage2;

        /// <summary>
        /// Grid listing the objects of the selected server.
        /// </summary>
        internal DevExpress.XtraGrid.GridControl cloneGrid;

        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;

        /// <summary>
        /// Column in the server objects list.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn objectNameColumn;

        /// <summary>
        /// Column in the server objects list.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn objectDescriptionColumn;

        /// <summary>
        /// Column in the server objects list.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn typeColumn;

        /// <summary>
        /// Check edit for rows in the server objects list.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkSelectServerManager;

        /// <summary>
        /// Selection column in the server objects list.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn selectionColumn;

        /// <summary>
        /// Check edit for rows in the server objects list.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkEdit1;

        /// <summary>
        /// <see cref="DevExpress.XtraWizard.WizardPage"/> for entering and testing the new server.
        /// </summary>
        private DevExpress.XtraWizard.WizardPage wizardPage3;

        /// <summary>
        /// Wizard validation checker.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;

        /// <summary>
        /// Page to display the results of the cloning.
        /// </summary>
        private DevExpress.XtraWizard.WizardPage wizardPage5;

        /// <summary>
        /// Text box that holds the new log lines.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit memoLog;

        private DevExpress.XtraEditors.TextEdit txtServerAddress;

        private DevExpress.XtraEditors.TextEdit txtNewName;

        private DevExpress.XtraEditors.LabelControl labelControl1;

        private DevExpress.XtraEditors.LabelControl labelControl2;

        private DevExpress.XtraEditors.SimpleButton btnTestSelectedServer;

        private DevExpress.XtraEditors.MemoEdit txtNewDescription;

        private DevExpress.XtraEditors.LabelControl labelControl3;

        #region Properties

        /// <summary>
        /// Gets the store containing the server being cloned.
        /// </summary>
        public PasswordManager.Interfaces.PasswordStore PasswordContainer
        {
            get
            {
                return this.store;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the wizard should open the cloned server in the 
        /// configuration wizard after it is saved.
        /// </summary>
        public bool OpenServerInWizard { get; private set; }

        /// <summary>
        /// Gets the cloned server.
        /// </summary>
        public PasswordManager.Interfaces.Manager ClonedServer
        {
            get
            {
                return this.clonedServer;
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the ServerCloningWizard class.
        /// </summary>
        public ServerCloningWizard()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the ServerCloningWizard class.
        /// </summary>
        /// <param name="parentForm">
        /// Parent <see cref="MainForm"/>.
        /// </param>
        /// <param name="store">
        /// The password store.
        /// </param>
        /// <param name="server">
        /// <see cref="PasswordManager.Interfaces.Manager"/> of type server.
        /// </param>
        public ServerCloningWizard(MainForm parentForm, PasswordManager.Interfaces.PasswordStore store, PasswordManager.Interfaces.Manager server)
            : this()
        {
            this.parentForm = parentForm;
            this.store = store;
            this.serverToClone = server;
            this.displayManagers = new List<DisplayManager>();
            this.InitializeWizard();
        }

        /// <summary>
        /// Event handler for the CustomizeCommandButtons event.
        /// </summary>
        /// <param name="sender">
        /// The object sending the event.
        /// </param>
        /// <param name="e">
        /// Additional event information.
        /// </param>
        private void CustomizeCommandButtons(object sender, CustomizeCommandButtonsEventArgs e)
        {
        }

        /// <summary>
        /// Event handler for the PrevNextChange event.
        /// </summary>
        /// <param name="sender">
        /// The object sending the event.
        /// </param>
        /// <param name="e">
        /// Additional event information.
        /// </param>
        private void PrevNextChange(object sender, WizardPageChangingEventArgs e)
        {
            if (e.PrevPage == this.wizardPage1 && e.Direction == Direction.Forward)
            {
                // Load the objects that belong to the selected server.
                if (this.selectedManager == null)
                {
                    MessageBox.Show(this, Resources.SelectServerToClone, Resources.DoubleClickToSelect, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }

                var targetServer = this.selectedManager.Manager;
                // The list is kept while the server stays the same, once it has been filled.
                if (targetServer != this.serverToClone || this.cloneGrid.DataSource == null)
                {
                    this.serverToClone = targetServer;
                    var list = this.store.ConfigurationObjects.Where(e1 => (e1.Parent == targetServer.Identifier) && !new[] { PasswordManager.Interfaces.ManagerType.Server, PasswordManager.Interfaces.ManagerType.DatabaseAccount, PasswordManager.Interfaces.ManagerType.TaskScheduler }.Contains(e1.Type));
                    this.cloneGrid.DataSource = list.Select(e1 => new DisplayManager { Name = e1.Name, Description = e1.Description, Type = e1.Type, Manager = e1, SelectionColumn = true }).ToList();
                }
            }
            else if (e.PrevPage == this.wizardPage2 && e.Direction == Direction.Forward)
            {
                var list = (List<DisplayManager>)this.cloneGrid.DataSource;
                int count = 0;
                this.displayManagers.Clear();
                foreach (var displayManager in list.Where(dm => dm.SelectionColumn))
                {
                    count++;
                    this.displayManagers.Add(displayManager);
                }

                if (count == 0)
                {
                    MessageBox.Show(this, Resources.SelectChildrenToClone, Resources.NoChildrenSelected, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
            }
            else if (e.PrevPage == this.wizardPage3 && e.Direction == Direction.Forward)
            {
                try
                {
                    if (!this.dxValidationProvider1.Validate())
                    {
                        e.Cancel = true;
                        return;
                    }

                    PasswordManager.JobManager.Communicator.AgentContractClient agent = PasswordManager.JobManager.JobProcessor.CreateServiceForAgent(this.store, this.txtServerAddress.Text);
                    agent.TestConnection(Resources.CloningWizardTestConnection);
                    this.wizardControl1.NextText = Resources.Start;
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(this, string.Format(Resources.ConnectionTestFailed, ex.Message), Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    e.Cancel = true;
                }
            }
            else if (e.PrevPage == this.wizardPage5 && e.Direction == Direction.Forward)
            {
                if (this.wizardControl1.NextText == Resources.Finish)
                {
                    e.Cancel = true;
                    DialogResult result = MessageBox.Show(this, Resources.DoYouWantToConfigureYourNewServer, Resources.Completed, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        this.OpenServerInWizard = true;
                    }

                    this.Close();
                    return;
                }

                // Start button was clicked.
                if (!this.StartCloning())
                {
                    // A failed clone stays on this page with its log.
                    e.Cancel = true;
                    return;
                }

                this.wizardPage5.AllowBack = false;
                this.wizardPage5.AllowCancel = false;
                this.wizardControl1.NextText = Resources.Finish;
                e.Cancel = true;
            }
            else if (e.PrevPage == this.wizardPage5 && e.Direction == Direction.Backward)
            {
                this.wizardControl1.NextText = Resources.Start;
            }
        }

        /// <summary>
        /// Method to start the actual cloning.
        /// </summary>
        /// <returns>
        /// True if the process does not fail, false otherwise.
        /// </returns>
        private bool StartCloning()
        {
            this.clonedServer = new PasswordManager.Interfaces.Manager();
            PasswordManager.Interfaces.Extensions.CopyObject(this.serverToClone, this.clonedServer);
            this.clonedServer.Name = this.txtNewName.Text;
            this.clonedServer.MachineName = this.txtServerAddress.Text;
            this.clonedServer.Description = this.txtNewDescription.Text;
            this.clonedServer.Identifier = PasswordManager.Interfaces.Extensions.CreateIdentifier();
            this.AddLogLine(string.Format(Resources.CloningServerLog, this.serverToClone.Name, this.clonedServer.Name));
            this.AddLogLine(string.Format(Resources.SavingNewServerToDisk, this.clonedServer.Name));

            PasswordManager.JobManager.Communicator.AgentContractClient agent = PasswordManager.JobManager.JobProcessor.CreateServiceForAgent(this.store, this.clonedServer.MachineName);
            PasswordManager.JobManager.Communicator.AgentContractClient originalAgent = PasswordManager.JobManager.JobProcessor.CreateServiceForAgent(this.store, this.serverToClone.MachineName);

            var clonesByOriginalId = new System.Collections.Hashtable();
            var createdManagers = new List<PasswordManager.Interfaces.Manager>();
            createdManagers.Add(this.clonedServer);

            var windowsAccountDisplayManagers = this.displayManagers.Where(dm => dm.Manager.Type == PasswordManager.Interfaces.ManagerType.WindowsAccount);
            foreach (var displayManager in windowsAccountDisplayManagers)
            {
                PasswordManager.Interfaces.Manager clone = DuplicateManager(displayManager, this.clonedServer, createdManagers);
                clone.LinksTo = this.clonedServer.Identifier;
                this.AddLogLine(string.Format(Resources.AddingLinkedObject, displayManager.Manager.Type, displayManager.Manager.Name, clone.Name));
                clonesByOriginalId.Add(displayManager.Manager.Identifier, clone);
            }

            var serviceAccountDisplayManagers = this.displayManagers.Where(dm => dm.Manager.Type == PasswordManager.Interfaces.ManagerType.ServiceAccount);
            foreach (var displayManager in serviceAccountDisplayManagers)
            {
                PasswordManager.Interfaces.Manager clone = DuplicateManager(displayManager, this.clonedServer, createdManagers);
                this.AddLogLine(string.Format(Resources.AddingChilloutPage, displayManager.Manager.Type, displayManager.Manager.Name, clone.Name));

                // If the service account's linked resource is being cloned, make sure the service account points to the correct new resource.
                if (clonesByOriginalId.ContainsKey(clone.LinksTo))
                {
                    clone.LinksTo = ((PasswordManager.Interfaces.Manager)clonesByOriginalId[clone.LinksTo]).Identifier;
                }
            }

            bool cloneSuccessful = this.CloneManagerSettings(this.clonedServer, createdManagers, clonesByOriginalId, originalAgent, agent);

            if (!cloneSuccessful)
            {
                return cloneSuccessful;
            }

            this.AddLogLine(Resources.SavingNotification);
            this.store.ConfigurationObjects.AddRange(createdManagers);
            this.parentForm.Save();
            this.AddLogLine(Resources.SaveCompleted);
            return cloneSuccessful;
        }

        private bool CloneManagerSettings(PasswordManager.Interfaces.Manager server, List<PasswordManager.Interfaces.Manager> clonedObjects, System.Collections.Hashtable clonesByOriginalId, PasswordManager.JobManager.Communicator.AgentContractClient originalAgent, PasswordManager.JobManager.Communicator.AgentContractClient agent)
        {
            var managersWithSettings = this.displayManagers.Where(f => f.Manager.Type == PasswordManager.Interfaces.ManagerType.ConfigurationFile);
            foreach (var displayManager in managersWithSettings)
            {
                PasswordManager.Interfaces.Manager clone = DuplicateManager(displayManager, server, clonedObjects);
                clone.LinksTo = server.Identifier;
                clone.Settings = new List<PasswordManager.Interfaces.ConfigurationFileSetting>();
                this.AddLogLine(string.Format(Resources.CopyingFile, displayManager.Manager.Type, displayManager.Manager.Name, clone.Name));

                PasswordManager.Interfaces.ExplorerItem file = new PasswordManager.Interfaces.ExplorerItem { Name = displayManager.Manager.Path, Type = Resources.File };
                string content = originalAgent.GetExplorerItemContent(file);
                this.AddLogLine(Resources.OriginalContent);
                if (string.IsNullOrEmpty(content))
                {
                    this.AddLogLine(string.Format(Resources.EmptyContent, displayManager.Manager.Name));
                    return false;
                }

                this.AddLogLine(Resources.SavingFile);
                if (string.IsNullOrEmpty(agent.GetExplorerItemContent(file)))
                {
                    this.AddLogLine(string.Format(Resources.NewFileEmpty, displayManager.Manager.Name));
                    return false;
                }

                foreach (var setting in displayManager.Manager.Settings)
                {
                    PasswordManager.Interfaces.ConfigurationFileSetting clonedSetting = new PasswordManager.Interfaces.ConfigurationFileSetting();
                    PasswordManager.Interfaces.Extensions.CopyObject(setting, clonedSetting);
                    if (clonesByOriginalId.ContainsKey(clonedSetting.LinksTo))
                    {
                        clonedSetting.LinksTo = ((PasswordManager.Interfaces.Manager)clonesByOriginalId[clonedSetting.LinksTo]).Identifier;
                    }

                    clone.Settings.Add(clonedSetting);
                    this.AddLogLine(string.Format(Resources.AddingSetting, setting.Name));
                }

                agent.SaveExplorerItemContent(file, content);
            }

            return true;
        }

        private void AddLogLine(string content)
        {
            List<string> lines = new List<string>();
            lines.AddRange(this.memoLog.Lines);
            lines.Add(string.Format(Resources.TimeLogFormat, content));
            this.memoLog.Lines = lines.ToArray();
            this.memoLog.Refresh();
        }

        private static PasswordManager.Interfaces.Manager DuplicateManager(DisplayManager display, PasswordManager.Interfaces.Manager parent, List<PasswordManager.Interfaces.Manager> managers)
        {
            PasswordManager.Interfaces.Manager mgr = new PasswordManager.Interfaces.Manager();
            PasswordManager.Interfaces.Extensions.CopyObject(display.Manager, mgr);
            mgr.Identifier = PasswordManager.Interfaces.Extensions.CreateIdentifier();
            mgr.Parent = parent.Identifier;
            mgr.Name = Resources.CloneOf + display.Name;
            managers.Add(mgr);
            return mgr;
        }

        /// <summary>
        /// Method to initialize the wizard pages.
        /// </summary>
        private void InitializeWizard()
        {
            var items = this.store.ConfigurationObjects.Where(e => e.Type == PasswordManager.Interfaces.ManagerType.Server);
            var list = items.Select(e1 => new DisplayManager { Name = e1.Name, Description = e1.Description, Type = e1.Type, Manager = e1 }).ToList();
            this.serverGrid.DataSource = list;
        }

        private void HandleServerRowClick(object sender, System.EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(view.GridControl.PointToClient(Control.MousePosition));
            if (hitInfo.InRowCell && hitInfo.RowHandle >= 0)
            {
                this.selectedManager = (DisplayManager)view.GetRow(hitInfo.RowHandle);
                if (this.selectedManager != this.previousSelectedManager && this.previousSelectedManager != null)
                {
                    this.previousSelectedManager.SelectionColumn = false;
                }

                this.selectedManager.SelectionColumn = true;
                this.previousSelectedManager = this.selectedManager;
                view.RefreshData();
            }
        }

        private void TestSelectedServer(object sender, System.EventArgs e)
        {
            try
            {
                string machine = this.txtServerAddress.Text;
                PasswordManager.JobManager.Communicator.AgentContractClient agent = PasswordManager.JobManager.JobProcessor.CreateServiceForAgent(this.parentForm.PasswordContainer, machine);
                PasswordManager.Interfaces.ConnectionTestResult result = agent.TestConnection(Resources.TestConnection);
                MessageBox.Show(this, string.Format(Resources.TestResults, machine, result.TimeStamp, result.Version), Resources.Success, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(this, string.Format(Resources.NotAbleToConnect, ex.Message), Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Clean up resources.
        /// </summary>
        /// <param name="disposing">
        /// If true, disposes managed resources as well as unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
