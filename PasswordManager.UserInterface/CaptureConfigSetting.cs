/*
 * Links a captured piece of text to the password account whose password should fill it. The short
 * constructor offers only non-deleted objects of the types in PasswordAccountTypes and passes them
 * to the full constructor. That constructor fills the fields and preselects the account whose
 * Identifier equals setting.LinksTo. OK requires a non-blank name and a chosen account before it
 * writes anything into the setting. A new setting is also added to the owner's Settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PasswordManager.Interfaces;

namespace PasswordManager.UserInterface
{
    public partial class CaptureConfigSetting : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The types whose password can be written between a setting's markers.
        /// </summary>
        private static readonly ManagerType[] PasswordAccountTypes = { ManagerType.WindowsAccount, ManagerType.ActiveDirectory, ManagerType.DatabaseAccount, ManagerType.AccessAccount, ManagerType.CommonAccount, ManagerType.OracleAccount };

        /// <summary>
        /// Used only on OK, and only when the setting is new.
        /// </summary>
        private readonly Manager m_Owner;
        private readonly ConfigurationFileSetting m_Setting;
        private readonly bool m_IsNew;
        /// <summary>
        /// Kept so OK can store it as Display; the memo showing it is read-only.
        /// </summary>
        private readonly string m_Text;

        private CaptureConfigSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Offers the password accounts of the open container.
        /// </summary>
        public CaptureConfigSetting(string text, MainForm parentForm, Manager owner, ConfigurationFileSetting setting, bool isNew)
        : this(text, parentForm, owner, setting, isNew, parentForm.PasswordContainer.ConfigurationObjects.Where(m => !m.IsDeleted && PasswordAccountTypes.Contains(m.Type)))
        {
        }

        /// <summary>
        /// Edits the given setting; a new one is added to the owner's settings on OK.
        /// </summary>
        public CaptureConfigSetting(string text, MainForm parentForm, Manager owner, ConfigurationFileSetting setting, bool isNew, IEnumerable<Manager> availableManagers)
        : this()
        {
            m_Owner = owner;
            m_Setting = setting;
            m_IsNew = isNew;
            m_Text = text;

            textMemoEdit.Text = text;
            nameTextEdit.Text = setting.Name;
            descriptionMemoEdit.Text = setting.Description;
            // If several managers match LinksTo, the last one stays selected; if none match,
            // nothing is selected and OK will ask for one.
            foreach (Manager manager in availableManagers)
            {
                int index = accountComboBox.Properties.Items.Add(manager);
                if (manager.Identifier == setting.LinksTo)
                {
                    accountComboBox.SelectedIndex = index;
                }
            }
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            // A name of only spaces counts as empty; the trimmed name is what gets stored.
            if (nameTextEdit.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Please enter a name.", "Configuration setting", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Null when nothing is selected, since the combo holds only Manager items.
            Manager account = accountComboBox.SelectedItem as Manager;
            if (account == null)
            {
                MessageBox.Show(this, "Please select the account whose password goes into this setting.", "Configuration setting", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The setting is changed only after both checks pass, so a rejected OK leaves it
            // untouched.
            m_Setting.Name = nameTextEdit.Text.Trim();
            m_Setting.Description = descriptionMemoEdit.Text;
            m_Setting.Display = m_Text;
            // The job writes this account's password between the setting's markers.
            m_Setting.LinksTo = account.Identifier;
            // An existing setting is updated in place and not added a second time.
            if (m_IsNew)
            {
                m_Owner.Settings.Add(m_Setting);
            }
            DialogResult = DialogResult.OK;
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
