namespace PasswordManager.UserInterface
{
    public partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraBars.Ribbon.RibbonControl RibbonControl;
        private DevExpress.XtraBars.Ribbon.RibbonPage _applicationPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _fileGroup;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar _ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl _contentPanel;
        private DevExpress.XtraBars.BarButtonItem _openButton;
        private DevExpress.XtraBars.BarButtonItem _unlinkedButton;
        private DevExpress.XtraTab.XtraTabControl _tabControl;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _importExportGroup;
        private DevExpress.XtraBars.BarButtonItem _importButton;
        private DevExpress.XtraBars.BarButtonItem _exportButton;
        private DevExpress.XtraBars.BarButtonItem _closeButton;
        private DevExpress.XtraBars.BarButtonItem _newButton;
        private DevExpress.XtraBars.Docking.DockManager _dockManager;
        private DevExpress.XtraBars.Docking.DockPanel _layoutPanel;
        private DevExpress.XtraBars.Docking.ControlContainer _layoutPanelContainer;
        private DevExpress.XtraEditors.SplitContainerControl _layoutSplitContainer;
        internal DevExpress.XtraGrid.GridControl managersGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView _managerListView;
        private DevExpress.XtraGrid.Columns.GridColumn _managerGroupColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _managerLeadColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _managerMiddleColumn;
        private DevExpress.LookAndFeel.DefaultLookAndFeel _lookAndFeel;
        public DevExpress.Utils.ImageCollection PasswordManagerImageCollection;
        private DevExpress.XtraBars.Ribbon.RibbonPage _managerRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _managerCreateGroup;
        private DevExpress.XtraBars.BarButtonItem _serverButton;
        private DevExpress.XtraBars.BarButtonItem _unlinkedManagerButton;
        private DevExpress.XtraBars.BarButtonItem _fileButton;
        private DevExpress.XtraBars.BarButtonItem _windowsAccountButton;
        private DevExpress.XtraBars.BarButtonItem _sqlServerButton;
        private DevExpress.XtraBars.BarButtonItem _activeDirectoryButton;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _managerSpareGroup;
        private DevExpress.XtraBars.BarButtonItem _managerSpareLargeButton;
        private DevExpress.XtraBars.BarButtonItem _managerSpareSmallButton;
        private DevExpress.XtraBars.BarButtonItem _managerSpareSmallButton2;
        private DevExpress.XtraBars.Ribbon.RibbonPage _agentsRibbonPage;
        private DevExpress.XtraBars.BarButtonItem _hiddenAgentsButton;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _agentsGroup;
        private DevExpress.XtraBars.BarButtonItem _hiddenAgentsButton2;
        private DevExpress.XtraBars.BarButtonItem _manageAgentsButton;
        private DevExpress.XtraBars.BarButtonItem _jobSpareLargeButton;
        private DevExpress.XtraBars.BarButtonItem _jobSpareSmallButton;
        private DevExpress.XtraBars.BarButtonItem _jobSpareSmallButton2;
        private DevExpress.XtraBars.BarButtonItem _newJobButton;
        private DevExpress.XtraBars.BarButtonItem _newJobButton2;
        private DevExpress.XtraBars.BarButtonItem _hiddenJobButton;
        private DevExpress.XtraBars.Ribbon.RibbonPage _jobRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _jobSpareGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _jobGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPage _groupsRibbonPage;
        private DevExpress.XtraBars.BarButtonItem _groupSpareLargeButton;
        private DevExpress.XtraBars.BarButtonItem _groupSpareSmallButton;
        private DevExpress.XtraBars.BarButtonItem _groupSpareSmallButton2;
        private DevExpress.XtraBars.BarButtonItem _newGroupButton;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _groupSpareGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _groupsGroup;
        private DevExpress.XtraBars.BarButtonItem _browseLogButton;
        private DevExpress.XtraBars.BarButtonItem _hiddenLogButton;
        private DevExpress.XtraBars.BarButtonItem _preferencesButton;
        private DevExpress.XtraBars.BarButtonItem _checkVersionButton;
        private DevExpress.XtraBars.BarButtonItem _websiteButton;
        private DevExpress.XtraBars.BarButtonItem _spareToolsButton;
        private DevExpress.XtraBars.BarButtonItem _upgradeButton;
        private DevExpress.XtraBars.Ribbon.RibbonPage _toolsRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _logGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _settingsGroup;
        private DevExpress.XtraBars.BarLinkContainerItem _fileLinkContainer;
        private DevExpress.XtraBars.BarLinkContainerItem _emptyLinkContainer;
        private DevExpress.XtraBars.BarButtonItem _aboutButton;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu _applicationMenu;
        private DevExpress.XtraBars.BarButtonItem _spareButton;
        private DevExpress.XtraBars.BarButtonItem _groupPanelButton;
        private DevExpress.XtraBars.Docking.DockPanel _groupPanel;
        private DevExpress.XtraBars.Docking.ControlContainer _groupPanelContainer;
        internal DevExpress.XtraGrid.GridControl groupsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView _groupListView;
        private DevExpress.XtraGrid.Columns.GridColumn _groupFirstColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _groupSecondColumn;
        private DevExpress.XtraBars.Docking.DockPanel _jobPanel;
        private DevExpress.XtraBars.Docking.ControlContainer _jobPanelContainer;
        private DevExpress.XtraBars.Docking.ControlContainer _hiddenPanelContainer;
        internal DevExpress.XtraGrid.GridControl hiddenGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView _hiddenView;
        private DevExpress.XtraGrid.Columns.GridColumn _hiddenFirstColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _hiddenSecondColumn;
        internal DevExpress.XtraGrid.GridControl jobsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView _jobListView;
        private DevExpress.XtraGrid.Columns.GridColumn _jobFirstColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _jobSecondColumn;
        private DevExpress.XtraBars.BarButtonItem _accessAccountButton;
        private DevExpress.XtraGrid.Columns.GridColumn _managerTailColumn;
        private DevExpress.XtraBars.BarButtonItem _serviceAccountButton;
        private DevExpress.XtraBars.BarButtonItem _commonAccountButton;
        private DevExpress.XtraBars.BarButtonItem _jobPanelButton;
        private DevExpress.XtraBars.Docking.DockPanel _rootDockPanel;
        private System.Windows.Forms.ContextMenuStrip _tabContextMenu;
        private System.Windows.Forms.ToolStripMenuItem _closeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _closeAllButCurrentMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _closeAllMenuItem;
        private DevExpress.XtraBars.BarButtonItem _serverWizardButton;
        private DevExpress.XtraBars.BarButtonItem _cloneServerButton;
        private System.Windows.Forms.ToolStripMenuItem _deleteMenuItem;
        private System.Windows.Forms.ToolStripSeparator _tabMenuSeparator;
        private DevExpress.XtraBars.BarButtonItem _managerPanelButton;
        private DevExpress.XtraBars.BarButtonItem _quitButton;
        private System.Windows.Forms.ContextMenuStrip _popupMenuForContainedItems;
        private System.Windows.Forms.ToolStripMenuItem _editMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _deleteItemMenuItem;
        private System.IO.FileSystemWatcher _containerFileFileSystemWatcher;
        private System.IO.FileSystemWatcher _jobDefinitionFileSystemWatcher;
        private DevExpress.XtraBars.BarButtonItem _webLinkButton;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _helpGroup;
        private DevExpress.XtraBars.Ribbon.RibbonPage _helpRibbonPage;
        private DevExpress.XtraBars.BarButtonItem _taskSchedulerButton;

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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.RibbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this._applicationMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this._openButton = new DevExpress.XtraBars.BarButtonItem();
            this._closeButton = new DevExpress.XtraBars.BarButtonItem();
            this._newButton = new DevExpress.XtraBars.BarButtonItem();
            this._importButton = new DevExpress.XtraBars.BarButtonItem();
            this._exportButton = new DevExpress.XtraBars.BarButtonItem();
            this._preferencesButton = new DevExpress.XtraBars.BarButtonItem();
            this._aboutButton = new DevExpress.XtraBars.BarButtonItem();
            this._quitButton = new DevExpress.XtraBars.BarButtonItem();
            this.PasswordManagerImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this._unlinkedButton = new DevExpress.XtraBars.BarButtonItem();
            this._serverButton = new DevExpress.XtraBars.BarButtonItem();
            this._unlinkedManagerButton = new DevExpress.XtraBars.BarButtonItem();
            this._fileButton = new DevExpress.XtraBars.BarButtonItem();
            this._windowsAccountButton = new DevExpress.XtraBars.BarButtonItem();
            this._sqlServerButton = new DevExpress.XtraBars.BarButtonItem();
            this._activeDirectoryButton = new DevExpress.XtraBars.BarButtonItem();
            this._managerSpareLargeButton = new DevExpress.XtraBars.BarButtonItem();
            this._managerSpareSmallButton = new DevExpress.XtraBars.BarButtonItem();
            this._managerSpareSmallButton2 = new DevExpress.XtraBars.BarButtonItem();
            this._hiddenAgentsButton = new DevExpress.XtraBars.BarButtonItem();
            this._hiddenAgentsButton2 = new DevExpress.XtraBars.BarButtonItem();
            this._manageAgentsButton = new DevExpress.XtraBars.BarButtonItem();
            this._jobSpareLargeButton = new DevExpress.XtraBars.BarButtonItem();
            this._jobSpareSmallButton = new DevExpress.XtraBars.BarButtonItem();
            this._jobSpareSmallButton2 = new DevExpress.XtraBars.BarButtonItem();
            this._newJobButton = new DevExpress.XtraBars.BarButtonItem();
            this._newJobButton2 = new DevExpress.XtraBars.BarButtonItem();
            this._hiddenJobButton = new DevExpress.XtraBars.BarButtonItem();
            this._groupSpareLargeButton = new DevExpress.XtraBars.BarButtonItem();
            this._groupSpareSmallButton = new DevExpress.XtraBars.BarButtonItem();
            this._groupSpareSmallButton2 = new DevExpress.XtraBars.BarButtonItem();
            this._newGroupButton = new DevExpress.XtraBars.BarButtonItem();
            this._browseLogButton = new DevExpress.XtraBars.BarButtonItem();
            this._hiddenLogButton = new DevExpress.XtraBars.BarButtonItem();
            this._checkVersionButton = new DevExpress.XtraBars.BarButtonItem();
            this._websiteButton = new DevExpress.XtraBars.BarButtonItem();
            this._spareToolsButton = new DevExpress.XtraBars.BarButtonItem();
            this._upgradeButton = new DevExpress.XtraBars.BarButtonItem();
            this._fileLinkContainer = new DevExpress.XtraBars.BarLinkContainerItem();
            this._emptyLinkContainer = new DevExpress.XtraBars.BarLinkContainerItem();
            this._spareButton = new DevExpress.XtraBars.BarButtonItem();
            this._groupPanelButton = new DevExpress.XtraBars.BarButtonItem();
            this._accessAccountButton = new DevExpress.XtraBars.BarButtonItem();
            this._serviceAccountButton = new DevExpress.XtraBars.BarButtonItem();
            this._commonAccountButton = new DevExpress.XtraBars.BarButtonItem();
            this._jobPanelButton = new DevExpress.XtraBars.BarButtonItem();
            this._serverWizardButton = new DevExpress.XtraBars.BarButtonItem();
            this._cloneServerButton = new DevExpress.XtraBars.BarButtonItem();
            this._managerPanelButton = new DevExpress.XtraBars.BarButtonItem();
            this._webLinkButton = new DevExpress.XtraBars.BarButtonItem();
            this._taskSchedulerButton = new DevExpress.XtraBars.BarButtonItem();
            this._applicationPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this._fileGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._importExportGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._managerRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this._managerSpareGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._managerCreateGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._groupsRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this._groupSpareGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._groupsGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._jobRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this._jobSpareGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._jobGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._agentsRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this._agentsGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._toolsRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this._logGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._settingsGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._helpRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this._helpGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this._ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this._contentPanel = new DevExpress.XtraEditors.PanelControl();
            this._tabControl = new DevExpress.XtraTab.XtraTabControl();
            this._tabContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._closeAllButCurrentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._closeAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._tabMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this._deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this._rootDockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this._jobPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this._jobPanelContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.jobsGrid = new DevExpress.XtraGrid.GridControl();
            this._jobListView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._jobFirstColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._jobSecondColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._layoutPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this._layoutPanelContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this._layoutSplitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.managersGrid = new DevExpress.XtraGrid.GridControl();
            this._managerListView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._managerGroupColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._managerLeadColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._managerMiddleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._managerTailColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._groupPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this._groupPanelContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.groupsGrid = new DevExpress.XtraGrid.GridControl();
            this._groupListView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._groupFirstColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._groupSecondColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._lookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this._hiddenPanelContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.hiddenGrid = new DevExpress.XtraGrid.GridControl();
            this._hiddenView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._hiddenFirstColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._hiddenSecondColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._popupMenuForContainedItems = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._deleteItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._containerFileFileSystemWatcher = new System.IO.FileSystemWatcher();
            this._jobDefinitionFileSystemWatcher = new System.IO.FileSystemWatcher();
            ((System.ComponentModel.ISupportInitialize)(this._applicationMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PasswordManagerImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._contentPanel)).BeginInit();
            this._contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tabControl)).BeginInit();
            this._tabContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dockManager)).BeginInit();
            this._rootDockPanel.SuspendLayout();
            this._jobPanel.SuspendLayout();
            this._jobPanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jobsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobListView)).BeginInit();
            this._layoutPanel.SuspendLayout();
            this._layoutPanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._layoutSplitContainer)).BeginInit();
            this._layoutSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.managersGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._managerListView)).BeginInit();
            this._groupPanel.SuspendLayout();
            this._groupPanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._groupListView)).BeginInit();
            this._hiddenPanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hiddenGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hiddenView)).BeginInit();
            this._popupMenuForContainedItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._containerFileFileSystemWatcher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobDefinitionFileSystemWatcher)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonDropDownControl = this._applicationMenu;
            this.RibbonControl.ApplicationButtonKeyTip = "";
            this.RibbonControl.ApplicationIcon = ((System.Drawing.Bitmap)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(5612))));
            this.RibbonControl.Images = this.PasswordManagerImageCollection;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._openButton,
            this._unlinkedButton,
            this._importButton,
            this._exportButton,
            this._closeButton,
            this._newButton,
            this._serverButton,
            this._unlinkedManagerButton,
            this._fileButton,
            this._windowsAccountButton,
            this._sqlServerButton,
            this._activeDirectoryButton,
            this._managerSpareLargeButton,
            this._managerSpareSmallButton,
            this._managerSpareSmallButton2,
            this._hiddenAgentsButton,
            this._hiddenAgentsButton2,
            this._manageAgentsButton,
            this._jobSpareLargeButton,
            this._jobSpareSmallButton,
            this._jobSpareSmallButton2,
            this._newJobButton,
            this._newJobButton2,
            this._hiddenJobButton,
            this._groupSpareLargeButton,
            this._groupSpareSmallButton,
            this._groupSpareSmallButton2,
            this._newGroupButton,
            this._browseLogButton,
            this._hiddenLogButton,
            this._preferencesButton,
            this._checkVersionButton,
            this._websiteButton,
            this._spareToolsButton,
            this._upgradeButton,
            this._fileLinkContainer,
            this._emptyLinkContainer,
            this._aboutButton,
            this._spareButton,
            this._groupPanelButton,
            this._accessAccountButton,
            this._serviceAccountButton,
            this._commonAccountButton,
            this._jobPanelButton,
            this._serverWizardButton,
            this._cloneServerButton,
            this._managerPanelButton,
            this._quitButton,
            this._webLinkButton,
            this._taskSchedulerButton});
            this.RibbonControl.LargeImages = this.PasswordManagerImageCollection;
            this.RibbonControl.Location = new System.Drawing.Point(0, 0);
            this.RibbonControl.MaxItemId = 59;
            this.RibbonControl.Name = Localization.ProcessMemoryInterop.DecryptString(5660);
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this._applicationPage,
            this._managerRibbonPage,
            this._groupsRibbonPage,
            this._jobRibbonPage,
            this._agentsRibbonPage,
            this._toolsRibbonPage,
            this._helpRibbonPage});
            this.RibbonControl.SelectedPage = this._managerRibbonPage;
            this.RibbonControl.Size = new System.Drawing.Size(1102, 148);
            this.RibbonControl.StatusBar = this._ribbonStatusBar;
            this.RibbonControl.SelectedPageChanged += new System.EventHandler(this._managerRibbonControl_SelectedPageChanged);
            // 
            // _applicationMenu
            // 
            this._applicationMenu.BottomPaneControlContainer = null;
            this._applicationMenu.ItemLinks.Add(this._openButton);
            this._applicationMenu.ItemLinks.Add(this._closeButton);
            this._applicationMenu.ItemLinks.Add(this._newButton);
            this._applicationMenu.ItemLinks.Add(this._importButton, true);
            this._applicationMenu.ItemLinks.Add(this._exportButton);
            this._applicationMenu.ItemLinks.Add(this._preferencesButton, true);
            this._applicationMenu.ItemLinks.Add(this._aboutButton);
            this._applicationMenu.ItemLinks.Add(this._quitButton);
            this._applicationMenu.Name = Localization.ProcessMemoryInterop.DecryptString(5676);
            this._applicationMenu.Ribbon = this.RibbonControl;
            this._applicationMenu.RightPaneControlContainer = null;
            // 
            // _openButton
            // 
            this._openButton.Caption = Localization.ProcessMemoryInterop.DecryptString(5718);
            this._openButton.Id = 0;
            this._openButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(5730))));
            this._openButton.LargeImageIndex = 9;
            this._openButton.Name = Localization.ProcessMemoryInterop.DecryptString(5780);
            this._openButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraSelectPasswordStoreToBrowse);
            // 
            // _closeButton
            // 
            this._closeButton.Caption = Localization.ProcessMemoryInterop.DecryptString(5808);
            this._closeButton.Id = 5;
            this._closeButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(5822))));
            this._closeButton.LargeImageIndex = 6;
            this._closeButton.Name = Localization.ProcessMemoryInterop.DecryptString(5874);
            this._closeButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraCloseFile);
            // 
            // _newButton
            // 
            this._newButton.Caption = Localization.ProcessMemoryInterop.DecryptString(5904);
            this._newButton.Id = 7;
            this._newButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(5914))));
            this._newButton.LargeImageIndex = 11;
            this._newButton.Name = Localization.ProcessMemoryInterop.DecryptString(5962);
            this._newButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraNewPasswordStore);
            // 
            // _importButton
            // 
            this._importButton.Caption = Localization.ProcessMemoryInterop.DecryptString(5988);
            this._importButton.Id = 3;
            this._importButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(6004))));
            this._importButton.LargeImageIndex = 5;
            this._importButton.Name = Localization.ProcessMemoryInterop.DecryptString(6050);
            this._importButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraImportPasswordStore);
            // 
            // _exportButton
            // 
            this._exportButton.Caption = Localization.ProcessMemoryInterop.DecryptString(6074);
            this._exportButton.Id = 4;
            this._exportButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(6090))));
            this._exportButton.LargeImageIndex = 2;
            this._exportButton.Name = Localization.ProcessMemoryInterop.DecryptString(6136);
            this._exportButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraExportPasswordStore);
            // 
            // _preferencesButton
            // 
            this._preferencesButton.Caption = Localization.ProcessMemoryInterop.DecryptString(6160);
            this._preferencesButton.Id = 38;
            this._preferencesButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(6186))));
            this._preferencesButton.Name = Localization.ProcessMemoryInterop.DecryptString(6234);
            this._preferencesButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraManageOptions);
            // 
            // _aboutButton
            // 
            this._aboutButton.Caption = Localization.ProcessMemoryInterop.DecryptString(6260);
            this._aboutButton.Id = 45;
            this._aboutButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(6274))));
            this._aboutButton.Name = Localization.ProcessMemoryInterop.DecryptString(6310);
            this._aboutButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LabelLogo_ItemClick);
            // 
            // _quitButton
            // 
            this._quitButton.Caption = Localization.ProcessMemoryInterop.DecryptString(6324);
            this._quitButton.Id = 55;
            this._quitButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(6336))));
            this._quitButton.Name = Localization.ProcessMemoryInterop.DecryptString(6382);
            this._quitButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraQuit);
            // 
            // PasswordManagerImageCollection
            // 
            this.PasswordManagerImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(6406))));
            // 
            // _unlinkedButton
            // 
            this._unlinkedButton.Caption = Localization.ProcessMemoryInterop.DecryptString(6494);
            this._unlinkedButton.Id = 1;
            this._unlinkedButton.ImageIndex = 1;
            this._unlinkedButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(6524))));
            this._unlinkedButton.LargeImageIndex = 1;
            this._unlinkedButton.Name = Localization.ProcessMemoryInterop.DecryptString(6572);
            // 
            // _serverButton
            // 
            this._serverButton.Caption = Localization.ProcessMemoryInterop.DecryptString(6598);
            this._serverButton.Glyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(6614))));
            this._serverButton.Id = 11;
            this._serverButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(6660))));
            this._serverButton.Name = Localization.ProcessMemoryInterop.DecryptString(6716);
            this._serverButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraManagerListServer);
            // 
            // _unlinkedManagerButton
            // 
            this._unlinkedManagerButton.Caption = Localization.ProcessMemoryInterop.DecryptString(6750);
            this._unlinkedManagerButton.Id = 12;
            this._unlinkedManagerButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(6776))));
            this._unlinkedManagerButton.Name = Localization.ProcessMemoryInterop.DecryptString(6838);
            // 
            // _fileButton
            // 
            this._fileButton.Caption = Localization.ProcessMemoryInterop.DecryptString(6878);
            this._fileButton.Id = 13;
            this._fileButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(6904))));
            this._fileButton.Name = Localization.ProcessMemoryInterop.DecryptString(6968);
            this._fileButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraManagerListFile);
            // 
            // _windowsAccountButton
            // 
            this._windowsAccountButton.Caption = Localization.ProcessMemoryInterop.DecryptString(7010);
            this._windowsAccountButton.Id = 14;
            this._windowsAccountButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(7044))));
            this._windowsAccountButton.Name = Localization.ProcessMemoryInterop.DecryptString(7116);
            this._windowsAccountButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraManagerListWindowsAccount);
            // 
            // _sqlServerButton
            // 
            this._sqlServerButton.Caption = Localization.ProcessMemoryInterop.DecryptString(7166);
            this._sqlServerButton.Id = 15;
            this._sqlServerButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(7202))));
            this._sqlServerButton.Name = Localization.ProcessMemoryInterop.DecryptString(7276);
            this._sqlServerButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraManagerListSqlServerAccount);
            // 
            // _activeDirectoryButton
            // 
            this._activeDirectoryButton.Caption = Localization.ProcessMemoryInterop.DecryptString(7328);
            this._activeDirectoryButton.Id = 16;
            this._activeDirectoryButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(7380))));
            this._activeDirectoryButton.Name = Localization.ProcessMemoryInterop.DecryptString(7468);
            this._activeDirectoryButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraManagerListLocalAccount);
            // 
            // _managerSpareLargeButton
            // 
            this._managerSpareLargeButton.Caption = Localization.ProcessMemoryInterop.DecryptString(7534);
            this._managerSpareLargeButton.Id = 17;
            this._managerSpareLargeButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(7548))));
            this._managerSpareLargeButton.Name = Localization.ProcessMemoryInterop.DecryptString(7602);
            // 
            // _managerSpareSmallButton
            // 
            this._managerSpareSmallButton.Caption = Localization.ProcessMemoryInterop.DecryptString(7634);
            this._managerSpareSmallButton.Glyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(7644))));
            this._managerSpareSmallButton.Id = 18;
            this._managerSpareSmallButton.Name = Localization.ProcessMemoryInterop.DecryptString(7684);
            // 
            // _managerSpareSmallButton2
            // 
            this._managerSpareSmallButton2.Caption = Localization.ProcessMemoryInterop.DecryptString(7712);
            this._managerSpareSmallButton2.Glyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(7724))));
            this._managerSpareSmallButton2.Id = 19;
            this._managerSpareSmallButton2.Name = Localization.ProcessMemoryInterop.DecryptString(7766);
            // 
            // _hiddenAgentsButton
            // 
            this._hiddenAgentsButton.Caption = Localization.ProcessMemoryInterop.DecryptString(7796);
            this._hiddenAgentsButton.Id = 22;
            this._hiddenAgentsButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(7818))));
            this._hiddenAgentsButton.Name = Localization.ProcessMemoryInterop.DecryptString(7890);
            this._hiddenAgentsButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this._hiddenAgentsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraManagerListManageAgents);
            // 
            // _hiddenAgentsButton2
            // 
            this._hiddenAgentsButton2.Caption = Localization.ProcessMemoryInterop.DecryptString(7940);
            this._hiddenAgentsButton2.Id = 23;
            this._hiddenAgentsButton2.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(7956))));
            this._hiddenAgentsButton2.Name = Localization.ProcessMemoryInterop.DecryptString(8022);
            this._hiddenAgentsButton2.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this._hiddenAgentsButton2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraManagerListManageAgents);
            // 
            // _manageAgentsButton
            // 
            this._manageAgentsButton.Caption = Localization.ProcessMemoryInterop.DecryptString(8066);
            this._manageAgentsButton.Id = 24;
            this._manageAgentsButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(8080))));
            this._manageAgentsButton.Name = Localization.ProcessMemoryInterop.DecryptString(8124);
            this._manageAgentsButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraManagerListManageAgents);
            // 
            // _jobSpareLargeButton
            // 
            this._jobSpareLargeButton.Caption = Localization.ProcessMemoryInterop.DecryptString(8146);
            this._jobSpareLargeButton.Id = 25;
            this._jobSpareLargeButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(8160))));
            this._jobSpareLargeButton.Name = Localization.ProcessMemoryInterop.DecryptString(8204);
            // 
            // _jobSpareSmallButton
            // 
            this._jobSpareSmallButton.Caption = Localization.ProcessMemoryInterop.DecryptString(8226);
            this._jobSpareSmallButton.Glyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(8236))));
            this._jobSpareSmallButton.Id = 26;
            this._jobSpareSmallButton.Name = Localization.ProcessMemoryInterop.DecryptString(8266);
            // 
            // _jobSpareSmallButton2
            // 
            this._jobSpareSmallButton2.Caption = Localization.ProcessMemoryInterop.DecryptString(8284);
            this._jobSpareSmallButton2.Glyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(8296))));
            this._jobSpareSmallButton2.Id = 27;
            this._jobSpareSmallButton2.Name = Localization.ProcessMemoryInterop.DecryptString(8328);
            // 
            // _newJobButton
            // 
            this._newJobButton.Caption = Localization.ProcessMemoryInterop.DecryptString(8348);
            this._newJobButton.Id = 28;
            this._newJobButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(8358))));
            this._newJobButton.Name = Localization.ProcessMemoryInterop.DecryptString(8396);
            this._newJobButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraNewJob);
            // 
            // _newJobButton2
            // 
            this._newJobButton2.Caption = Localization.ProcessMemoryInterop.DecryptString(8412);
            this._newJobButton2.Id = 29;
            this._newJobButton2.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(8432))));
            this._newJobButton2.Name = Localization.ProcessMemoryInterop.DecryptString(8480);
            this._newJobButton2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraNewJob);
            // 
            // _hiddenJobButton
            // 
            this._hiddenJobButton.Caption = Localization.ProcessMemoryInterop.DecryptString(8506);
            this._hiddenJobButton.Id = 30;
            this._hiddenJobButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(8524))));
            this._hiddenJobButton.Name = Localization.ProcessMemoryInterop.DecryptString(8562);
            this._hiddenJobButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // _groupSpareLargeButton
            // 
            this._groupSpareLargeButton.Caption = Localization.ProcessMemoryInterop.DecryptString(8578);
            this._groupSpareLargeButton.Id = 31;
            this._groupSpareLargeButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(8592))));
            this._groupSpareLargeButton.Name = Localization.ProcessMemoryInterop.DecryptString(8638);
            // 
            // _groupSpareSmallButton
            // 
            this._groupSpareSmallButton.Caption = Localization.ProcessMemoryInterop.DecryptString(8662);
            this._groupSpareSmallButton.Glyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(8672))));
            this._groupSpareSmallButton.Id = 32;
            this._groupSpareSmallButton.Name = Localization.ProcessMemoryInterop.DecryptString(8704);
            // 
            // _groupSpareSmallButton2
            // 
            this._groupSpareSmallButton2.Caption = Localization.ProcessMemoryInterop.DecryptString(8724);
            this._groupSpareSmallButton2.Glyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(8736))));
            this._groupSpareSmallButton2.Id = 33;
            this._groupSpareSmallButton2.Name = Localization.ProcessMemoryInterop.DecryptString(8770);
            // 
            // _newGroupButton
            // 
            this._newGroupButton.Caption = Localization.ProcessMemoryInterop.DecryptString(8792);
            this._newGroupButton.Id = 34;
            this._newGroupButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(8814))));
            this._newGroupButton.Name = Localization.ProcessMemoryInterop.DecryptString(8856);
            this._newGroupButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraNewGroup);
            // 
            // _browseLogButton
            // 
            this._browseLogButton.Caption = Localization.ProcessMemoryInterop.DecryptString(8876);
            this._browseLogButton.Id = 36;
            this._browseLogButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(8888))));
            this._browseLogButton.Name = Localization.ProcessMemoryInterop.DecryptString(8936);
            this._browseLogButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraManageLogs);
            // 
            // _hiddenLogButton
            // 
            this._hiddenLogButton.Caption = Localization.ProcessMemoryInterop.DecryptString(8962);
            this._hiddenLogButton.Id = 37;
            this._hiddenLogButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(8978))));
            this._hiddenLogButton.Name = Localization.ProcessMemoryInterop.DecryptString(9030);
            this._hiddenLogButton.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // _checkVersionButton
            // 
            this._checkVersionButton.Caption = Localization.ProcessMemoryInterop.DecryptString(9060);
            this._checkVersionButton.Id = 39;
            this._checkVersionButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(9090))));
            this._checkVersionButton.Name = Localization.ProcessMemoryInterop.DecryptString(9140);
            this._checkVersionButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CheckVersions);
            // 
            // _websiteButton
            // 
            this._websiteButton.Caption = Localization.ProcessMemoryInterop.DecryptString(9168);
            this._websiteButton.Id = 40;
            this._websiteButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(9186))));
            this._websiteButton.Name = Localization.ProcessMemoryInterop.DecryptString(9238);
            this._websiteButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LabelWebsite_ItemClick);
            // 
            // _spareToolsButton
            // 
            this._spareToolsButton.Caption = Localization.ProcessMemoryInterop.DecryptString(9268);
            this._spareToolsButton.Id = 41;
            this._spareToolsButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(9286))));
            this._spareToolsButton.Name = Localization.ProcessMemoryInterop.DecryptString(9326);
            // 
            // _upgradeButton
            // 
            this._upgradeButton.Caption = Localization.ProcessMemoryInterop.DecryptString(9344);
            this._upgradeButton.Id = 42;
            this._upgradeButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(9364))));
            this._upgradeButton.Name = Localization.ProcessMemoryInterop.DecryptString(9418);
            this._upgradeButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LabelUpgrade_ItemClick);
            // 
            // _fileLinkContainer
            // 
            this._fileLinkContainer.Caption = Localization.ProcessMemoryInterop.DecryptString(9450);
            this._fileLinkContainer.Id = 43;
            this._fileLinkContainer.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._openButton),
            new DevExpress.XtraBars.LinkPersistInfo(this._closeButton),
            new DevExpress.XtraBars.LinkPersistInfo(this._newButton)});
            this._fileLinkContainer.Name = Localization.ProcessMemoryInterop.DecryptString(9470);
            // 
            // _emptyLinkContainer
            // 
            this._emptyLinkContainer.Caption = Localization.ProcessMemoryInterop.DecryptString(9490);
            this._emptyLinkContainer.Id = 44;
            this._emptyLinkContainer.Name = Localization.ProcessMemoryInterop.DecryptString(9536);
            // 
            // _spareButton
            // 
            this._spareButton.Caption = Localization.ProcessMemoryInterop.DecryptString(9582);
            this._spareButton.Id = 46;
            this._spareButton.Name = Localization.ProcessMemoryInterop.DecryptString(9588);
            // 
            // _groupPanelButton
            // 
            this._groupPanelButton.Caption = Localization.ProcessMemoryInterop.DecryptString(9600);
            this._groupPanelButton.Id = 47;
            this._groupPanelButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(9612))));
            this._groupPanelButton.Name = Localization.ProcessMemoryInterop.DecryptString(9668);
            this._groupPanelButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraGroupsShowPanel);
            // 
            // _accessAccountButton
            // 
            this._accessAccountButton.Caption = Localization.ProcessMemoryInterop.DecryptString(9702);
            this._accessAccountButton.Id = 48;
            this._accessAccountButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(9734))));
            this._accessAccountButton.Name = Localization.ProcessMemoryInterop.DecryptString(9804);
            this._accessAccountButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraManagerListAccessAccount);
            // 
            // _serviceAccountButton
            // 
            this._serviceAccountButton.Caption = Localization.ProcessMemoryInterop.DecryptString(9852);
            this._serviceAccountButton.Id = 49;
            this._serviceAccountButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(9870))));
            this._serviceAccountButton.Name = Localization.ProcessMemoryInterop.DecryptString(9930);
            this._serviceAccountButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraManagerListServiceAccount);
            // 
            // _commonAccountButton
            // 
            this._commonAccountButton.Caption = Localization.ProcessMemoryInterop.DecryptString(9968);
            this._commonAccountButton.Id = 50;
            this._commonAccountButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(10000))));
            this._commonAccountButton.Name = Localization.ProcessMemoryInterop.DecryptString(10070);
            this._commonAccountButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraManagerListCommonAccount);
            // 
            // _jobPanelButton
            // 
            this._jobPanelButton.Caption = Localization.ProcessMemoryInterop.DecryptString(10118);
            this._jobPanelButton.Id = 51;
            this._jobPanelButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(10130))));
            this._jobPanelButton.Name = Localization.ProcessMemoryInterop.DecryptString(10184);
            this._jobPanelButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraJobsShowPanel);
            // 
            // _serverWizardButton
            // 
            this._serverWizardButton.Caption = Localization.ProcessMemoryInterop.DecryptString(10216);
            this._serverWizardButton.Glyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(10254))));
            this._serverWizardButton.Id = 52;
            this._serverWizardButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(10312))));
            this._serverWizardButton.Name = Localization.ProcessMemoryInterop.DecryptString(10380);
            this._serverWizardButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraNewServerWizard);
            // 
            // _cloneServerButton
            // 
            this._cloneServerButton.Caption = Localization.ProcessMemoryInterop.DecryptString(10426);
            this._cloneServerButton.Id = 53;
            this._cloneServerButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(10454))));
            this._cloneServerButton.Name = Localization.ProcessMemoryInterop.DecryptString(10514);
            this._cloneServerButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraCloneServer);
            // 
            // _managerPanelButton
            // 
            this._managerPanelButton.Caption = Localization.ProcessMemoryInterop.DecryptString(10552);
            this._managerPanelButton.Id = 54;
            this._managerPanelButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(10564))));
            this._managerPanelButton.Name = Localization.ProcessMemoryInterop.DecryptString(10628);
            this._managerPanelButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraCreateManagerLayoutViewer);
            // 
            // _webLinkButton
            // 
            this._webLinkButton.Caption = Localization.ProcessMemoryInterop.DecryptString(10670);
            this._webLinkButton.Id = 57;
            this._webLinkButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(10682))));
            this._webLinkButton.Name = Localization.ProcessMemoryInterop.DecryptString(10736);
            this._webLinkButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LabelWebLink_ItemClick);
            // 
            // _taskSchedulerButton
            // 
            this._taskSchedulerButton.Caption = Localization.ProcessMemoryInterop.DecryptString(10768);
            this._taskSchedulerButton.Id = 58;
            this._taskSchedulerButton.LargeGlyph = ((System.Drawing.Image)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(10800))));
            this._taskSchedulerButton.Name = Localization.ProcessMemoryInterop.DecryptString(10872);
            this._taskSchedulerButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XtraManagerList_TaskSchedulerServer);
            // 
            // _applicationPage
            // 
            this._applicationPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this._fileGroup,
            this._importExportGroup});
            this._applicationPage.KeyTip = "";
            this._applicationPage.Name = Localization.ProcessMemoryInterop.DecryptString(10922);
            this._applicationPage.Text = Localization.ProcessMemoryInterop.DecryptString(10952);
            // 
            // _fileGroup
            // 
            this._fileGroup.AllowTextClipping = false;
            this._fileGroup.ItemLinks.Add(this._openButton);
            this._fileGroup.ItemLinks.Add(this._closeButton);
            this._fileGroup.ItemLinks.Add(this._newButton);
            this._fileGroup.KeyTip = "";
            this._fileGroup.Name = Localization.ProcessMemoryInterop.DecryptString(10976);
            this._fileGroup.Text = Localization.ProcessMemoryInterop.DecryptString(11020);
            // 
            // _importExportGroup
            // 
            this._importExportGroup.ItemLinks.Add(this._importButton);
            this._importExportGroup.ItemLinks.Add(this._exportButton);
            this._importExportGroup.KeyTip = "";
            this._importExportGroup.Name = Localization.ProcessMemoryInterop.DecryptString(11038);
            this._importExportGroup.Text = Localization.ProcessMemoryInterop.DecryptString(11076);
            // 
            // _managerRibbonPage
            // 
            this._managerRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this._managerSpareGroup,
            this._managerCreateGroup});
            this._managerRibbonPage.KeyTip = "";
            this._managerRibbonPage.Name = Localization.ProcessMemoryInterop.DecryptString(11088);
            this._managerRibbonPage.Text = Localization.ProcessMemoryInterop.DecryptString(11118);
            // 
            // _managerSpareGroup
            // 
            this._managerSpareGroup.ItemLinks.Add(this._managerSpareLargeButton);
            this._managerSpareGroup.ItemLinks.Add(this._managerSpareSmallButton);
            this._managerSpareGroup.ItemLinks.Add(this._managerSpareSmallButton2);
            this._managerSpareGroup.KeyTip = "";
            this._managerSpareGroup.Name = Localization.ProcessMemoryInterop.DecryptString(11140);
            this._managerSpareGroup.Text = Localization.ProcessMemoryInterop.DecryptString(11182);
            this._managerSpareGroup.Visible = false;
            // 
            // _managerCreateGroup
            // 
            this._managerCreateGroup.ItemLinks.Add(this._serverWizardButton);
            this._managerCreateGroup.ItemLinks.Add(this._serverButton);
            this._managerCreateGroup.ItemLinks.Add(this._fileButton);
            this._managerCreateGroup.ItemLinks.Add(this._windowsAccountButton);
            this._managerCreateGroup.ItemLinks.Add(this._sqlServerButton);
            this._managerCreateGroup.ItemLinks.Add(this._activeDirectoryButton);
            this._managerCreateGroup.ItemLinks.Add(this._accessAccountButton);
            this._managerCreateGroup.ItemLinks.Add(this._serviceAccountButton);
            this._managerCreateGroup.ItemLinks.Add(this._taskSchedulerButton);
            this._managerCreateGroup.ItemLinks.Add(this._commonAccountButton);
            this._managerCreateGroup.ItemLinks.Add(this._cloneServerButton);
            this._managerCreateGroup.ItemLinks.Add(this._managerPanelButton);
            this._managerCreateGroup.KeyTip = "";
            this._managerCreateGroup.Name = Localization.ProcessMemoryInterop.DecryptString(11204);
            this._managerCreateGroup.Text = Localization.ProcessMemoryInterop.DecryptString(11224);
            // 
            // _groupsRibbonPage
            // 
            this._groupsRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this._groupSpareGroup,
            this._groupsGroup});
            this._groupsRibbonPage.KeyTip = "";
            this._groupsRibbonPage.Name = Localization.ProcessMemoryInterop.DecryptString(11234);
            this._groupsRibbonPage.Text = Localization.ProcessMemoryInterop.DecryptString(11258);
            // 
            // _groupSpareGroup
            // 
            this._groupSpareGroup.ItemLinks.Add(this._groupSpareLargeButton);
            this._groupSpareGroup.ItemLinks.Add(this._groupSpareSmallButton);
            this._groupSpareGroup.ItemLinks.Add(this._groupSpareSmallButton2);
            this._groupSpareGroup.KeyTip = "";
            this._groupSpareGroup.Name = Localization.ProcessMemoryInterop.DecryptString(11274);
            this._groupSpareGroup.Text = Localization.ProcessMemoryInterop.DecryptString(11306);
            this._groupSpareGroup.Visible = false;
            // 
            // _groupsGroup
            // 
            this._groupsGroup.ItemLinks.Add(this._newGroupButton);
            this._groupsGroup.ItemLinks.Add(this._groupPanelButton);
            this._groupsGroup.KeyTip = "";
            this._groupsGroup.Name = Localization.ProcessMemoryInterop.DecryptString(11328);
            this._groupsGroup.Text = Localization.ProcessMemoryInterop.DecryptString(11356);
            // 
            // _jobRibbonPage
            // 
            this._jobRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this._jobSpareGroup,
            this._jobGroup});
            this._jobRibbonPage.KeyTip = "";
            this._jobRibbonPage.Name = Localization.ProcessMemoryInterop.DecryptString(11374);
            this._jobRibbonPage.Text = Localization.ProcessMemoryInterop.DecryptString(11394);
            // 
            // _jobSpareGroup
            // 
            this._jobSpareGroup.ItemLinks.Add(this._jobSpareLargeButton);
            this._jobSpareGroup.ItemLinks.Add(this._jobSpareSmallButton);
            this._jobSpareGroup.ItemLinks.Add(this._jobSpareSmallButton2);
            this._jobSpareGroup.KeyTip = "";
            this._jobSpareGroup.Name = Localization.ProcessMemoryInterop.DecryptString(11406);
            this._jobSpareGroup.Text = Localization.ProcessMemoryInterop.DecryptString(11436);
            this._jobSpareGroup.Visible = false;
            // 
            // _jobGroup
            // 
            this._jobGroup.ItemLinks.Add(this._newJobButton);
            this._jobGroup.ItemLinks.Add(this._newJobButton2);
            this._jobGroup.ItemLinks.Add(this._hiddenJobButton);
            this._jobGroup.ItemLinks.Add(this._jobPanelButton);
            this._jobGroup.KeyTip = "";
            this._jobGroup.Name = Localization.ProcessMemoryInterop.DecryptString(11458);
            this._jobGroup.Text = Localization.ProcessMemoryInterop.DecryptString(11484);
            // 
            // _agentsRibbonPage
            // 
            this._agentsRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this._agentsGroup});
            this._agentsRibbonPage.KeyTip = "";
            this._agentsRibbonPage.Name = Localization.ProcessMemoryInterop.DecryptString(11502);
            this._agentsRibbonPage.Text = Localization.ProcessMemoryInterop.DecryptString(11526);
            // 
            // _agentsGroup
            // 
            this._agentsGroup.ItemLinks.Add(this._hiddenAgentsButton);
            this._agentsGroup.ItemLinks.Add(this._hiddenAgentsButton2);
            this._agentsGroup.ItemLinks.Add(this._manageAgentsButton);
            this._agentsGroup.KeyTip = "";
            this._agentsGroup.Name = Localization.ProcessMemoryInterop.DecryptString(11542);
            this._agentsGroup.Text = Localization.ProcessMemoryInterop.DecryptString(11582);
            // 
            // _toolsRibbonPage
            // 
            this._toolsRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this._logGroup,
            this._settingsGroup});
            this._toolsRibbonPage.KeyTip = "";
            this._toolsRibbonPage.Name = Localization.ProcessMemoryInterop.DecryptString(11598);
            this._toolsRibbonPage.Text = Localization.ProcessMemoryInterop.DecryptString(11628);
            // 
            // _logGroup
            // 
            this._logGroup.ItemLinks.Add(this._browseLogButton);
            this._logGroup.ItemLinks.Add(this._hiddenLogButton);
            this._logGroup.KeyTip = "";
            this._logGroup.Name = Localization.ProcessMemoryInterop.DecryptString(11650);
            this._logGroup.Text = Localization.ProcessMemoryInterop.DecryptString(11668);
            // 
            // _settingsGroup
            // 
            this._settingsGroup.ItemLinks.Add(this._preferencesButton);
            this._settingsGroup.ItemLinks.Add(this._checkVersionButton);
            this._settingsGroup.ItemLinks.Add(this._spareToolsButton);
            this._settingsGroup.ItemLinks.Add(this._upgradeButton);
            this._settingsGroup.KeyTip = "";
            this._settingsGroup.Name = Localization.ProcessMemoryInterop.DecryptString(11688);
            this._settingsGroup.Text = Localization.ProcessMemoryInterop.DecryptString(11706);
            // 
            // _helpRibbonPage
            // 
            this._helpRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this._helpGroup});
            this._helpRibbonPage.KeyTip = "";
            this._helpRibbonPage.Name = Localization.ProcessMemoryInterop.DecryptString(11724);
            this._helpRibbonPage.Text = Localization.ProcessMemoryInterop.DecryptString(11744);
            // 
            // _helpGroup
            // 
            this._helpGroup.ItemLinks.Add(this._webLinkButton);
            this._helpGroup.ItemLinks.Add(this._websiteButton);
            this._helpGroup.KeyTip = "";
            this._helpGroup.Name = Localization.ProcessMemoryInterop.DecryptString(11756);
            this._helpGroup.Text = Localization.ProcessMemoryInterop.DecryptString(11786);
            // 
            // _ribbonStatusBar
            // 
            this._ribbonStatusBar.Location = new System.Drawing.Point(0, 785);
            this._ribbonStatusBar.Name = Localization.ProcessMemoryInterop.DecryptString(11798);
            this._ribbonStatusBar.Ribbon = this.RibbonControl;
            this._ribbonStatusBar.Size = new System.Drawing.Size(1102, 23);
            // 
            // _contentPanel
            // 
            this._contentPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._contentPanel.Controls.Add(this._tabControl);
            this._contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._contentPanel.Location = new System.Drawing.Point(359, 148);
            this._contentPanel.Name = Localization.ProcessMemoryInterop.DecryptString(11832);
            this._contentPanel.Size = new System.Drawing.Size(743, 637);
            this._contentPanel.TabIndex = 2;
            // 
            // _tabControl
            // 
            this._tabControl.AllowDrop = true;
            this._tabControl.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InActiveTabPageHeader;
            this._tabControl.ContextMenuStrip = this._tabContextMenu;
            this._tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tabControl.Font = new System.Drawing.Font(Localization.ProcessMemoryInterop.DecryptString(11858), 8.25F);
            this._tabControl.Location = new System.Drawing.Point(0, 0);
            this._tabControl.Name = Localization.ProcessMemoryInterop.DecryptString(11874);
            this._tabControl.Size = new System.Drawing.Size(743, 637);
            this._tabControl.TabIndex = 1;
            this._tabControl.DragOver += new System.Windows.Forms.DragEventHandler(this._tabControl_DragOver);
            this._tabControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this._tabControl_MouseMove);
            this._tabControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this._tabControl_MouseDown);
            this._tabControl.CloseButtonClick += new System.EventHandler(this.tabControl_CloseButtonClick);
            // 
            // _tabContextMenu
            // 
            this._tabContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._closeMenuItem,
            this._closeAllButCurrentMenuItem,
            this._closeAllMenuItem,
            this._tabMenuSeparator,
            this._deleteMenuItem});
            this._tabContextMenu.Name = Localization.ProcessMemoryInterop.DecryptString(11920);
            this._tabContextMenu.Size = new System.Drawing.Size(167, 98);
            // 
            // _closeMenuItem
            // 
            this._closeMenuItem.Name = Localization.ProcessMemoryInterop.DecryptString(11950);
            this._closeMenuItem.Size = new System.Drawing.Size(166, 22);
            this._closeMenuItem.Text = Localization.ProcessMemoryInterop.DecryptString(11998);
            this._closeMenuItem.Click += new System.EventHandler(this.menuCloseToolStripMenuItem_Click);
            // 
            // _closeAllButCurrentMenuItem
            // 
            this._closeAllButCurrentMenuItem.Name = Localization.ProcessMemoryInterop.DecryptString(12012);
            this._closeAllButCurrentMenuItem.Size = new System.Drawing.Size(166, 22);
            this._closeAllButCurrentMenuItem.Text = Localization.ProcessMemoryInterop.DecryptString(12080);
            this._closeAllButCurrentMenuItem.Click += new System.EventHandler(this.menuCloseAllButCurrentToolStripMenuItem_Click);
            // 
            // _closeAllMenuItem
            // 
            this._closeAllMenuItem.Name = Localization.ProcessMemoryInterop.DecryptString(12120);
            this._closeAllMenuItem.Size = new System.Drawing.Size(166, 22);
            this._closeAllMenuItem.Text = Localization.ProcessMemoryInterop.DecryptString(12174);
            this._closeAllMenuItem.Click += new System.EventHandler(this.menuCloseAllToolStripMenuItem_Click);
            // 
            // _tabMenuSeparator
            // 
            this._tabMenuSeparator.Name = Localization.ProcessMemoryInterop.DecryptString(12196);
            this._tabMenuSeparator.Size = new System.Drawing.Size(163, 6);
            // 
            // _deleteMenuItem
            // 
            this._deleteMenuItem.Name = Localization.ProcessMemoryInterop.DecryptString(12238);
            this._deleteMenuItem.Size = new System.Drawing.Size(166, 22);
            this._deleteMenuItem.Text = Localization.ProcessMemoryInterop.DecryptString(12284);
            this._deleteMenuItem.Click += new System.EventHandler(this.menuDeleteToolStripMenuItem_Click);
            // 
            // _dockManager
            // 
            this._dockManager.Form = this;
            this._dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this._rootDockPanel});
            this._dockManager.TopZIndexControls.AddRange(new string[] {
            Localization.ProcessMemoryInterop.DecryptString(12300),
            Localization.ProcessMemoryInterop.DecryptString(12372),
            Localization.ProcessMemoryInterop.DecryptString(12436),
            Localization.ProcessMemoryInterop.DecryptString(12524)});
            // 
            // _rootDockPanel
            // 
            this._rootDockPanel.ActiveChild = this._jobPanel;
            this._rootDockPanel.Controls.Add(this._layoutPanel);
            this._rootDockPanel.Controls.Add(this._groupPanel);
            this._rootDockPanel.Controls.Add(this._jobPanel);
            this._rootDockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this._rootDockPanel.FloatVertical = true;
            this._rootDockPanel.ID = new System.Guid(Localization.ProcessMemoryInterop.DecryptString(12608));
            this._rootDockPanel.Location = new System.Drawing.Point(0, 148);
            this._rootDockPanel.Name = Localization.ProcessMemoryInterop.DecryptString(12684);
            this._rootDockPanel.Size = new System.Drawing.Size(359, 637);
            this._rootDockPanel.Tabbed = true;
            this._rootDockPanel.TabsPosition = DevExpress.XtraBars.Docking.TabsPosition.Top;
            this._rootDockPanel.Text = Localization.ProcessMemoryInterop.DecryptString(12718);
            // 
            // _jobPanel
            // 
            this._jobPanel.Controls.Add(this._jobPanelContainer);
            this._jobPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this._jobPanel.ID = new System.Guid(Localization.ProcessMemoryInterop.DecryptString(12752));
            this._jobPanel.Location = new System.Drawing.Point(3, 50);
            this._jobPanel.Name = Localization.ProcessMemoryInterop.DecryptString(12828);
            this._jobPanel.Size = new System.Drawing.Size(353, 584);
            this._jobPanel.TabsPosition = DevExpress.XtraBars.Docking.TabsPosition.Top;
            this._jobPanel.Text = Localization.ProcessMemoryInterop.DecryptString(12848);
            // 
            // _jobPanelContainer
            // 
            this._jobPanelContainer.Controls.Add(this.jobsGrid);
            this._jobPanelContainer.Location = new System.Drawing.Point(0, 0);
            this._jobPanelContainer.Name = Localization.ProcessMemoryInterop.DecryptString(12860);
            this._jobPanelContainer.Size = new System.Drawing.Size(353, 584);
            this._jobPanelContainer.TabIndex = 0;
            // 
            // jobsGrid
            // 
            this.jobsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jobsGrid.Location = new System.Drawing.Point(0, 0);
            this.jobsGrid.MainView = this._jobListView;
            this.jobsGrid.Name = Localization.ProcessMemoryInterop.DecryptString(12898);
            this.jobsGrid.Size = new System.Drawing.Size(353, 584);
            this.jobsGrid.TabIndex = 5;
            this.jobsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._jobListView});
            this.jobsGrid.DoubleClick += new System.EventHandler(this.jobsGrid_DoubleClick);
            // 
            // _jobListView
            // 
            this._jobListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._jobFirstColumn,
            this._jobSecondColumn});
            this._jobListView.GridControl = this.jobsGrid;
            this._jobListView.Name = Localization.ProcessMemoryInterop.DecryptString(12916);
            this._jobListView.OptionsBehavior.Editable = false;
            this._jobListView.OptionsView.ShowDetailButtons = false;
            this._jobListView.OptionsView.ShowGroupPanel = false;
            this._jobListView.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.XtraGridHelper_PopupMenuShowing);
            // 
            // _jobFirstColumn
            // 
            this._jobFirstColumn.Caption = Localization.ProcessMemoryInterop.DecryptString(12942);
            this._jobFirstColumn.FieldName = Localization.ProcessMemoryInterop.DecryptString(12954);
            this._jobFirstColumn.Name = Localization.ProcessMemoryInterop.DecryptString(12966);
            this._jobFirstColumn.Visible = true;
            this._jobFirstColumn.VisibleIndex = 0;
            // 
            // _jobSecondColumn
            // 
            this._jobSecondColumn.Caption = Localization.ProcessMemoryInterop.DecryptString(12984);
            this._jobSecondColumn.FieldName = Localization.ProcessMemoryInterop.DecryptString(13010);
            this._jobSecondColumn.Name = Localization.ProcessMemoryInterop.DecryptString(13036);
            this._jobSecondColumn.Visible = true;
            this._jobSecondColumn.VisibleIndex = 1;
            // 
            // _layoutPanel
            // 
            this._layoutPanel.Controls.Add(this._layoutPanelContainer);
            this._layoutPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this._layoutPanel.FloatVertical = true;
            this._layoutPanel.ID = new System.Guid(Localization.ProcessMemoryInterop.DecryptString(13068));
            this._layoutPanel.Location = new System.Drawing.Point(3, 50);
            this._layoutPanel.Name = Localization.ProcessMemoryInterop.DecryptString(13144);
            this._layoutPanel.Size = new System.Drawing.Size(353, 584);
            this._layoutPanel.TabsPosition = DevExpress.XtraBars.Docking.TabsPosition.Top;
            this._layoutPanel.Text = Localization.ProcessMemoryInterop.DecryptString(13192);
            // 
            // _layoutPanelContainer
            // 
            this._layoutPanelContainer.Controls.Add(this._layoutSplitContainer);
            this._layoutPanelContainer.Location = new System.Drawing.Point(0, 0);
            this._layoutPanelContainer.Name = Localization.ProcessMemoryInterop.DecryptString(13214);
            this._layoutPanelContainer.Size = new System.Drawing.Size(353, 584);
            this._layoutPanelContainer.TabIndex = 0;
            // 
            // _layoutSplitContainer
            // 
            this._layoutSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutSplitContainer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this._layoutSplitContainer.Horizontal = false;
            this._layoutSplitContainer.Location = new System.Drawing.Point(0, 0);
            this._layoutSplitContainer.Name = Localization.ProcessMemoryInterop.DecryptString(13258);
            this._layoutSplitContainer.Panel1.Controls.Add(this.managersGrid);
            this._layoutSplitContainer.Panel1.Text = Localization.ProcessMemoryInterop.DecryptString(13306);
            this._layoutSplitContainer.Panel2.Text = Localization.ProcessMemoryInterop.DecryptString(13322);
            this._layoutSplitContainer.Size = new System.Drawing.Size(353, 584);
            this._layoutSplitContainer.SplitterPosition = 49;
            this._layoutSplitContainer.TabIndex = 0;
            this._layoutSplitContainer.Text = Localization.ProcessMemoryInterop.DecryptString(13338);
            // 
            // managersGrid
            // 
            this.managersGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.managersGrid.Location = new System.Drawing.Point(0, 0);
            this.managersGrid.MainView = this._managerListView;
            this.managersGrid.Name = Localization.ProcessMemoryInterop.DecryptString(13386);
            this.managersGrid.Size = new System.Drawing.Size(349, 525);
            this.managersGrid.TabIndex = 3;
            this.managersGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._managerListView});
            this.managersGrid.DoubleClick += new System.EventHandler(this.managersGrid_DoubleClick);
            this.managersGrid.UseEmbeddedNavigator = true;
            this.managersGrid.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.XtraDeleteServerManager);
            // 
            // _managerListView
            // 
            this._managerListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._managerGroupColumn,
            this._managerLeadColumn,
            this._managerMiddleColumn,
            this._managerTailColumn});
            this._managerListView.GridControl = this.managersGrid;
            this._managerListView.GroupCount = 1;
            this._managerListView.Name = Localization.ProcessMemoryInterop.DecryptString(13424);
            this._managerListView.OptionsBehavior.Editable = false;
            this._managerListView.OptionsView.ShowDetailButtons = false;
            this._managerListView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this._managerGroupColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._managerListView.EndGrouping += new System.EventHandler(this._managerListView_EndGrouping);
            this._managerListView.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.XtraGridHelper_PopupMenuShowing);
            // 
            // _managerGroupColumn
            // 
            this._managerGroupColumn.Caption = Localization.ProcessMemoryInterop.DecryptString(13470);
            this._managerGroupColumn.FieldName = Localization.ProcessMemoryInterop.DecryptString(13486);
            this._managerGroupColumn.Name = Localization.ProcessMemoryInterop.DecryptString(13502);
            this._managerGroupColumn.Visible = true;
            this._managerGroupColumn.VisibleIndex = 0;
            this._managerGroupColumn.Width = 92;
            // 
            // _managerLeadColumn
            // 
            this._managerLeadColumn.Caption = Localization.ProcessMemoryInterop.DecryptString(13538);
            this._managerLeadColumn.FieldName = Localization.ProcessMemoryInterop.DecryptString(13550);
            this._managerLeadColumn.Name = Localization.ProcessMemoryInterop.DecryptString(13562);
            this._managerLeadColumn.Visible = true;
            this._managerLeadColumn.VisibleIndex = 0;
            this._managerLeadColumn.Width = 141;
            // 
            // _managerMiddleColumn
            // 
            this._managerMiddleColumn.AppearanceCell.Options.UseTextOptions = true;
            this._managerMiddleColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._managerMiddleColumn.Caption = Localization.ProcessMemoryInterop.DecryptString(13586);
            this._managerMiddleColumn.FieldName = Localization.ProcessMemoryInterop.DecryptString(13598);
            this._managerMiddleColumn.Name = Localization.ProcessMemoryInterop.DecryptString(13610);
            this._managerMiddleColumn.Visible = true;
            this._managerMiddleColumn.VisibleIndex = 1;
            this._managerMiddleColumn.Width = 84;
            // 
            // _managerTailColumn
            // 
            this._managerTailColumn.Caption = Localization.ProcessMemoryInterop.DecryptString(13648);
            this._managerTailColumn.FieldName = Localization.ProcessMemoryInterop.DecryptString(13674);
            this._managerTailColumn.Name = Localization.ProcessMemoryInterop.DecryptString(13700);
            this._managerTailColumn.Visible = true;
            this._managerTailColumn.VisibleIndex = 2;
            // 
            // _groupPanel
            // 
            this._groupPanel.Controls.Add(this._groupPanelContainer);
            this._groupPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this._groupPanel.FloatVertical = true;
            this._groupPanel.ID = new System.Guid(Localization.ProcessMemoryInterop.DecryptString(13738));
            this._groupPanel.Location = new System.Drawing.Point(3, 50);
            this._groupPanel.Name = Localization.ProcessMemoryInterop.DecryptString(13814);
            this._groupPanel.Size = new System.Drawing.Size(353, 584);
            this._groupPanel.TabsPosition = DevExpress.XtraBars.Docking.TabsPosition.Top;
            this._groupPanel.Text = Localization.ProcessMemoryInterop.DecryptString(13838);
            // 
            // _groupPanelContainer
            // 
            this._groupPanelContainer.Controls.Add(this.groupsGrid);
            this._groupPanelContainer.Location = new System.Drawing.Point(0, 0);
            this._groupPanelContainer.Name = Localization.ProcessMemoryInterop.DecryptString(13854);
            this._groupPanelContainer.Size = new System.Drawing.Size(353, 584);
            this._groupPanelContainer.TabIndex = 0;
            // 
            // groupsGrid
            // 
            this.groupsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupsGrid.Location = new System.Drawing.Point(0, 0);
            this.groupsGrid.MainView = this._groupListView;
            this.groupsGrid.Name = Localization.ProcessMemoryInterop.DecryptString(13892);
            this.groupsGrid.Size = new System.Drawing.Size(353, 584);
            this.groupsGrid.TabIndex = 4;
            this.groupsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._groupListView});
            this.groupsGrid.DoubleClick += new System.EventHandler(this.groupsGrid_DoubleClick);
            // 
            // _groupListView
            // 
            this._groupListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._groupFirstColumn,
            this._groupSecondColumn});
            this._groupListView.GridControl = this.groupsGrid;
            this._groupListView.Name = Localization.ProcessMemoryInterop.DecryptString(13914);
            this._groupListView.OptionsBehavior.Editable = false;
            this._groupListView.OptionsView.ShowDetailButtons = false;
            this._groupListView.OptionsView.ShowGroupPanel = false;
            this._groupListView.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.XtraGridHelper_PopupMenuShowing);
            // 
            // _groupFirstColumn
            // 
            this._groupFirstColumn.Caption = Localization.ProcessMemoryInterop.DecryptString(13944);
            this._groupFirstColumn.FieldName = Localization.ProcessMemoryInterop.DecryptString(13956);
            this._groupFirstColumn.Name = Localization.ProcessMemoryInterop.DecryptString(13968);
            this._groupFirstColumn.Visible = true;
            this._groupFirstColumn.VisibleIndex = 0;
            // 
            // _groupSecondColumn
            // 
            this._groupSecondColumn.Caption = Localization.ProcessMemoryInterop.DecryptString(13996);
            this._groupSecondColumn.FieldName = Localization.ProcessMemoryInterop.DecryptString(14022);
            this._groupSecondColumn.Name = Localization.ProcessMemoryInterop.DecryptString(14048);
            this._groupSecondColumn.Visible = true;
            this._groupSecondColumn.VisibleIndex = 1;
            // 
            // _lookAndFeel
            // 
            this._lookAndFeel.LookAndFeel.SkinName = Localization.ProcessMemoryInterop.DecryptString(14090);
            // 
            // _hiddenPanelContainer
            // 
            this._hiddenPanelContainer.Controls.Add(this.hiddenGrid);
            this._hiddenPanelContainer.Location = new System.Drawing.Point(3, 29);
            this._hiddenPanelContainer.Name = Localization.ProcessMemoryInterop.DecryptString(14104);
            this._hiddenPanelContainer.Size = new System.Drawing.Size(572, 605);
            this._hiddenPanelContainer.TabIndex = 0;
            // 
            // hiddenGrid
            // 
            this.hiddenGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hiddenGrid.Location = new System.Drawing.Point(0, 0);
            this.hiddenGrid.MainView = this._hiddenView;
            this.hiddenGrid.Name = Localization.ProcessMemoryInterop.DecryptString(14142);
            this.hiddenGrid.Size = new System.Drawing.Size(572, 605);
            this.hiddenGrid.TabIndex = 4;
            this.hiddenGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._hiddenView});
            // 
            // _hiddenView
            // 
            this._hiddenView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._hiddenFirstColumn,
            this._hiddenSecondColumn});
            this._hiddenView.GridControl = this.hiddenGrid;
            this._hiddenView.Name = Localization.ProcessMemoryInterop.DecryptString(14170);
            this._hiddenView.OptionsBehavior.Editable = false;
            this._hiddenView.OptionsView.ShowDetailButtons = false;
            this._hiddenView.OptionsView.ShowGroupPanel = false;
            // 
            // _hiddenFirstColumn
            // 
            this._hiddenFirstColumn.Caption = Localization.ProcessMemoryInterop.DecryptString(14192);
            this._hiddenFirstColumn.FieldName = Localization.ProcessMemoryInterop.DecryptString(14204);
            this._hiddenFirstColumn.Name = Localization.ProcessMemoryInterop.DecryptString(14216);
            this._hiddenFirstColumn.Visible = true;
            this._hiddenFirstColumn.VisibleIndex = 0;
            // 
            // _hiddenSecondColumn
            // 
            this._hiddenSecondColumn.Caption = Localization.ProcessMemoryInterop.DecryptString(14242);
            this._hiddenSecondColumn.FieldName = Localization.ProcessMemoryInterop.DecryptString(14268);
            this._hiddenSecondColumn.Name = Localization.ProcessMemoryInterop.DecryptString(14294);
            this._hiddenSecondColumn.Visible = true;
            this._hiddenSecondColumn.VisibleIndex = 1;
            // 
            // _popupMenuForContainedItems
            // 
            this._popupMenuForContainedItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._editMenuItem,
            this._deleteItemMenuItem});
            this._popupMenuForContainedItems.Name = Localization.ProcessMemoryInterop.DecryptString(14320);
            this._popupMenuForContainedItems.Size = new System.Drawing.Size(108, 48);
            // 
            // _editMenuItem
            // 
            this._editMenuItem.Name = Localization.ProcessMemoryInterop.DecryptString(14352);
            this._editMenuItem.Size = new System.Drawing.Size(107, 22);
            this._editMenuItem.Text = Localization.ProcessMemoryInterop.DecryptString(14398);
            this._editMenuItem.Click += new System.EventHandler(this.XtraPopupMenuForContainedItems_Edit);
            // 
            // _deleteItemMenuItem
            // 
            this._deleteItemMenuItem.Name = Localization.ProcessMemoryInterop.DecryptString(14410);
            this._deleteItemMenuItem.Size = new System.Drawing.Size(107, 22);
            this._deleteItemMenuItem.Text = Localization.ProcessMemoryInterop.DecryptString(14460);
            this._deleteItemMenuItem.Click += new System.EventHandler(this.XtraPopupMenuForContainedItems_Delete);
            // 
            // _containerFileFileSystemWatcher
            // 
            this._containerFileFileSystemWatcher.EnableRaisingEvents = true;
            this._containerFileFileSystemWatcher.NotifyFilter = System.IO.NotifyFilters.LastWrite;
            this._containerFileFileSystemWatcher.SynchronizingObject = this;
            this._containerFileFileSystemWatcher.Changed += new System.IO.FileSystemEventHandler(this.OnContainerFileChanged);
            // 
            // _jobDefinitionFileSystemWatcher
            // 
            this._jobDefinitionFileSystemWatcher.EnableRaisingEvents = true;
            this._jobDefinitionFileSystemWatcher.NotifyFilter = System.IO.NotifyFilters.LastWrite;
            this._jobDefinitionFileSystemWatcher.SynchronizingObject = this;
            this._jobDefinitionFileSystemWatcher.Changed += new System.IO.FileSystemEventHandler(this.OnJobDefinitionFileChanged);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1102, 808);
            this.Controls.Add(this._contentPanel);
            this.Controls.Add(this._rootDockPanel);
            this.Controls.Add(this._ribbonStatusBar);
            this.Controls.Add(this.RibbonControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Localization.ProcessMemoryInterop.DecryptString(14476))));
            this.Name = Localization.ProcessMemoryInterop.DecryptString(14500);
            this.Ribbon = this.RibbonControl;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this._ribbonStatusBar;
            this.Text = Localization.ProcessMemoryInterop.DecryptString(14520);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this._applicationMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PasswordManagerImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._contentPanel)).EndInit();
            this._contentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._tabControl)).EndInit();
            this._tabContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dockManager)).EndInit();
            this._rootDockPanel.ResumeLayout(false);
            this._jobPanel.ResumeLayout(false);
            this._jobPanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jobsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobListView)).EndInit();
            this._layoutPanel.ResumeLayout(false);
            this._layoutPanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._layoutSplitContainer)).EndInit();
            this._layoutSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.managersGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._managerListView)).EndInit();
            this._groupPanel.ResumeLayout(false);
            this._groupPanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._groupListView)).EndInit();
            this._hiddenPanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hiddenGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hiddenView)).EndInit();
            this._popupMenuForContainedItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._containerFileFileSystemWatcher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobDefinitionFileSystemWatcher)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
