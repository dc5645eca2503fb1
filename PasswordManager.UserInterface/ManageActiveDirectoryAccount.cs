/*
 * Edits a Manager tied to one Server object and one AccessAccount object from the parent form's
 * container, plus its domain, passwords and password length. SetupValues fills both combo boxes
 * before the text fields. The two Load methods keep the current choice by Identifier when a
 * Refresh button rebuilds a list. SaveValues needs passing validation and a selection in each
 * combo. It then passes the chosen objects to UpdateServerLink and UpdateAccessAccountLink, copies
 * the fields back, adds a new object to the container once, and calls the parent form's Save.
 */
using System;
using System.Windows.Forms;
using PasswordManager.Interfaces;
using DevExpress.XtraTab;
using System.Linq;

namespace PasswordManager.UserInterface
{
    public partial class ManageActiveDirectoryAccount : SettingControlBase, ISettingControl 
    {
        public ManageActiveDirectoryAccount()
        {
            InitializeComponent();
        }

        public ManageActiveDirectoryAccount(MainForm parentForm, Manager currentObject, XtraTabPage tab)
            : this()
        {
            m_ParentForm = parentForm;
            m_CurrentObject = currentObject;
            m_Tab = tab;
            SetupValues();
        }

        public void SetupValues()
        {
            LoadWSServerToCombo();
            LoadASAccountToCombo();
            txtName.Text = m_CurrentObject.Name;
            txtDomain.Text = m_CurrentObject.Domain;
            txtDescription.Text = m_CurrentObject.Description;
            txtAccountName.Text = m_CurrentObject.AccountName;
            txtAccountPassword.Text = m_CurrentObject.CurrentPassword;
            txtAccountNewPassword.Text = m_CurrentObject.NewPassword;
            txtLength.Text = Convert.ToString(m_CurrentObject.PasswordLength);
            // Setting txtName.Text above fires txtName_TextChanged, so the status is reset to
            // false only after all fields are loaded.
            ToggleChangedStatus(false, txtName.Text);
        }

        public bool SaveValues()
        {
            bool isSuccess = false;
            if (!dxValidationProvider1.Validate()) return isSuccess;
            // Typing is disabled in both combos, so a SelectedIndex of -1 means no item is chosen,
            // for example when no stored link matched a loaded entry.
            if (cboLinkedTo.SelectedIndex == -1)
            {
                MessageBox.Show(this, "Please select Server (Target)!", "Select Server (Target)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return isSuccess;
            }
            if (cboLinkedTo2.SelectedIndex == -1)
            {
                MessageBox.Show(this, "Please select Robot Account (Credential)!", "Select Robot Account (Credential)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return isSuccess;
            }

            Manager targetManager = (Manager)cboLinkedTo.SelectedItem;
            Manager linkManager = (Manager)cboLinkedTo2.SelectedItem;
            // The links are updated only after both selections are known to exist, and before the
            // text fields are copied.
            UpdateServerLink(targetManager);
            UpdateAccessAccountLink(linkManager);

            m_CurrentObject.Name = txtName.Text;
            m_CurrentObject.Domain = txtDomain.Text;
            m_CurrentObject.Description = txtDescription.Text;
            m_CurrentObject.AccountName = txtAccountName.Text;
            m_CurrentObject.CurrentPassword = txtAccountPassword.Text;
            m_CurrentObject.NewPassword = txtAccountNewPassword.Text;
            // The spin editor holds whole numbers up to 128. Convert.ToInt32 throws
            // FormatException when the text is not an integer.
            m_CurrentObject.PasswordLength = Convert.ToInt32(txtLength.Text);

            // Clearing IsNew as the object joins ConfigurationObjects makes later saves update it
            // in place instead of adding it twice.
            if (m_CurrentObject.IsNew)
            {
                m_CurrentObject.IsNew = false;
                m_ParentForm.PasswordContainer.ConfigurationObjects.Add(m_CurrentObject);
            }

            m_ParentForm.Save();
            ToggleChangedStatus(false, txtName.Text);
            isSuccess = true;
            return isSuccess;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveValues())
            {
                m_ParentForm.ShowSaveMessage();
            }
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // The generated password is written to the object at once, not only shown. SaveValues
            // later overwrites NewPassword with whatever the text box then holds.
            m_CurrentObject.NewPassword = RandomPassword.Generate(Convert.ToInt32(txtLength.Text));
            txtAccountNewPassword.Text = m_CurrentObject.NewPassword;
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            ToggleChangedStatus(true, txtName.Text);
        }

        private void btnRefresh1_Click(object sender, EventArgs e)
        {
            LoadWSServerToCombo();
        }

        private void btnRefresh2_Click(object sender, EventArgs e)
        {
            LoadASAccountToCombo();
        }

        private void LoadASAccountToCombo()
        {
            // On first load the combo is empty, so the stored LinksToAccessAccount picks the
            // selection. Say the user then chooses account B and clicks Refresh: B's Identifier is
            // kept, even though the object still holds the old link.
            string linkedIdentifier = this.m_CurrentObject.LinksToAccessAccount;
            if (cboLinkedTo2.Properties.Items.Count > 0 && cboLinkedTo2.SelectedItem != null)
            {
                Manager selectedItem = (Manager)cboLinkedTo2.SelectedItem;
                linkedIdentifier = selectedItem.Identifier;
            }

            // The selection is lost once the items are cleared, which is why its Identifier is
            // captured first.
            cboLinkedTo2.Properties.Items.Clear();
            var linkedToNode = from e in m_ParentForm.PasswordContainer.ConfigurationObjects
                               where e.Type == ManagerType.AccessAccount
                               select e;

            // Distinct uses Manager's own equality. Entries with a null or empty Name are skipped
            // and can never be chosen.
            foreach (var e in linkedToNode.Distinct())
            {
                if (String.IsNullOrEmpty(e.Name)) continue;
                int newIndex = cboLinkedTo2.Properties.Items.Add(e);
                // If no entry matches linkedIdentifier, this line selects nothing, and SaveValues
                // shows its error until the user picks one.
                if (e.Identifier == linkedIdentifier) cboLinkedTo2.SelectedIndex = newIndex;
            }
        }

        private void LoadWSServerToCombo()
        {
            // Follows the same steps as LoadASAccountToCombo, but over Server objects, using the
            // stored LinksTo identifier.
            string linkedIdentifier = this.m_CurrentObject.LinksTo;
            if (cboLinkedTo.Properties.Items.Count > 0 && cboLinkedTo.SelectedItem != null)
            {
                Manager selectedItem = (Manager)cboLinkedTo.SelectedItem;
                linkedIdentifier = selectedItem.Identifier;
            }

            cboLinkedTo.Properties.Items.Clear();
            var linkedToNode = from e in m_ParentForm.PasswordContainer.ConfigurationObjects
                               where e.Type == ManagerType.Server
                               select e;

            foreach (var e in linkedToNode.Distinct())
            {
                if (String.IsNullOrEmpty(e.Name)) continue;
                int newIndex = cboLinkedTo.Properties.Items.Add(e);
                if (e.Identifier == linkedIdentifier) cboLinkedTo.SelectedIndex = newIndex;
            }
        }
    }
}
