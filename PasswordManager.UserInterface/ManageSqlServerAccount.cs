/*
 * Edits one server account entry inside a settings tab. SetupValues fills the server list and
 * copies the bound Manager's fields into the editors. SaveValues validates the input, writes the
 * editors back into that same Manager, links it to the chosen server, adds it to the container if
 * it is new, and asks the parent form to save. Event handlers mark the tab as changed, generate a
 * new password and switch the data source field, which is editable only when the selected version
 * matches a specific string. DisplayManager is a separate holder that pairs a Manager with values
 * for display.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraEditors;
using System.ComponentModel;
using PasswordManager.Interfaces;


namespace PasswordManager.UserInterface
{
    public partial class ManageSqlServerAccount : SettingControlBase, ISettingControl
    {
        /// <summary>
        /// Container for components that need disposal; Dispose releases it only when disposing and
        /// when it was created.
        /// </summary>
        private IContainer components;
        private TextEdit txtName;
        private LabelControl lblName;
        private SimpleButton btnSave;
        /// <summary>
        /// Items are Manager objects added by LoadSqlServers, not strings; SaveValues casts the
        /// selected item back to Manager.
        /// </summary>
        private ComboBoxEdit cboServer;
        private SimpleButton btnGeneratePassword;
        private TextEdit txtNewPassword;
        private TextEdit txtCurrentPassword;
        private TextEdit txtAccountName;
        private LabelControl lblNewPassword;
        private LabelControl lblCurrentPassword;
        private LabelControl lblAccountName;
        private LabelControl lblServer;
        private LabelControl lblInstanceName;
        private TextEdit txtInstanceName;
        private LabelControl lblDescription;
        /// <summary>
        /// Its Validate result is the first gate in SaveValues; if it fails, nothing else runs.
        /// </summary>
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider;
        /// <summary>
        /// The selected version string decides whether the data source field is read-only, whether
        /// a data source name is required, and which password generator call is used.
        /// </summary>
        private ComboBoxEdit cboVersion;
        private LabelControl lblVersion;
        private MemoEdit memoDescription;
        private SpinEdit spinPasswordLength;
        private SimpleButton btnRefreshServers;
        private MemoEdit memoNotes;
        private HyperLinkEdit linkHelp;
        private LabelControl lblPasswordLength;
        private MemoEdit memoInfo;
        private TextEdit txtDataSourceName;
        private LabelControl lblDataSourceName;
        private MemoEdit memoRemarks;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        public ManageSqlServerAccount()
        {
            InitializeComponent();
        }

        /// <summary>
        /// parentForm and currentObject must be non-null, because SetupValues reads the object's
        /// fields at once and LoadSqlServers walks the parent form's container.
        /// </summary>
        public ManageSqlServerAccount(MainForm parentForm, Manager currentObject, DevExpress.XtraTab.XtraTabPage tab)
            : this()
        {
            m_ParentForm     = parentForm;
            m_CurrentObject  = currentObject;
            m_Tab            = tab;

            SetupValues();
        }

        // Event Handlers
        private void ManageSqlServerAccount_Load(object sender, EventArgs e){}

        public void SetupValues()
        {
            // This runs before the editors are filled; while the combo is still empty,
            // LoadSqlServers selects the server whose Identifier equals the object's LinksTo.
            LoadSqlServers();

            this.txtName.Text                                       = this.m_CurrentObject.Name;
            this.txtInstanceName.Text                               = this.m_CurrentObject.InstanceName;
            this.memoDescription.Text                               = this.m_CurrentObject.Description;
            this.txtAccountName.Text                                = this.m_CurrentObject.AccountName;
            this.txtCurrentPassword.Text                            = this.m_CurrentObject.CurrentPassword;
            this.txtNewPassword.Text                                = this.m_CurrentObject.NewPassword;
            // The length is kept as text in the spin editor and parsed back with Convert.ToInt32
            // on save and on password generation.
            this.spinPasswordLength.Text                            = Convert.ToString(this.m_CurrentObject.PasswordLength);
            this.txtDataSourceName.Text                             = this.m_CurrentObject.DataSourceName;            
            
            // An unknown or null stored version leaves the combo unselected, and SaveValues will
            // then refuse to save until one is picked.
            if (this.cboVersion.Properties.Items.Contains(this.m_CurrentObject.Version))
            {
                int index = this.cboVersion.Properties.Items.IndexOf(this.m_CurrentObject.Version);
                this.cboVersion.SelectedIndex = index;                
            }

            // If no version is selected, the cast yields null, the comparison is false, and the
            // field stays read-only.
            this.txtDataSourceName.Properties.ReadOnly         = !((string)this.cboVersion.SelectedItem == Localization.ProcessMemoryInterop.DecryptString(17274));
            // Clears the changed flag so a freshly loaded tab starts out unmodified.
            ToggleChangedStatus(false, this.txtName.Text);
        }

        public bool SaveValues()
        {
            if (!this.validationProvider.Validate())
            {
                return false;
            }

            // Each check shows an error box and returns false before any field is written, so a
            // rejected save leaves the Manager as it was.
            if (this.cboServer.SelectedIndex == -1)
            {
                MessageBox.Show(this, Localization.ProcessMemoryInterop.DecryptString(17290), Localization.ProcessMemoryInterop.DecryptString(17390), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (this.cboVersion.SelectedIndex == -1)
            {
                MessageBox.Show(this, Localization.ProcessMemoryInterop.DecryptString(17426), Localization.ProcessMemoryInterop.DecryptString(17536), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // A data source name is required only for this one version choice; other versions may
            // leave it empty.
            if ((string)this.cboVersion.SelectedItem == Localization.ProcessMemoryInterop.DecryptString(17572) && string.IsNullOrEmpty(this.txtDataSourceName.Text))
            {
                MessageBox.Show(this, Localization.ProcessMemoryInterop.DecryptString(17588), Localization.ProcessMemoryInterop.DecryptString(17694), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The server link is updated before the editor values are copied into the object.
            Manager linkProvider = (Manager)this.cboServer.SelectedItem;
            UpdateServerLink(linkProvider);

            this.m_CurrentObject.Name                               = this.txtName.Text;
            this.m_CurrentObject.InstanceName                       = this.txtInstanceName.Text;
            this.m_CurrentObject.Description                        = this.memoDescription.Text;
            this.m_CurrentObject.AccountName                        = this.txtAccountName.Text;
            this.m_CurrentObject.CurrentPassword                    = this.txtCurrentPassword.Text;
            this.m_CurrentObject.NewPassword                        = this.txtNewPassword.Text;
            this.m_CurrentObject.Version                            = (string)this.cboVersion.SelectedItem;
            this.m_CurrentObject.DataSourceName                     = this.txtDataSourceName.Text;
            this.m_CurrentObject.PasswordLength                     = Convert.ToInt32(this.spinPasswordLength.Text);            

            // IsNew is cleared as the object is added, so it joins ConfigurationObjects once and
            // later saves only update it in place.
            if (this.m_CurrentObject.IsNew)
            {
                // Added a new one
                this.m_CurrentObject.IsNew = false;
                this.m_ParentForm.PasswordContainer.ConfigurationObjects.Add(this.m_CurrentObject);
            }
             
            // Persists through the parent form; the changed flag is cleared only after that call
            // returns.
            this.m_ParentForm.Save();
            ToggleChangedStatus(false, this.txtName.Text);

            return true;
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            // The confirmation appears only when every check passed and the save ran.
            if (SaveValues())
            {
                m_ParentForm.ShowSaveMessage();
            }
        }

        private void btnGeneratePassword_Click(object sender, EventArgs e)
        {
            int passwordLength = Convert.ToInt32(this.spinPasswordLength.Text);

            if (this.cboVersion.SelectedItem != null && (string)this.cboVersion.SelectedItem == Localization.ProcessMemoryInterop.DecryptString(17730))
            {
                // For the matching version, the length is passed as both numeric arguments
                // together with an extra string and false; other versions use the single-length
                // overload. Either way the result goes straight onto the Manager but is only
                // persisted by a later SaveValues.
                this.m_CurrentObject.NewPassword = RandomPassword.Generate(passwordLength, passwordLength, Localization.ProcessMemoryInterop.DecryptString(17746), false);                
            }
            else
            {
                this.m_CurrentObject.NewPassword = RandomPassword.Generate(passwordLength);                
            }

            this.txtNewPassword.Text = this.m_CurrentObject.NewPassword;
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            ToggleChangedStatus(true, this.txtName.Text);
        }

        private void cboVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies the same read-only rule as SetupValues, and also marks the tab as modified.
            this.txtDataSourceName.Properties.ReadOnly          = !((string)this.cboVersion.SelectedItem == Localization.ProcessMemoryInterop.DecryptString(17756));

            ToggleChangedStatus(true, this.txtName.Text);
        }
      
        private void btnRefreshServers_Click(object sender, EventArgs e)
        {
            LoadSqlServers();
        }

        /// <summary>
        /// Rebuilds the server combo from all Server-type managers in the container, trying to keep
        /// the current selection.
        /// </summary>
        private void LoadSqlServers()
        {
            // The combo's current selection takes precedence over the stored link. For example, if
            // LinksTo names server A but the user picked B and then refreshed, B is reselected if
            // it is still listed. If no identifier matches, the combo ends up with nothing
            // selected.
            string linkProviderIdentifier = this.m_CurrentObject.LinksTo;
            if (this.cboServer.Properties.Items.Count > 0 && this.cboServer.SelectedItem != null)
            {
                Manager selectedServer = (Manager)this.cboServer.SelectedItem;
                linkProviderIdentifier = selectedServer.Identifier;
            }

            this.cboServer.Properties.Items.Clear();
            var sqlServers = from manager in this.m_ParentForm.PasswordContainer.ConfigurationObjects
                             where manager.Type == ManagerType.Server
                             select manager;

            // Servers with an empty name are skipped. If several items share the target
            // Identifier, the last one added stays selected.
            foreach (Manager item in sqlServers.Distinct())
            {
                if (!string.IsNullOrEmpty(item.Name))
                {
                    int newItemIndex = this.cboServer.Properties.Items.Add(item);
                    if (item.Identifier == linkProviderIdentifier)
                    {
                        this.cboServer.SelectedIndex = newItemIndex;
                    }
                }
            }
        }

        private void linkHelp_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // The link text is lowercased before the prefix test. When it lacks the prefix,
            // another string is put in front, and the link opens with the combined value.
            if (!e.EditValue.ToString().ToLower().StartsWith(Localization.ProcessMemoryInterop.DecryptString(17772)))
            {
                e.EditValue = Localization.ProcessMemoryInterop.DecryptString(17790) + e.EditValue;
            }
        }

        private void memoNotes_EditValueChanged(object sender, EventArgs e)
        {
        }
    }
    /// <summary>
    /// A plain property bag that pairs a Manager with server, type, name, description, a selection
    /// flag and a configuration setting. Nothing here keeps these values in step with the Manager.
    /// </summary>
    public class DisplayManager
    {
        private Manager           m_Manager;
        private string            m_Server;
        private ManagerType       m_ManagerType;
        private string            m_Name;
        private string            m_Description;
        private bool              m_SelectionColumn;
        private ConfigurationFileSetting   m_Setting;
        
        public Manager Manager
        {
            get { return this.m_Manager; }
            set { this.m_Manager = value; }
        }

        public string Server
        {
            get { return this.m_Server; }
            set { this.m_Server = value; }
        }

        public ManagerType Type
        {
            get { return this.m_ManagerType; }
            set { this.m_ManagerType = value; }
        }

        public string Name
        {
            get { return this.m_Name; }
            set { this.m_Name = value; }
        }

        public string Description
        {
            get { return this.m_Description; }
            set { this.m_Description = value; }
        }

        public bool SelectionColumn
        {
            get { return this.m_SelectionColumn; }
            set { this.m_SelectionColumn = value; }
        }

        public ConfigurationFileSetting Setting
        {
            get { return this.m_Setting; }
            set { this.m_Setting = value; }
        }
    }
}
