/*
 * Edits one Manager's name, description, account name and password. The constructor fills the text
 * boxes from the object through SetupValues. SaveValues copies them back once the validation rules
 * pass, adds a new object to the parent form's container, and asks the parent form to save.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PasswordManager.Interfaces;
using DevExpress.XtraTab;

namespace PasswordManager.UserInterface
{
    public partial class ConfigureAccessAccount : SettingControlBase, ISettingControl 
    {
        public ConfigureAccessAccount()
        {
            InitializeComponent();
        }

        public ConfigureAccessAccount(MainForm parentForm, Manager currentObject, XtraTabPage tab)
            : this()
        {
            m_ParentForm = parentForm;
            m_CurrentObject = currentObject;
            m_Tab = tab;
            SetupValues();
        }

        public void SetupValues()
        {
            txtName.Text = m_CurrentObject.Name;
            txtDescription.Text = m_CurrentObject.Description;
            txtAccountName.Text = m_CurrentObject.AccountName;
            txtAccountPassword.Text = m_CurrentObject.CurrentPassword;
            // Setting txtName.Text above fires txtName_TextChanged, which flags a change, so the
            // status is reset to false after loading.
            ToggleChangedStatus(false, txtName.Text);
        }

        public bool SaveValues()
        {
            bool isSuccess = false;
            // If the name, account name or password is blank, validation fails and nothing is
            // written to the object.
            if (!dxValidationProvider1.Validate()) return isSuccess;
            m_CurrentObject.Name = txtName.Text;
            m_CurrentObject.Description = txtDescription.Text;
            m_CurrentObject.AccountName = txtAccountName.Text;
            m_CurrentObject.CurrentPassword = txtAccountPassword.Text;
            isSuccess = true;

            // IsNew is cleared as the object is added to ConfigurationObjects, so a second save
            // does not add it again.
            if (m_CurrentObject.IsNew)
            {
                m_CurrentObject.IsNew = false;
                m_ParentForm.PasswordContainer.ConfigurationObjects.Add(m_CurrentObject);
            }

            m_ParentForm.Save();
            ToggleChangedStatus(false, txtName.Text);
            return isSuccess;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveValues())
            {
                m_ParentForm.ShowSaveMessage();
            }
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            ToggleChangedStatus(true, txtName.Text);
        }
    }
}
