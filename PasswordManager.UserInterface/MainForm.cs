using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using PasswordManager.Interfaces;

namespace PasswordManager.UserInterface
{
    /// <summary>
    /// Class MainForm
    /// </summary>
    public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// The _container
        /// </summary>
        private PasswordStore _container = null;
        /// <summary>
        /// The _current container key
        /// </summary>
        private Container _currentContainer = null;
        /// <summary>
        /// The open tabs, keyed by the identifier of the item each one edits
        /// </summary>
        private readonly Hashtable _openTabs = new Hashtable();
        /// <summary>
        /// The _login form
        /// </summary>
        private LoginForm _loginForm = null;
        /// <summary>
        /// The _validate key
        /// </summary>
        public bool IsKeyValidated = false;

        /// <summary>
        /// The _drag box from mouse down
        /// </summary>
        private Rectangle _dragBoxFromMouseDown;
        /// <summary>
        /// The row handle of the last clicked grid row
        /// </summary>
        private int _clickedRowHandle;
        /// <summary>
        /// The _last right click
        /// </summary>
        private string _lastRightClick;

        /// <summary>
        /// The _drag point
        /// </summary>
        private Point _dragPoint = Point.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="MainForm"/> class.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            // A stored width of 0 means no size was ever saved. The designer defaults then apply:
            // centred and maximized.
            if (ApplicationConfiguration.FormSize.Width > 0)
            {
                Size = ApplicationConfiguration.FormSize;
                StartPosition = FormStartPosition.Manual;
                var boundingRect = new Rectangle();
                boundingRect.Location = ApplicationConfiguration.FormLocation;
                boundingRect.Size = ApplicationConfiguration.FormSize;
                // The saved position is used only if it still overlaps a connected screen. A
                // window last placed on a monitor that has been removed then keeps its default
                // position.
                if (IsVisibleOnAnyScreen(boundingRect))
                {
                    Location = ApplicationConfiguration.FormLocation;
                }
                // The saved state is applied after the bounds, so a restored maximized window
                // still knows its normal size.
                WindowState = ApplicationConfiguration.FormState;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is encrypted.
        /// </summary>
        /// <value><c>true</c> if this instance is encrypted; otherwise, <c>false</c>.</value>
        public bool IsEncrypted
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets or sets the container.
        /// </summary>
        /// <value>The container.</value>
        public PasswordStore PasswordContainer
        {
            get
            {
                return _container;
            }
            set
            {
                _container = value;
            }
        }

        /// <summary>
        /// Returns the application configurations
        /// </summary>
        /// <value>The configuration.</value>
        public APMS ApplicationConfiguration
        {
            get
            {
                return APMS.Configuration;
            }
        }

        /// <summary>
        /// Returns the APMS job configurations
        /// </summary>
        /// <value>The APMS job.</value>
        public APMSJob APMSJob
        {
            get
            {
                return APMSJob.Configuration;
            }
        }

        /// <summary>
        /// Returns the datafile path
        /// </summary>
        /// <value>The path of file.</value>
        public string DataFilePath
        {
            get
            {
                return APMS.DataFilePath;
            }
        }

        /// <summary>
        /// Gets or sets the current container.
        /// </summary>
        /// <value>The current container.</value>
        public Container CurrentContainer
        {
            get
            {
                return _currentContainer;
            }
            set
            {
                _currentContainer = value;
            }
        }

        /// <summary>
        /// Defines the drag box.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        private void DefineDragBox(int x, int y)
        {
            Size dragSize = SystemInformation.DragSize;
            // The box is centred on the point using the system drag size. Example: a 4x4 drag size
            // at (100,50) gives a box from (98,48), 4 wide and 4 high.
            _dragBoxFromMouseDown = new Rectangle(new Point(x - (dragSize.Width / 2), y - (dragSize.Height / 2)), dragSize);
        }

        /// <summary>
        /// Returns the index of the tab
        /// </summary>
        /// <param name="tabPage">The tab page.</param>
        /// <returns>System.Int32.</returns>
        private int GetTabIndex(XtraTabPage tabPage)
        {
            for (int count = 0; count < _tabControl.TabPages.Count; count++)
            {
                if (_tabControl.TabPages[count].Equals(tabPage))
                {
                    return count;
                }
            }
            return -1;
        }

        /// <summary>
        /// Handles the DragOver event of the _tabControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DragEventArgs"/> instance containing the event data.</param>
        private void _tabControl_DragOver(object sender, DragEventArgs e)
        {
            // During a drag over the tab strip, the dragged page and the page under the cursor
            // swap places at once. The tab order changes while the mouse moves, not on drop.
            XtraTabHitInfo hitInfo = _tabControl.CalcHitInfo(_tabControl.PointToClient(new Point(e.X, e.Y)));
            if (hitInfo.Page != null)
            {
                var target = hitInfo.Page;
                if (e.Data.GetDataPresent(typeof(XtraTabPage)))
                {
                    e.Effect = DragDropEffects.Move;
                    var xtraTabPage = (XtraTabPage)e.Data.GetData(typeof(XtraTabPage));
                    var currentIndex = GetTabIndex(xtraTabPage);
                    var targetIndex = GetTabIndex(target);
                    // Without this check a page hovered over itself would be moved twice in a row
                    // for nothing.
                    if (currentIndex != targetIndex)
                    {
                        // Both pages are taken before either move, because the first move shifts
                        // the indexes the second lookup would use.
                        var currentSource = _tabControl.TabPages[currentIndex];
                        var currentTarget = _tabControl.TabPages[targetIndex];

                        // Two moves swap the pages. Example: dragging index 3 over index 1 puts
                        // the source at 1 and then the former target at 3.
                        _tabControl.TabPages.Move(targetIndex, currentSource);
                        _tabControl.TabPages.Move(currentIndex, currentTarget);
                        _tabControl.SelectedTabPage = currentSource;
                    }
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Handles the MouseDown event of the _tabControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void _tabControl_MouseDown(object sender, MouseEventArgs e)
        {
            DefineDragBox(e.X, e.Y);
        }

        /// <summary>
        /// Handles the MouseMove event of the _tabControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void _tabControl_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts only once the left button leaves the small rectangle around the press
            // point, so an ordinary click on a tab does not begin one.
            if ((e.Button == MouseButtons.Left) && !_dragBoxFromMouseDown.Equals(Rectangle.Empty) && !_dragBoxFromMouseDown.Contains(e.X, e.Y))
            {
                _dragPoint = new Point(e.X, e.Y);
                Invalidate();
                // DoDragDrop blocks until the drop ends. The box is then rebuilt at the current
                // point so that further movement with the button held can start the next drag.
                DoDragDrop(_tabControl.SelectedTabPage, DragDropEffects.Move);
                DefineDragBox(e.X, e.Y);
                _dragPoint = Point.Empty;
                Invalidate();
            }
        }

        /// <summary>
        /// Creates the new tab.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <returns>XtraTabPage.</returns>
        private XtraTabPage CreateNewTab(Manager configuration)
        {
            var tabPage = _tabControl.TabPages.Add();
            tabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
            // The tab's Tag holds the same identifier used as the table key. The close paths
            // remove entries by Tag, so the two must always match.
            tabPage.Tag = configuration.Identifier;
            // Images are picked by index from the shared image collection; a missing image leaves
            // the tab without an icon.
            var image = GetImage(ConvertTypeToIconIndex(configuration.Type));
            if (image != null)
            {
                tabPage.Image = image;
                tabPage.Appearance.Header.Image = image;
                tabPage.Appearance.Header.Options.UseImage = true;
            }
            return tabPage;
        }

        /// <summary>
        /// Converts the type to icon index.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>System.Int32.</returns>
        private static int ConvertTypeToIconIndex(ManagerType type)
        {
            // Types not listed here fall back to index 4. Several types share index 12.
            switch (type)
            {
                case ManagerType.Server:
                    return 8;
                case ManagerType.WindowsAccount:
                    return 12;
                case ManagerType.ActiveDirectory:
                    return 2;
                case ManagerType.DatabaseAccount:
                    return 5;
                case ManagerType.ConfigurationFile:
                    return 4;
                case ManagerType.AccessAccount:
                    return 1;
                case ManagerType.CommonAccount:
                    return 11;
                case ManagerType.ServiceAccount:
                    return 9;
                case ManagerType.TaskScheduler:
                    return 12;
                case ManagerType.OracleAccount:
                    return 12;
                default:
                    return 4;
            }
        }

        /// <summary>
        /// Returns the image of the specified index
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>System.Drawing.Image.</returns>
        private Image GetImage(int index)
        {
            return PasswordManagerImageCollection.Images[index];
        }

        /// <summary>
        /// Shows the file manager.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        internal void ShowFileManager(Manager configuration)
        {
            XtraTabPage tab;
            // Each item is keyed by its Identifier, so opening the same item again selects its
            // existing tab instead of adding a second editor.
            if (_openTabs.Contains(configuration.Identifier))
            {
                tab = (XtraTabPage)_openTabs[configuration.Identifier];
            }
            else
            {
                tab = CreateNewTab(configuration);
                tab.Text = configuration.Path;

                // The editor receives its tab so that it can change the tab text and close itself.
                var control = new ManageFile(this, configuration, tab);
                control.Dock = DockStyle.Fill;
                tab.Controls.Add(control);

                // The table entry has to be added after the tab exists. CloseContainer, ClosePage
                // and ReloadDataStore all expect every table entry to be an open tab.
                _openTabs.Add(configuration.Identifier, tab);
            }
            _tabControl.SelectedTabPage = tab;
        }

        /// <summary>
        /// Shows the access account.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        internal void ShowAccessAccount(Manager configuration)
        {
            XtraTabPage tab;
            if (_openTabs.Contains(configuration.Identifier))
            {
                tab = (XtraTabPage)_openTabs[configuration.Identifier];
            }
            else
            {
                tab = CreateNewTab(configuration);

                var control = new ConfigureAccessAccount(this, configuration, tab);
                control.Dock = DockStyle.Fill;
                tab.Controls.Add(control);

                _openTabs.Add(configuration.Identifier, tab);
            }
            _tabControl.SelectedTabPage = tab;
        }

        /// <summary>
        /// Shows the windows account.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        internal void ShowWindowsAccount(Manager configuration)
        {
            XtraTabPage tab;
            if (_openTabs.Contains(configuration.Identifier))
            {
                tab = (XtraTabPage)_openTabs[configuration.Identifier];
            }
            else
            {
                tab = CreateNewTab(configuration);

                var control = new ManageWindowsAccount(this, configuration, tab);
                control.Dock = DockStyle.Fill;
                tab.Controls.Add(control);

                _openTabs.Add(configuration.Identifier, tab);
            }
            _tabControl.SelectedTabPage = tab;
        }

        /// <summary>
        /// Shows the task scheduler account.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        internal void ShowTaskSchedulerAccount(Manager configuration)
        {
            XtraTabPage tab;
            if (_openTabs.Contains(configuration.Identifier))
            {
                tab = (XtraTabPage)_openTabs[configuration.Identifier];
            }
            else
            {
                tab = CreateNewTab(configuration);

                var control = new ManagerTaskSchedulerAccount(this, configuration, tab);
                control.Dock = DockStyle.Fill;
                tab.Controls.Add(control);

                _openTabs.Add(configuration.Identifier, tab);
            }
            _tabControl.SelectedTabPage = tab;
        }

        /// <summary>
        /// Shows the SQL server account.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        internal void ShowSqlServerAccount(Manager configuration)
        {
            XtraTabPage tab;
            if (_openTabs.Contains(configuration.Identifier))
            {
                tab = (XtraTabPage)_openTabs[configuration.Identifier];
            }
            else
            {
                tab = CreateNewTab(configuration);

                var control = new ManageSqlServerAccount(this, configuration, tab);
                control.Dock = DockStyle.Fill;
                tab.Controls.Add(control);

                _openTabs.Add(configuration.Identifier, tab);
            }
            _tabControl.SelectedTabPage = tab;
        }

        /// <summary>
        /// Shows the active directory account.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        internal void ShowActiveDirectoryAccount(Manager configuration)
        {
            XtraTabPage tab;
            if (_openTabs.Contains(configuration.Identifier))
            {
                tab = (XtraTabPage)_openTabs[configuration.Identifier];
            }
            else
            {
                tab = CreateNewTab(configuration);

                var control = new ManageActiveDirectoryAccount(this, configuration, tab);
                control.Dock = DockStyle.Fill;
                tab.Controls.Add(control);

                _openTabs.Add(configuration.Identifier, tab);
            }
            _tabControl.SelectedTabPage = tab;
        }

        /// <summary>
        /// Shows the server.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        internal void ShowAddServer(Manager configuration)
        {
            XtraTabPage tab;
            if (_openTabs.Contains(configuration.Identifier))
            {
                tab = (XtraTabPage)_openTabs[configuration.Identifier];
            }
            else
            {
                tab = CreateNewTab(configuration);

                var control = new AddServer(this, configuration, tab);
                control.Dock = DockStyle.Fill;
                tab.Controls.Add(control);

                _openTabs.Add(configuration.Identifier, tab);
            }
            _tabControl.SelectedTabPage = tab;
        }

        /// <summary>
        /// Shows the service account.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        internal void ShowServiceAccount(Manager configuration)
        {
            XtraTabPage tab;
            if (_openTabs.Contains(configuration.Identifier))
            {
                tab = (XtraTabPage)_openTabs[configuration.Identifier];
            }
            else
            {
                tab = CreateNewTab(configuration);

                var control = new ManageServiceAccount(this, configuration, tab);
                control.Dock = DockStyle.Fill;
                tab.Controls.Add(control);

                _openTabs.Add(configuration.Identifier, tab);
            }
            _tabControl.SelectedTabPage = tab;
        }

        /// <summary>
        /// Shows the common account.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        internal void ShowCommonAccount(Manager configuration)
        {
            XtraTabPage tab;
            if (_openTabs.Contains(configuration.Identifier))
            {
                tab = (XtraTabPage)_openTabs[configuration.Identifier];
            }
            else
            {
                tab = CreateNewTab(configuration);

                var control = new ManageCommonAccount(this, configuration, tab);
                control.Dock = DockStyle.Fill;
                tab.Controls.Add(control);

                _openTabs.Add(configuration.Identifier, tab);
            }
            _tabControl.SelectedTabPage = tab;
        }

        /// <summary>
        /// Shows the group.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        internal void ShowGroup(Group configuration)
        {
            XtraTabPage tab;
            if (_openTabs.Contains(configuration.Identifier))
            {
                tab = (XtraTabPage)_openTabs[configuration.Identifier];
            }
            else
            {
                // Group and job tabs use fixed images 6 and 7 instead of the type-to-index map
                // that account tabs use.
                tab = _tabControl.TabPages.Add();
                tab.AutoScroll = true;
                tab.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                tab.Tag = configuration.Identifier;
                var image = PasswordManagerImageCollection.Images[6];
                tab.Image = image;
                tab.Appearance.Header.Image = image;
                tab.Appearance.Header.Options.UseImage = true;

                var control = new ConfigureGroups(this, configuration, tab);
                control.Dock = DockStyle.Fill;
                tab.Controls.Add(control);

                _openTabs.Add(configuration.Identifier, tab);
            }
            _tabControl.SelectedTabPage = tab;
        }

        /// <summary>
        /// Shows the job.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        private void ShowJob(Job configuration)
        {
            XtraTabPage tab;
            if (_openTabs.Contains(configuration.Identifier))
            {
                tab = (XtraTabPage)_openTabs[configuration.Identifier];
            }
            else
            {
                tab = _tabControl.TabPages.Add();
                tab.AutoScroll = true;
                tab.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
                tab.Tag = configuration.Identifier;
                var image = PasswordManagerImageCollection.Images[7];
                tab.Image = image;
                tab.Appearance.Header.Image = image;
                tab.Appearance.Header.Options.UseImage = true;

                var control = new ConfigureJob(this, configuration, tab);
                control.Dock = DockStyle.Fill;
                tab.Controls.Add(control);
                // The job tab gets its title from the job name; account tabs leave the title to
                // their editor.
                tab.Text = configuration.Name;

                _openTabs.Add(configuration.Identifier, tab);
            }
            _tabControl.SelectedTabPage = tab;
        }

        /// <summary>
        /// Handles the FormClosing event of the MainForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FormClosingEventArgs"/> instance containing the event data.</param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window is cancelled when the store could not be closed, so unsaved edits
            // are not lost.
            if (!CloseContainer())
            {
                e.Cancel = true;
                return;
            }
            // The window state is stored separately from the bounds, so a maximized window comes
            // back maximized.
            // A minimized window comes back in its normal state.
            ApplicationConfiguration.FormState = WindowState == FormWindowState.Minimized ? FormWindowState.Normal : WindowState;
            if (WindowState == FormWindowState.Normal)
            {
                ApplicationConfiguration.FormSize = Size;
                ApplicationConfiguration.FormLocation = Location;
            }
            else
            {
                // When maximized or minimized, the restore bounds are stored instead. This keeps
                // the normal size, not the full screen size, for the next start.
                ApplicationConfiguration.FormSize = RestoreBounds.Size;
                ApplicationConfiguration.FormLocation = RestoreBounds.Location;
            }
            ApplicationConfiguration.Save();
        }

        /// <summary>
        /// Handles the Load event of the MainForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The store buttons start disabled, and the open dialog is shown at once.
            const bool acceptEnabled = false;
            RibbonControl.SelectedPage = _applicationPage;
            ChangeStatus(acceptEnabled);
            // Passing null event data is fine because the handler does not read it.
            XtraSelectPasswordStoreToBrowse(sender, null);
        }

        /// <summary>
        /// Determines whether [is visible on any screen] [the specified bounds].
        /// </summary>
        /// <param name="bounds">The bounds.</param>
        /// <returns><c>true</c> if [is visible on any screen] [the specified bounds]; otherwise, <c>false</c>.</returns>
        private static bool IsVisibleOnAnyScreen(Rectangle bounds)
        {
            // Any overlap at all counts, so a window mostly off screen still keeps its saved
            // position.
            foreach (var screen in Screen.AllScreens)
            {
                if (screen.Bounds.IntersectsWith(bounds))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Changes the status.
        /// </summary>
        /// <param name="state">if set to <c>true</c> [state].</param>
        private void ChangeStatus(bool state)
        {
            // These buttons stay usable while no store is open, so the user can still open,
            // create, import or quit.
            var relatedButtons = new BarItem[] { _openButton, _newButton, _importButton, _aboutButton, _websiteButton, _upgradeButton, _quitButton };

            foreach (BarItem barItem in RibbonControl.Items)
            {
                // Only plain buttons are switched on or off; link containers and other bar items
                // keep their state.
                if (!(barItem is BarButtonItem) || relatedButtons.Contains(barItem))
                    continue;

                barItem.Enabled = state;
            }
        }

        /// <summary>
        /// Opens the file.
        /// </summary>
        /// <returns><c>true</c> if value read is not Empty, <c>false</c> otherwise.</returns>
        private bool OpenFile()
        {
            // The manager panel is shown even if no container was chosen, so it is visible before
            // the early return.
            _layoutPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            _dockManager.ActivePanel = _layoutPanel;

            if (CurrentContainer == null)
            {
                return false;
            }

            if (_loginForm == null)
            {
                _loginForm = new LoginForm(this);
            }

            // With no key stored and none yet validated, the user must enter one; cancelling the
            // login leaves the store unopened.
            if (!IsKeyValidated && (String.IsNullOrEmpty(CurrentContainer.Key)))
            {
                if (_loginForm.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
            }
            else
            {
                // A stored key is put into the login form and the OK handler is run directly, so
                // no dialog is shown. An already validated key is confirmed again without being
                // replaced.
                if (!IsKeyValidated)
                {
                    _loginForm._keyTextBox.Text = CurrentContainer.Key;
                }

                _loginForm.BtnOKClick(this, null);
            }

            // A stored key that no longer opens the file, with the login then cancelled, leaves
            // no store to show.
            if (PasswordContainer == null)
            {
                return false;
            }

            RefreshDataSource();
            groupsGrid.DataSource = PasswordContainer.Groups;
            ChangeStatus(true);

            return true;
        }

        /// <summary>
        /// Refreshes the data source.
        /// </summary>
        private void RefreshDataSource()
        {
            // Items flagged IsDeleted stay in the store but are left out of the list. Each row
            // wraps its manager so the grid can show the derived server name.
            managersGrid.DataSource = PasswordContainer.ConfigurationObjects.Where(p => p.IsDeleted == false).Select(obj => new DisplayManager
                  {
                      Manager = obj,
                      Server = GetServer(obj),
                      Type = obj.Type,
                      Name = obj.Name,
                      Description = obj.Description
                  }).ToList();
            RefreshJobDataSource();
            groupsGrid.RefreshDataSource();
        }

        /// <summary>
        /// Shows a manager that was just added to the container in the managers list.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        internal void AddNodeToTreeView(Manager configuration)
        {
            RefreshDataSource();
        }

        /// <summary>
        /// Refreshes the job data source.
        /// </summary>
        private void RefreshJobDataSource()
        {
            // Only jobs belonging to the open container are listed, even though APMSJob holds the
            // jobs of all containers.
            jobsGrid.DataSource = APMSJob.Jobs.Where(p => p.ContainerIdentifier == CurrentContainer.Identifier).ToList();
        }

        /// <summary>
        /// Handles the EndGrouping event of the _managerListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void _managerListView_EndGrouping(object sender, EventArgs e)
        {
            _managerListView.ExpandAllGroups();
        }

        /// <summary>
        /// Returns the server
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <returns>System.String.</returns>
        private string GetServer(Manager configuration)
        {
            // The Server column depends on the type. Agents show their own machine, linked account
            // types show the machine of the server they belong to, and an empty string is shown
            // when a link cannot be resolved.
            switch (configuration.Type)
            {
                case ManagerType.Server:
                    return configuration.MachineName;
                case ManagerType.WindowsAccount:
                case ManagerType.ActiveDirectory:
                case ManagerType.DatabaseAccount:
                case ManagerType.ConfigurationFile:
                case ManagerType.TaskScheduler:
                    var accountServer = PasswordContainer.FindServer(configuration);
                    if (accountServer == null)
                        return string.Empty;
                    return accountServer.MachineName;
                case ManagerType.ServiceAccount:
                    // This type reaches its server in two steps: through the manager it links to,
                    // then through that manager's server. It is empty if either step fails.
                    var linkedManager = PasswordContainer.FindManager(configuration.LinksTo);
                    if (linkedManager == null)
                        return string.Empty;
                    var server = PasswordContainer.FindServer(linkedManager);
                    if (server == null)
                        return string.Empty;
                    return server.MachineName;
                case ManagerType.AccessAccount:
                case ManagerType.CommonAccount:
                    return Localization.ProcessMemoryInterop.DecryptString(3984);
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Handles the ItemClick event of the _manageAgentsButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraManagerListManageAgents(object sender, ItemClickEventArgs e)
        {
            using (var content = new ManageAgentsForm(this))
            {
                content.ShowDialog(this);
            }
        }

        /// <summary>
        /// Handles the ItemClick event of the _serverButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraManagerListServer(object sender, ItemClickEventArgs e)
        {
            // New agents start set to use the local system account before the editor opens.
            var configuration = PasswordContainer.CreateManager(ManagerType.Server);
            configuration.UseLocalSystem = true;
            ShowAddServer(configuration);
        }

        /// <summary>
        /// Handles the ItemClick event of the _windowsAccountButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraManagerListWindowsAccount(object sender, ItemClickEventArgs e)
        {
            ShowWindowsAccount(PasswordContainer.CreateManager(ManagerType.WindowsAccount));
        }

        /// <summary>
        /// Handles the ItemClick event of the _fileButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraManagerListFile(object sender, ItemClickEventArgs e)
        {
            ShowFileManager(PasswordContainer.CreateManager(ManagerType.ConfigurationFile));
        }

        /// <summary>
        /// Handles the ItemClick event of the _jobPanelButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraJobsShowPanel(object sender, ItemClickEventArgs e)
        {
            _jobPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            _dockManager.ActivePanel = _jobPanel;
        }

        /// <summary>
        /// Handles the ItemClick event of the _groupPanelButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraGroupsShowPanel(object sender, ItemClickEventArgs e)
        {
            _groupPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            _dockManager.ActivePanel = _groupPanel;
        }

        /// <summary>
        /// Handles the ItemClick event of the _newGroupButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraNewGroup(object sender, ItemClickEventArgs e)
        {
            ShowGroup(PasswordContainer.CreateGroup());
        }

        /// <summary>
        /// Handles the ItemClick event of the _newJobButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraNewJob(object sender, ItemClickEventArgs e)
        {
            ShowJob(PasswordContainer.CreateJob());
        }

        /// <summary>
        /// Handles the DoubleClick event of the managersGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void managersGrid_DoubleClick(object sender, EventArgs e)
        {
            var args = (DevExpress.Utils.DXMouseEventArgs)e;
            var info = (GridHitInfo)managersGrid.Views[0].CalcHitInfo(new Point(args.X, args.Y));
            // Negative row handles are headers or group rows, so they are ignored.
            if (info.RowHandle < 0)
            {
                return;
            }
            // The handle and grid kind are stored so the popup menu's Edit and Delete act on the
            // same row.
            _clickedRowHandle = info.RowHandle;
            _lastRightClick = "Manager";
            var displayManager = (DisplayManager)_managerListView.GetRow(_clickedRowHandle);
            var configuration = displayManager.Manager;
            EditManager(configuration);
        }

        /// <summary>
        /// Edits the manager.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        private void EditManager(Manager configuration)
        {
            // The type decides which editor opens. Both SQL Server types share one editor, and
            // types not listed here open nothing.
            switch (configuration.Type)
            {
                case ManagerType.ConfigurationFile:
                    ShowFileManager(configuration);
                    break;
                case ManagerType.WindowsAccount:
                    ShowWindowsAccount(configuration);
                    break;
                case ManagerType.Server:
                    ShowAddServer(configuration);
                    break;
                case ManagerType.AccessAccount:
                    ShowAccessAccount(configuration);
                    break;
                case ManagerType.DatabaseAccount:
                    ShowSqlServerAccount(configuration);
                    break;
                case ManagerType.OracleAccount:
                    ShowSqlServerAccount(configuration);
                    break;
                case ManagerType.ActiveDirectory:
                    ShowActiveDirectoryAccount(configuration);
                    break;
                case ManagerType.ServiceAccount:
                    ShowServiceAccount(configuration);
                    break;
                case ManagerType.TaskScheduler:
                    ShowTaskSchedulerAccount(configuration);
                    break;
                case ManagerType.CommonAccount:
                    ShowCommonAccount(configuration);
                    break;
            }
        }

        /// <summary>
        /// Handles the DoubleClick event of the groupsGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void groupsGrid_DoubleClick(object sender, EventArgs e)
        {
            var args = (DevExpress.Utils.DXMouseEventArgs)e;
            var info = (GridHitInfo)groupsGrid.Views[0].CalcHitInfo(new Point(args.X, args.Y));
            if (info.RowHandle < 0)
            {
                return;
            }
            _clickedRowHandle = info.RowHandle;
            _lastRightClick = "Navigation";
            ShowGroup((Group)_groupListView.GetRow(info.RowHandle));
        }

        /// <summary>
        /// Handles the DoubleClick event of the jobsGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void jobsGrid_DoubleClick(object sender, EventArgs e)
        {
            var args = (DevExpress.Utils.DXMouseEventArgs)e;
            var info = (GridHitInfo)jobsGrid.Views[0].CalcHitInfo(new Point(args.X, args.Y));
            if (info.RowHandle < 0)
            {
                return;
            }
            _clickedRowHandle = info.RowHandle;
            _lastRightClick = "Job";
            ShowJob((Job)_jobListView.GetRow(info.RowHandle));
        }

        /// <summary>
        /// Handles the ItemClick event of the _accessAccountButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraManagerListAccessAccount(object sender, ItemClickEventArgs e)
        {
            ShowAccessAccount(PasswordContainer.CreateManager(ManagerType.AccessAccount));
        }

        /// <summary>
        /// Handles the ItemClick event of the XtraNewPasswordStore control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraNewPasswordStore(object sender, ItemClickEventArgs e)
        {
            using (var content = new NewContainerForm(this))
            {
                content.ShowDialog(this);
            }
        }

        /// <summary>
        /// Handles the ItemClick event of the _openButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraSelectPasswordStoreToBrowse(object sender, ItemClickEventArgs e)
        {
            // The open dialog is shown only after the current store and all its tabs have closed.
            // If the user cancels a prompt, nothing changes.
            if (!CloseContainer(null, true))
            {
                return;
            }
            // The key check is reset so the next store has to validate its own key, and the
            // watchers stop until one opens.
            IsKeyValidated = false;
            ChangeStatus(false);
            _containerFileFileSystemWatcher.EnableRaisingEvents = false;
            _jobDefinitionFileSystemWatcher.EnableRaisingEvents = false;

            using (var content = new ManageContainersForm(this))
            {
                if (content.ShowDialog(this) == DialogResult.OK)
                {
                    LoadContainer();
                }
            }
        }

        /// <summary>
        /// Loads the store.
        /// </summary>
        public void LoadContainer()
        {
            // The watchers are set up only after the store opened, because the file name comes
            // from the loaded container.
            if (OpenFile())
            {
                // Switched off first: under Mono a running watcher keeps its old filter.
                _containerFileFileSystemWatcher.EnableRaisingEvents = _jobDefinitionFileSystemWatcher.EnableRaisingEvents = false;
                _containerFileFileSystemWatcher.Path = APMS.DataFilePath;
                // Only the store's own file in the data folder is watched, not the whole folder.
                _containerFileFileSystemWatcher.Filter = Path.GetFileName(_container.FileName);
                _jobDefinitionFileSystemWatcher.Path = APMS.DataFilePath;
                _jobDefinitionFileSystemWatcher.Filter = APMSJob.FileName;
                // Both watchers are turned on together, after both paths and filters are in place.
                _containerFileFileSystemWatcher.EnableRaisingEvents = _jobDefinitionFileSystemWatcher.EnableRaisingEvents = true;
            }
        }

        /// <summary>
        /// Called when [password store changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PasswordManager.JobManager.FileChangedArgs"/> instance containing the event data.</param>
        private void OnPasswordStoreChanged(object sender, PasswordManager.JobManager.FileChangedArgs e)
        {
            ReloadDataStore();
        }

        /// <summary>
        /// Called when [job store changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PasswordManager.JobManager.FileChangedArgs"/> instance containing the event data.</param>
        private void OnApmsJobChanged(object sender, PasswordManager.JobManager.FileChangedArgs e)
        {
        }

        /// <summary>
        /// Handles the ItemClick event of the _closeButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraCloseFile(object sender, ItemClickEventArgs e)
        {
            CloseContainer();
        }

        /// <summary>
        /// Reloads the data store.
        /// </summary>
        /// <returns>Always <c>true</c>.</returns>
        public bool ReloadDataStore()
        {
            // Keeps the identifiers of all open tabs before the tabs are torn down, so the same
            // editors can be reopened against the freshly loaded objects. The old editors hold
            // references to objects from the store that is about to be replaced.
            var openTabIdentifiers = new List<string>();
            foreach (DictionaryEntry entry in _openTabs)
            {
                openTabIdentifiers.Add((string)entry.Key);
            }

            // Tabs are dropped without asking about unsaved edits; any such edits in open editors
            // are discarded by the reload.
            _tabControl.TabPages.Clear();
            _openTabs.Clear();
            _container = null;
            managersGrid.DataSource = null;
            groupsGrid.DataSource = null;
            jobsGrid.DataSource = null;

            ChangeStatus(false);
            // LoadContainer reopens the store and turns the file watchers back on. If the file no
            // longer opens and the login is cancelled, no tabs are reopened.
            LoadContainer();
            if (_container == null)
            {
                return true;
            }

            for (var count = 0; count < openTabIdentifiers.Count; count++)
            {
                string identifier = openTabIdentifiers[count];
                // An identifier is looked up first among groups, then jobs, then managers. The
                // first match wins, and identifiers found in none of them are not reopened.
                var foundGroup = _container.Groups.FirstOrDefault(e => e.Identifier == identifier);
                if (foundGroup != null)
                {
                    ShowGroup(foundGroup);
                    continue;
                }

                // Jobs come from the job configuration, not from the store, so job tabs are
                // matched against APMSJob.Jobs.
                var foundJob = APMSJob.Jobs.FirstOrDefault(e => e.Identifier == identifier);
                if (foundJob != null)
                {
                    ShowJob(foundJob);
                    continue;
                }

                var foundManager = _container.ConfigurationObjects.FirstOrDefault(e => e.Identifier == identifier);
                if (foundManager != null)
                {
                    EditManager(foundManager);
                }
            }

            return true;
        }

        /// <summary>
        /// Closes the store.
        /// </summary>
        /// <returns><c>true</c> if the store was closed, <c>false</c> otherwise</returns>
        public bool CloseContainer()
        {
            // Closing stops right away if any tab refused to close; the watchers then stay active
            // for the store that is still open.
            if (!CloseContainer(null, true))
            {
                return false;
            }
            IsKeyValidated = false;
            ChangeStatus(false);

            // The watchers are turned off so that changes on disk no longer reload a store that is
            // closed.
            _containerFileFileSystemWatcher.EnableRaisingEvents = false;
            _jobDefinitionFileSystemWatcher.EnableRaisingEvents = false;
            return true;
        }

        /// <summary>
        /// Closes the store.
        /// </summary>
        /// <param name="pageToKeep">The page to keep open, or null.</param>
        /// <param name="clearContent">if set to <c>true</c> [clear content].</param>
        /// <returns><c>true</c> if all tabs were closed, <c>false</c> otherwise</returns>
        private bool CloseContainer(XtraTabPage pageToKeep, bool clearContent)
        {
            // Closes every open tab except the one passed in; if the user cancels any one of them,
            // the store is kept. Returns true only when every tab was closed. Passing a page to
            // keep therefore always returns false, so that case never clears the content.
            var closedKeys = new List<object>();
            var fullClose = true;

            foreach (DictionaryEntry entry in _openTabs)
            {
                var tabPage = (XtraTabPage)entry.Value;
                // The page to keep stays open and stays in the table. Marking the close as partial
                // makes the table cleanup below remove only the tabs that really went away.
                if (pageToKeep != null && pageToKeep == tabPage)
                {
                    fullClose = false;
                    continue;
                }

                // CanClosePage returns false when the user cancels or a save fails. The loop
                // stops there, so tabs after this one in table order stay open and their editors
                // keep their edits.
                if (!CanClosePage(tabPage))
                {
                    fullClose = false;
                    break;
                }
                // Keys are collected and removed after the loop, because removing entries from a
                // Hashtable while enumerating it throws.
                closedKeys.Add(tabPage.Tag);
                _tabControl.TabPages.Remove(tabPage);
            }

            if (fullClose)
            {
                if (clearContent)
                {
                    _container = null;
                    managersGrid.DataSource = null;
                    groupsGrid.DataSource = null;
                    jobsGrid.DataSource = null;
                }

                // Every tab was closed, so the whole table can be dropped at once instead of key
                // by key.
                _openTabs.Clear();
            }
            else
            {
                // On a partial close, only the tabs actually removed lose their entries. The table
                // then still maps exactly the tabs left in the control.
                foreach (var obj in closedKeys)
                {
                    _openTabs.Remove(obj);
                }
            }
            return fullClose;
        }

        /// <summary>
        /// Determines whether the specified tab page may be closed.
        /// </summary>
        /// <param name="tabPage">The tab page.</param>
        /// <returns><c>true</c> if the page may be closed; otherwise, <c>false</c>.</returns>
        private bool CanClosePage(XtraTabPage tabPage)
        {
            // Asks about one tab before it closes. Returns true when the page may go: it was
            // unchanged, the user chose No, or the user chose Yes and the save worked. Every tab
            // is assumed to hold its ISettingControl editor as its first control.
            var settingControl = (ISettingControl)tabPage.Controls[0];

            // ReSharper disable PossibleNullReferenceException
            if (settingControl.IsChanged)
            {
                string entryText = tabPage.Text;

                // Remove * character
                if (entryText.EndsWith("*"))
                {
                    entryText = entryText.Substring(0, entryText.Length - 1);
                }
                DialogResult dialogResult = MessageBox.Show(this,
                                                            string.Format(Localization.ProcessMemoryInterop.DecryptString(4044), entryText),
                                                            Localization.ProcessMemoryInterop.DecryptString(4090),
                                                            MessageBoxButtons.YesNoCancel,
                                                            MessageBoxIcon.Question);
                // ReSharper restore PossibleNullReferenceException
                if (dialogResult == DialogResult.Cancel)
                {
                    return false;
                }
                if (dialogResult == DialogResult.Yes)
                {
                    // A failed save counts like Cancel, so the tab stays open with its edits
                    // instead of losing them.
                    if (!settingControl.SaveValues())
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Determines whether any open tab has unsaved changes.
        /// </summary>
        /// <returns><c>true</c> if any open tab has been modified; otherwise, <c>false</c>.</returns>
        internal bool HasUnsavedChanges()
        {
            foreach (DictionaryEntry entry in _openTabs)
            {
                var xtraTabPage = (XtraTabPage)entry.Value;
                var settingControl = (ISettingControl)xtraTabPage.Controls[0];

                if (settingControl.IsChanged)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Handles the CloseButtonClick event of the _tabControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tabControl_CloseButtonClick(object sender, EventArgs e)
        {
            var args = (ClosePageButtonEventArgs)e;
            var xTabPage = args.Page as XtraTabPage;
            ClosePage(xTabPage);
        }

        /// <summary>
        /// Closes the tab.
        /// </summary>
        /// <param name="tabPage">The tab page.</param>
        /// <returns><c>true</c> if the tab was closed, <c>false</c> otherwise.</returns>
        internal bool ClosePage(XtraTabPage tabPage)
        {
            var retValue = false;
            // A null page (no selected tab) or a refused close leaves the tab and its table entry
            // in place.
            if ((tabPage != null) && CanClosePage(tabPage))
            {
                // The entry is removed first, so the table never points at a tab that is gone.
                _openTabs.Remove(tabPage.Tag);
                _tabControl.TabPages.Remove(tabPage);
                retValue = true;
            }
            return retValue;
        }

        /// <summary>
        /// Handles the ItemClick event of the _sqlServerButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraManagerListSqlServerAccount(object sender, ItemClickEventArgs e)
        {
            ShowSqlServerAccount(PasswordContainer.CreateManager(ManagerType.DatabaseAccount));
        }

        /// <summary>
        /// Handles the ItemClick event of the _activeDirectoryButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraManagerListLocalAccount(object sender, ItemClickEventArgs e)
        {
            ShowActiveDirectoryAccount(PasswordContainer.CreateManager(ManagerType.ActiveDirectory));
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        /// <param name="isJobDefinition">if set to <c>true</c> [is job definition].</param>
        public void Save(bool isJobDefinition)
        {
            // Both watchers are switched off while saving. Otherwise this form's own writes would
            // raise Changed and reload the store it just saved, dropping every open tab.
            _containerFileFileSystemWatcher.EnableRaisingEvents = false;
            _jobDefinitionFileSystemWatcher.EnableRaisingEvents = false;

            PasswordContainer.Save();
            // The job file is written only when asked, so saving an ordinary item leaves the job
            // definitions untouched on disk.
            if (isJobDefinition)
                APMSJob.Save();

            RefreshDataSource();

            // Both watchers are switched back on even when only the store was saved, because both
            // were switched off above.
            _containerFileFileSystemWatcher.EnableRaisingEvents = true;
            _jobDefinitionFileSystemWatcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// Shows the save message.
        /// </summary>
        public void ShowSaveMessage()
        {
            MessageBox.Show(this, Localization.ProcessMemoryInterop.DecryptString(4118), Localization.ProcessMemoryInterop.DecryptString(4158), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Handles the ButtonClick event of the embedded navigator of the managers grid.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NavigatorButtonClickEventArgs"/> instance containing the event data.</param>
        private void XtraDeleteServerManager(object sender, NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType != NavigatorButtonType.Remove)
                return;

            var selectedRow = FormExtensions.GetSelectedRow<DisplayManager>(_managerListView);
            var configuration = selectedRow.Manager;
            if (configuration == null)
                return;

            var message = Localization.ProcessMemoryInterop.DecryptString(4184);
            // A manager other items depend on gets a different warning text.
            if (configuration.Dependencies.Count > 0)
            {
                message = Localization.ProcessMemoryInterop.DecryptString(4252);
            }
            DialogResult result = MessageBox.Show(this, message, Localization.ProcessMemoryInterop.DecryptString(4372), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                XtraDeleteServerManager(configuration);
                RefreshDataSource();
            }
            // Marks the remove button as handled so the grid does not also delete the row on its
            // own.
            e.Handled = true;
        }

        /// <summary>
        /// Removes the manager.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        private void XtraDeleteServerManager(Manager configuration)
        {
            // An item that is open in a tab is only deleted after that tab closes. If the user
            // cancels the prompt, the item stays.
            if (_openTabs.Contains(configuration.Identifier))
            {
                XtraTabPage tabPage = (XtraTabPage)_openTabs[configuration.Identifier];
                if (!ClosePage(tabPage))
                {
                    return;
                }
            }
            PasswordContainer.DeleteManager(configuration);
            // Save refreshes the grids, so a refresh after this call only redraws the same data.
            Save();
        }

        /// <summary>
        /// Handles the ItemClick event of the _preferencesButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraManageOptions(object sender, ItemClickEventArgs e)
        {
            using (var content = new ManagePreferencesForm(this))
            {
                content.ShowDialog(this);
            }
        }

        /// <summary>
        /// Handles the ItemClick event of the _serviceAccountButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        void XtraManagerListServiceAccount(object sender, ItemClickEventArgs e)
        {
            var configuration = PasswordContainer.CreateManager(ManagerType.ServiceAccount);
            ShowServiceAccount(configuration);
        }

        /// <summary>
        /// Handles the ItemClick event of the _commonAccountButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        void XtraManagerListCommonAccount(object sender, ItemClickEventArgs e)
        {
            var configuration = PasswordContainer.CreateManager(ManagerType.CommonAccount);
            ShowCommonAccount(configuration);
        }

        /// <summary>
        /// Handles the ItemClick event of the _importButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraImportPasswordStore(object sender, ItemClickEventArgs e)
        {
            using (var content = new ImportContainerForm(this))
            {
                content.ShowDialog(this);
            }
        }

        /// <summary>
        /// Handles the ItemClick event of the _exportButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraExportPasswordStore(object sender, ItemClickEventArgs e)
        {
            using (var content = new ExportContainerForm(this))
            {
                content.ShowDialog(this);
            }
        }

        /// <summary>
        /// Handles the Click event of the _closeMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void menuCloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var selectedPage = _tabControl.SelectedTabPage;
            ClosePage(selectedPage);
        }

        /// <summary>
        /// Handles the Click event of the _closeAllButCurrentMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void menuCloseAllButCurrentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var selectedPage = _tabControl.SelectedTabPage;
            // The selected tab is kept open; the container and grids are left as they are.
            CloseContainer(selectedPage, false);
        }

        /// <summary>
        /// Handles the Click event of the _closeAllMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void menuCloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the tabs are closed; the store stays open and the grids keep their data.
            CloseContainer(null, false);
        }

        /// <summary>
        /// Handles the Click event of the _deleteMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void menuDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var selectedPage = _tabControl.SelectedTabPage;
            DeletePage(selectedPage);
        }

        /// <summary>
        /// Deletes the item edited in the tab after confirmation and closes the tab.
        /// </summary>
        /// <param name="selectedPage">The selected page.</param>
        private void DeletePage(XtraTabPage selectedPage)
        {
            var settingControl = (ISettingControl)selectedPage.Controls[0];
            var entryText = selectedPage.Text;
            if (entryText.EndsWith("*"))
            {
                entryText = entryText.Substring(0, entryText.Length - 1);
            }
            DialogResult dialogResult = MessageBox.Show(this,
                                                        string.Format(Localization.ProcessMemoryInterop.DecryptString(4406), entryText),
                                                        Localization.ProcessMemoryInterop.DecryptString(4464),
                                                        MessageBoxButtons.YesNoCancel,
                                                        MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Cancel)
            {
                return;
            }
            if (dialogResult == DialogResult.Yes)
            {
                // The editor deletes its item; the tab is closed and the file saved only when that
                // succeeds.
                if (settingControl.Delete())
                {
                    _openTabs.Remove(selectedPage.Tag);
                    _tabControl.TabPages.Remove(selectedPage);
                    // The page is already out of the tab control here, but its editor is still
                    // attached, so the type check still works. Jobs also save the job file.
                    if (selectedPage.Controls[0] is ConfigureJob)
                    {
                        Save(true);
                    }
                    else
                    {
                        Save();
                    }
                }
            }
        }

        /// <summary>
        /// Handles the ItemClick event of the _serverWizardButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraNewServerWizard(object sender, ItemClickEventArgs e)
        {
            using (var content = new NewServerWizard(this, PasswordContainer))
            {
                content.ShowDialog();
            }
        }

        /// <summary>
        /// Handles the ItemClick event of the _browseLogButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraManageLogs(object sender, ItemClickEventArgs e)
        {
            using (var content = new ManageLogsForm(this))
            {
                content.ShowDialog();
            }
        }

        /// <summary>
        /// Handles the ItemClick event of the _cloneServerButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraCloneServer(object sender, ItemClickEventArgs e)
        {
            var openServer = false;
            Manager clonedServer;
            using (var content = new ServerCloningWizard(this, _container, null))
            {
                content.ShowDialog(this);
                openServer = content.OpenServerInWizard;
                clonedServer = content.ClonedServer;
            }
            // The edit wizard opens only when cloning produced a server and the user asked to open
            // it.
            if (!openServer || (clonedServer == null))
                return;
            using (var content = new NewServerWizard(this, PasswordContainer, clonedServer))
            {
                content.ShowDialog(this);
            }
        }

        /// <summary>
        /// Handles the ItemClick event of the _aboutButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void LabelLogo_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var content = new AboutDialogs.AboutForm())
            {
                content.ShowDialog(this);
            }
        }

        /// <summary>
        /// Handles the ItemClick event of the _websiteButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void LabelWebsite_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Diagnostics.Process.Start(Localization.ProcessMemoryInterop.DecryptString(4492));
        }

        /// <summary>
        /// Handles the ItemClick event of the _upgradeButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void LabelUpgrade_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Diagnostics.Process.Start(Localization.ProcessMemoryInterop.DecryptString(4600));
        }

        /// <summary>
        /// Handles the SelectedPageChanged event of the ribbon control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void _managerRibbonControl_SelectedPageChanged(object sender, EventArgs e)
        {
            if (RibbonControl.SelectedPage == _managerRibbonPage)
            {
                if (_layoutPanel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible)
                {
                    _dockManager.ActivePanel = _layoutPanel;
                }
            }
            else if (RibbonControl.SelectedPage == _groupsRibbonPage)
            {
                if (_groupPanel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible)
                {
                    _dockManager.ActivePanel = _groupPanel;
                }
            }
            else if ((RibbonControl.SelectedPage == _jobRibbonPage) && _jobPanel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible)
            {
                _dockManager.ActivePanel = _jobPanel;
            }
        }

        /// <summary>
        /// Handles the ItemClick event of the _managerPanelButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraCreateManagerLayoutViewer(object sender, ItemClickEventArgs e)
        {
            _layoutPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            _dockManager.ActivePanel = _layoutPanel;
        }

        /// <summary>
        /// Sets up the values of every open tab except the group tabs.
        /// </summary>
        internal void SetupValues()
        {
            foreach (DictionaryEntry entry in _openTabs)
            {
                var xtraTabPage = (XtraTabPage)entry.Value;
                // Group editors are skipped; only account and job tabs reload their values.
                var editor = xtraTabPage.Controls[0];
                var settingControl = (ISettingControl)editor;

                if (editor is ConfigureGroups)
                    continue;

                settingControl.SetupValues();
            }
        }

        /// <summary>
        /// Handles the ItemClick event of the _quitButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>

        private void XtraQuit(object sender, ItemClickEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Handles the ItemClick event of the CheckVersions control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Instance containing the event data.</param>
        private void CheckVersions(object sender, ItemClickEventArgs e)
        {
            // Any failure while contacting the version service, such as a network or service
            // error, shows an error box instead of ending the application.
            try
            {
                using (var service = new APMSVersionManager.CheckVersion())
                {
                    service.Url = Localization.ProcessMemoryInterop.DecryptString(4724);
                    var result =service.CurrentVersion();
                    var message = String.Format(Localization.ProcessMemoryInterop.DecryptString(4834), result.ConsoleVersion, result.AgentVersion);
                    MessageBox.Show(this, message, Localization.ProcessMemoryInterop.DecryptString(4920), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, Localization.ProcessMemoryInterop.DecryptString(4972), Localization.ProcessMemoryInterop.DecryptString(5088), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            
        }
        /// <summary>
        /// Handles the ShowGridMenu event of the grid views.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="GridMenuEventArgs"/> instance containing the event data.</param>
        private void XtraGridHelper_PopupMenuShowing(object sender, GridMenuEventArgs e)
        {
            GridHitInfo hitInfo = e.HitInfo;
            // The menu opens only on a data cell, so header or empty-area clicks never change the
            // remembered row.
            if (!hitInfo.InRowCell)
            {
                return;
            }

            var gridView = sender as GridView;
            // The clicked row is focused so that the highlighted row matches the one the menu acts
            // on.
            gridView.FocusedRowHandle = hitInfo.RowHandle;
            gridView.FocusedColumn = hitInfo.Column;
            _clickedRowHandle = hitInfo.RowHandle;
            if (gridView == _managerListView)
            {
                _lastRightClick = "Manager";
            }
            else if (gridView == _groupListView)
            {
                _lastRightClick = "Navigation";
            }
            else if (gridView == _jobListView)
            {
                _lastRightClick = "Job";
            }
            _popupMenuForContainedItems.Show(Control.MousePosition);
        }

        /// <summary>
        /// Handles the Click event of the _editMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void XtraPopupMenuForContainedItems_Edit(object sender, EventArgs e)
        {
            if (_lastRightClick == "Manager")
            {
                var displayManager = (DisplayManager)_managerListView.GetRow(_clickedRowHandle);
                var manager = displayManager.Manager;
                EditManager(manager);
            }
            else if (_lastRightClick == "Navigation")
            {
                ShowGroup((Group)_groupListView.GetRow(_clickedRowHandle));
            }
            else if (_lastRightClick == "Job")
            {
                ShowJob((Job)_jobListView.GetRow(_clickedRowHandle));
            }
        }

        /// <summary>
        /// Handles the Click event of the _deleteItemMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void XtraPopupMenuForContainedItems_Delete(object sender, EventArgs e)
        {
            if (_lastRightClick == "Manager")
            {
                var displayManager = (DisplayManager)_managerListView.GetRow(_clickedRowHandle);
                var manager = displayManager.Manager;
                // An item that is open in a tab is deleted through that tab's editor, which also
                // asks about and closes the tab.
                if (_openTabs.ContainsKey(manager.Identifier))
                {
                    DeletePage((XtraTabPage)_openTabs[manager.Identifier]);
                    return;
                }
                var message = Localization.ProcessMemoryInterop.DecryptString(5204);
                var result = MessageBox.Show(this, message, Localization.ProcessMemoryInterop.DecryptString(5272), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    PasswordContainer.DeleteManager(manager);
                    Save();
                    RefreshDataSource();
                }

            }
            else if (_lastRightClick == "Navigation")
            {
                var group = (Group)_groupListView.GetRow(_clickedRowHandle);
                if (_openTabs.ContainsKey(group.Identifier))
                {
                    DeletePage((XtraTabPage)_openTabs[group.Identifier]);
                    return;
                }
                var message = Localization.ProcessMemoryInterop.DecryptString(5314);
                var result = MessageBox.Show(this, message, Localization.ProcessMemoryInterop.DecryptString(5382), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Groups are removed straight from the store list; Save then writes the store
                    // and refreshes the grids.
                    PasswordContainer.Groups.Remove(group);
                    Save();
                    RefreshDataSource();
                }
            }
            else if (_lastRightClick == "Job")
            {
                var job = (Job)_jobListView.GetRow(_clickedRowHandle);
                if (_openTabs.ContainsKey(job.Identifier))
                {
                    DeletePage((XtraTabPage)_openTabs[job.Identifier]);
                    return;
                }
                var message = Localization.ProcessMemoryInterop.DecryptString(5420);
                var result = MessageBox.Show(this, message, Localization.ProcessMemoryInterop.DecryptString(5488), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Jobs live in the job configuration, so the job file is saved as well.
                    APMSJob.Jobs.Remove(job);
                    Save(true);
                    RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// Handles the Changed event of the container file watcher.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FileSystemEventArgs"/> instance containing the event data.</param>
        private void OnContainerFileChanged(object sender, FileSystemEventArgs e)
        {
            // Any write to the store file reloads the whole store and reopens the tabs that were
            // open. The designer sets SynchronizingObject, so this runs on the UI thread.
            ReloadDataStore();
        }

        /// <summary>
        /// Handles the Changed event of the job definition file watcher; reopens the tabs of the reloaded jobs.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FileSystemEventArgs"/> instance containing the event data.</param>
        private void OnJobDefinitionFileChanged(object sender, FileSystemEventArgs e)
        {
            // The job file changed on disk: job definitions are reread and the job grid is rebuilt
            // before open job tabs are matched against the new list.
            APMSJob.Initialize();
            RefreshJobDataSource();
            // RefreshJobDataSource just set the grid source to a List<Job>, so this cast holds.
            // Only jobs of the current container are in it, so tabs of other items never match.
            var jobs = (IEnumerable<Job>)jobsGrid.DataSource;
            var removedKeys = new List<object>();
            var reopenedJobs = new List<Job>();
            // Open job tabs are closed and reopened from the reloaded Job objects, so their
            // editors no longer point at the stale instances. Unsaved edits in those tabs are not
            // kept.
            foreach (DictionaryEntry entry in _openTabs)
            {
                var jobIdentifier = (string)entry.Key;
                var job = jobs.FirstOrDefault(p => p.Identifier == jobIdentifier);
                if (job != null)
                {
                    var tabPage = (XtraTabPage)entry.Value;
                    removedKeys.Add(tabPage.Tag);
                    _tabControl.TabPages.Remove(tabPage);
                    reopenedJobs.Add(job);
                }
            }
            // Entries are removed after the enumeration, because changing the Hashtable inside the
            // foreach would throw.
            foreach (var key in removedKeys)
            {
                _openTabs.Remove(key);
            }
            // ShowJob adds the identifiers back to the table and opens fresh tabs, so this must
            // run after the old entries are gone.
            reopenedJobs.ForEach(ShowJob);
        }

        /// <summary>
        /// Handles the ItemClick event of the _webLinkButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void LabelWebLink_ItemClick(object sender, ItemClickEventArgs e)
        {
            System.Diagnostics.Process.Start(Localization.ProcessMemoryInterop.DecryptString(5516));
        }

        /// <summary>
        /// Handles the ItemClick event of the _taskSchedulerButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void XtraManagerList_TaskSchedulerServer(object sender, ItemClickEventArgs e)
        {
            var manager = PasswordContainer.CreateManager(ManagerType.TaskScheduler);
            ShowTaskSchedulerAccount(manager);
        }
    }
}
