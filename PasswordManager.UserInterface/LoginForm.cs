using System;
using System.Windows.Forms;
using PasswordManager.Interfaces;

namespace PasswordManager.UserInterface
{
    public partial class LoginForm : DevExpress.XtraEditors.XtraForm
    {
        private readonly MainForm parentForm;

        private LoginForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One instance serves every container: the current container is read when OK is clicked.
        /// </summary>
        public LoginForm(MainForm parentForm) : this()
        {
            this.parentForm = parentForm;
        }

        private void OnVisibleChanged(object sender, EventArgs e)
        {
            // The box may still hold the key of the previous container.
            if (Visible)
            {
                _keyTextBox.Text = string.Empty;
                containerLabel.Text = parentForm.CurrentContainer.Name;
            }
        }

        /// <summary>
        /// Opens the current container's file with the key. Also called directly, with no dialog
        /// shown, when a stored or already validated key is used.
        /// </summary>
        internal void BtnOKClick(object sender, EventArgs e)
        {
            string key = _keyTextBox.Text;
            PasswordStore store = null;
            try
            {
                // The file is read again on every call, so a changed file is reloaded.
                store = PasswordStore.CreateContainer(key, parentForm.IsEncrypted, parentForm.CurrentContainer.Location);
            }
            catch (Exception)
            {
                store = null;
            }

            if (store == null)
            {
                MessageBox.Show(Visible ? (IWin32Window)this : parentForm, "The container could not be opened with this key.", "Open container", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A stored key that no longer opens the file is asked for again.
                if (!Visible)
                {
                    ShowDialog(parentForm);
                }
                return;
            }

            // Saving encrypts with this key.
            store.EncryptionKey = key;
            parentForm.PasswordContainer = store;
            parentForm.IsKeyValidated = true;
            DialogResult = DialogResult.OK;
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
