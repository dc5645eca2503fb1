/*
 * Edits a shared account Manager and the set of Server objects it is linked to. SetupValues splits
 * the container's Server objects into two groups by matching each Identifier against the object's
 * Machines entries. Unlinked servers go to a list bound to the grid, linked ones to a list box.
 * The two buttons move TDisplayItem wrappers between availableAgents and lstLinkedTo. Machines
 * changes only in SaveValues, which rebuilds it from the list box, copies the text fields back,
 * adds a new object to the container once, and calls the parent form's Save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PasswordManager.Interfaces;
using DevExpress.XtraTab;

namespace PasswordManager.UserInterface
{
    public partial class ManageCommonAccount : SettingControlBase, ISettingControl 
    {
        public ManageCommonAccount()
        {
            InitializeComponent();
        }

        public ManageCommonAccount(MainForm parentForm, Manager currentObject, XtraTabPage tab)
            : this()
        {
            m_ParentForm = parentForm;
            m_CurrentObject = currentObject;
            m_Tab = tab;
            SetupValues();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Moves the selected grid row into lstLinkedTo, which links that server, as the
            // caption "Link selected machine" says.
            TDisplayItem row = this.gvASagents.GetSelectedRow<TDisplayItem>();
            if (row == null) return;
            lstLinkedTo.Items.Add(row);
            availableAgents.Remove(row);
            // availableAgents is a plain List set as the DataSource, so the grid does not show the
            // removal until RefreshDataSource is called.
            accountsGrid.RefreshDataSource();
            ToggleChangedStatus(true, txtName.Text);
        }

        public void SetupValues()
        {
            lstLinkedTo.Items.Clear();

            // Example: with servers A, B and C, and Machines holding one entry whose
            // LinksToIdentifier equals B's Identifier, A and C go to the grid and B goes to
            // lstLinkedTo.
            var linkedToMachine = from e in m_ParentForm.PasswordContainer.ConfigurationObjects
                                  where e.Type == ManagerType.Server
                                  select e;

            // A new list replaces the earlier one, so calling SetupValues again discards any moves
            // made since the last save.
            availableAgents = new List<TDisplayItem>();
            foreach (var item in linkedToMachine.Distinct())
            {
                string itemToFind = item.Identifier;
                TDisplayItem displayItem = new TDisplayItem()
                {
                    Name = item.Name,
                    Description = item.Description,
                    Type = item.Type,
                    ManagerItem = item
                };

                var isLinked = m_CurrentObject.Machines.Exists(e => e.LinksToIdentifier == itemToFind);
                if (!isLinked)
                {
                    availableAgents.Add(displayItem);
                    continue;
                }
                lstLinkedTo.Items.Add(displayItem);
            }

            accountsGrid.DataSource = availableAgents;

            txtName.Text = m_CurrentObject.Name;
            txtDescription.Text = m_CurrentObject.Description;
            txtAccountName.Text = m_CurrentObject.AccountName;
            txtCurrentPassword.Text = m_CurrentObject.CurrentPassword;
            txtNewPassword.Text = m_CurrentObject.NewPassword;
            txtLength.Text = Convert.ToString(m_CurrentObject.PasswordLength);


            // The text assignments above fire txtName_TextChanged, so the status is reset to false
            // after loading.
            ToggleChangedStatus(false, txtName.Text);
        }

        public bool SaveValues()
        {
            bool isSuccess = false;
            if (!dxValidationProvider1.Validate()) return isSuccess;
            // Machines is emptied and rebuilt on every save, so lstLinkedTo holds the full set of
            // links, not only the changes.
            m_CurrentObject.Machines.Clear();
            foreach (TDisplayItem e in lstLinkedTo.Items)
            {
                GroupType machine = m_CurrentObject.CreateMachineReference(e.ManagerItem.Type);
                // LinksToIdentifier takes the server's Identifier, the same field SetupValues
                // matches on when it reloads.
                machine.LinksToIdentifier = e.ManagerItem.Identifier;
            }

            m_CurrentObject.Name = txtName.Text;
            m_CurrentObject.Description = txtDescription.Text;
            m_CurrentObject.AccountName = txtAccountName.Text;
            m_CurrentObject.CurrentPassword = txtCurrentPassword.Text;
            m_CurrentObject.NewPassword = txtNewPassword.Text;
            // The spin editor holds whole numbers up to 128. Convert.ToInt32 throws
            // FormatException for non-integer text.
            m_CurrentObject.PasswordLength = Convert.ToInt32(txtLength.Text);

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

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Moves the selected list box item back to the available grid, which unlinks it, as
            // the caption "Unlink selected machine" says.
            TDisplayItem row = lstLinkedTo.SelectedItem as TDisplayItem;
            if (row != null)
            {
                lstLinkedTo.Items.Remove(row);
                availableAgents.Add(row);
                accountsGrid.RefreshDataSource();
            }
            // This runs even when no list item was selected.
            ToggleChangedStatus(true, txtName.Text);
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            ToggleChangedStatus(true, txtName.Text);
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // The generated password goes onto the object at once. SaveValues later replaces it
            // with the contents of txtNewPassword.
            m_CurrentObject.NewPassword = RandomPassword.Generate(Convert.ToInt32(txtLength.Text));
            txtNewPassword.Text = m_CurrentObject.NewPassword;
        }
    }
}
