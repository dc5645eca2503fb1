using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using PasswordManager.JobManager;
using PasswordManager.JobManager.Communicator;
using PasswordManager.Interfaces;
using DevExpress.XtraTab;
using PasswordManager.UserInterface.Properties;


namespace PasswordManager.UserInterface
{
    /// <summary>
    /// This is the user control that managed the server configuration.
    /// </summary>
    public partial class AddServer : SettingControlBase, ISettingControl
    {
        private IContainer components;
        private TextEdit txtName;
        private LabelControl lblName;
        private SimpleButton btnBrowse;
        private TextEdit txtPassword;
        private TextEdit txtAccountName;
        private LabelControl lblMachine;
        private LabelControl lblDescription;
        private LabelControl lblAccountName;
        private LabelControl lblPassword;
        private TextEdit txtMachine;
        private SimpleButton btnSave;
        private ComboBoxEdit cboAccessAccounts;
        private LabelControl lblAccessAccount;
        private CheckEdit chkUseLocalSystemAccount;
        private DXValidationProvider dxValidationProvider;
        private MemoEdit txtDescription;
        private SimpleButton btnTest;
        private SimpleButton btnDeploy;
        private SimpleButton btnDelete;
        private string m_MachineDeployedTo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Construct this object.
        /// </summary>
        public AddServer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Construct this object with the parent form, the current manager object and the XtraTab page.
        /// Only allow this constructor to be called.
        /// </summary>
        public AddServer(MainForm parentForm, Manager currentObject, XtraTabPage tab)
            : this()
        {
            m_ParentForm = parentForm;
            m_CurrentObject = currentObject;
            m_Tab = tab;
            // setup default values
            SetupValues();
        }

        /// <summary>
        /// This method sets up the controls to contain the correct default values for
        /// the Server object.
        /// </summary>
        public void SetupValues()
        {
            txtName.Text = m_CurrentObject.Name;
            txtMachine.Text = m_CurrentObject.MachineName;
            txtDescription.Text = m_CurrentObject.Description;
            txtAccountName.Text = m_CurrentObject.AccountName;
            txtPassword.Text = m_CurrentObject.CurrentPassword;
            chkUseLocalSystemAccount.Checked = m_CurrentObject.UseLocalSystem;
            // Recording the machine of an already deployed server lets a save without changes keep
            // IsDeployed true.
            if (m_CurrentObject.IsDeployed)
            {
                m_MachineDeployedTo = txtMachine.Text;
            }

            // don't show the delete button if this is a new account
            if (!m_CurrentObject.IsNew)
            {
                btnDelete.Visible = true;
            }
            else
            {
                btnDelete.Visible = false;
            }

            // setup the button text
            if (String.IsNullOrEmpty(m_CurrentObject.Name))
            {
                btnSave.Text = Resources.AddServer_SetupValues_Add;
            }
            else
            {
                btnSave.Text = Resources.AddServer_SetupValues_Save;
            }

            // populate the access account
            PopulateAccessAccounts();

            // default to no changes
            ToggleChangedStatus(false, txtName.Text);
        }

        /// <summary>
        /// Save the values entered on this page to the underlying object.
        /// </summary>
        public bool SaveValues()
        {
            bool isSuccess = false;
            // check validations first
            if (!dxValidationProvider.Validate())
            {
                // if there are errors return false
                return isSuccess;
            }
            // ensure an access account is selected, if not popup a warning message
            if (cboAccessAccounts.SelectedIndex == -1)
            {
                MessageBox.Show(this, Resources.AddServer_SaveValues_You_must_select_an_access_account_for_this_server_, Resources.AddServer_SaveValues_Invalid_settings, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return isSuccess;
            }

            // check to see if the access account has changed, if so update the links properties
            Manager accessAccount = (Manager)cboAccessAccounts.SelectedItem;
            // The link is updated before the other fields are copied, so the previous access
            // account's dependency is removed even if later steps fail.
            UpdateAccessAccountLink(accessAccount);

            // now save the items
            // firstly change the save button text
            btnSave.Text = Resources.AddServer_SaveValues_Save_;

            // now update my properties
            m_CurrentObject.Name = txtName.Text;
            m_CurrentObject.MachineName = txtMachine.Text;
            m_CurrentObject.Description = txtDescription.Text;
            m_CurrentObject.AccountName = txtAccountName.Text;
            m_CurrentObject.CurrentPassword = txtPassword.Text;
            m_CurrentObject.UseLocalSystem = chkUseLocalSystemAccount.Checked;

            // check to see if this is new
            if (m_CurrentObject.IsNew)
            {
                // IsNew is cleared before the object is added, so a second save only updates it
                // and never adds it to the configuration list a second time.
                m_CurrentObject.IsNew = false;
                m_ParentForm.PasswordContainer.ConfigurationObjects.Add(m_CurrentObject);
            }

            // Update managet deployed to. A simple check of if the machine deployed to is the same
            // as the machine we are currently attached to. If it is we will assume this server has
            // been deployed.
            m_CurrentObject.IsDeployed = m_CurrentObject.MachineName == m_MachineDeployedTo;

            // save
            m_ParentForm.Save();

            // reset the changed status
            ToggleChangedStatus(false, txtName.Text);

            // Show Delete button
            btnDelete.Visible = true;

            isSuccess = true;

            // done
            return isSuccess;
        }

        /// <summary>
        /// The event handler for when the save button is clicked.
        /// </summary>
        private void SettingSave_Click(object sender, EventArgs e)
        {
            if(this.SaveValues())
            {
                m_ParentForm.ShowSaveMessage();
            }
        }

        private void SettingDelete_Click(object sender, EventArgs e)
        {
            // IsChanged is cleared first so closing the page does not treat the deleted entry as
            // having unsaved edits.
            IsChanged = false;

            // Unlike Delete in the base class, this also sends unsaved new entries to the
            // container, and its result is not checked before the tab closes.
            m_ParentForm.PasswordContainer.DeleteManager(m_CurrentObject);
            m_ParentForm.ClosePage(m_Tab);
        }

        private void txtName_EditValueChanged(object sender, EventArgs e)
        {
            ToggleChangedStatus(true, txtName.Text);
        }

        private void chkUseLocalSystemAccount_CheckedChanged(object sender, EventArgs e)
        {
            // The local system account needs no credentials, so both fields stay disabled while it
            // is checked.
            txtAccountName.Enabled = txtPassword.Enabled = !chkUseLocalSystemAccount.Checked;
        }

        private void Setting_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On Enter repopulate the access account incase something has changed ( and must be added )
        /// in outer level management.
        /// </summary>
        private void AccessAccounts_GotFocus(object sender, EventArgs e)
        {
            PopulateAccessAccounts();
        }

        private void PopulateAccessAccounts()
        {
            // save the selected item id
            string currentlySelectedItem = m_CurrentObject.LinksToAccessAccount;
            // The live selection takes precedence over the stored link, so a choice the user has
            // not yet saved survives a repopulate triggered by focus.
            if (cboAccessAccounts.Properties.Items.Count > 0)
            {
                if (cboAccessAccounts.SelectedItem != null)
                {
                    Manager selectedAccount = (Manager)cboAccessAccounts.SelectedItem;
                    currentlySelectedItem = selectedAccount.Identifier;
                }
            }
            // clear the existing items and repopulate
            cboAccessAccounts.Properties.Items.Clear();

            // Add all the access account managers to the combo box.
            List<Manager> listOfConfigurationObjects = m_ParentForm.PasswordContainer.ConfigurationObjects;

            // Distinct compares Manager instances as the type defines equality, so an entry added
            // twice to the configuration list appears once in the combo box.
            IEnumerable<Manager> listOfUniqueConfigurationObjects = listOfConfigurationObjects.Where(p => p.Type == ManagerType.AccessAccount).Distinct();

            foreach (Manager accessAccountManager in listOfUniqueConfigurationObjects)
            {
                // Access accounts without a name are left out of the list and so cannot be
                // selected.
                if (!String.IsNullOrEmpty(accessAccountManager.Name))
                {
                    // add it to the combo box list
                    int index = cboAccessAccounts.Properties.Items.Add(accessAccountManager);
                    // if the id's are the same set the index
                    if (accessAccountManager.Identifier == currentlySelectedItem)
                    {
                        // If the remembered identifier matches no listed account, SelectedIndex
                        // keeps the value it had after the list was cleared, and saving then asks
                        // for an access account.
                        cboAccessAccounts.SelectedIndex = index;
                    }
                }
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                // The tested machine is remembered so the next save can mark the server as
                // deployed on it.
                m_MachineDeployedTo = txtMachine.Text;
                AgentContractClient service = JobProcessor.CreateServiceForAgent(m_ParentForm.PasswordContainer, m_MachineDeployedTo);
                ConnectionTestResult result = service.TestConnection("TEST_MESSAGE");
                MessageBox.Show(this, String.Format("Successfully tested a connection to the agent on machine {0} at {1} and the agent version number is {2}.", m_MachineDeployedTo, result.TimeStamp, result.Version), "Connection successful.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // A failed test clears the machine, so the next save marks the server as not
                // deployed.
                m_MachineDeployedTo = String.Empty;
                MessageBox.Show(this, String.Format("Unable to test a connection.\r\nError: {0}", ex.Message), "Connection failed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDeploy_Click(object sender, EventArgs e)
        {
            using (NewServerWizard serverWizard = new NewServerWizard(m_ParentForm, m_ParentForm.PasswordContainer, m_CurrentObject))
            {
                DialogResult results = serverWizard.ShowDialog(this);
                if (results == DialogResult.OK)
                {
                    // After the wizard finishes, the fields are reloaded from the manager it may
                    // have changed, and the page is reset to unchanged.
                    SetupValues();
                }
            }
        }
    }
}
