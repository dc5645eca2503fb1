/*
 * Shows a dialog that either creates a password container file and registers it, or edits the
 * name, description and remembered key of a container that is already registered. The constructor
 * fills the fields according to isNew. On OK the input is checked, the encrypted file is written
 * or the key is tested against the existing file, the container object is updated in place, and
 * the parent form's configuration is saved. DialogResult is set to OK only when every step
 * succeeds, so any error leaves the dialog open.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PasswordManager.Interfaces;
using Container = PasswordManager.Interfaces.Container;

namespace PasswordManager.UserInterface
{
    public partial class NewContainerForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Supplies the encryption flag used for every file operation and the configuration that
        /// holds the container list.
        /// </summary>
        private readonly MainForm parentForm;
        private readonly Container container;
        private readonly bool isNew;

        /// <summary>
        /// Only builds the controls. Both public constructors chain to it, so the controls exist
        /// before any field is filled.
        /// </summary>
        private NewContainerForm()
        {
            InitializeComponent();
        }

        public NewContainerForm(MainForm parentForm) : this(parentForm, new Container(), true)
        {
        }

        /// <summary>
        /// With isNew false the given registered container is edited; its file stays where it is.
        /// </summary>
        public NewContainerForm(MainForm parentForm, Container container, bool isNew) : this()
        {
            this.parentForm = parentForm;
            this.container = container;
            this.isNew = isNew;

            if (isNew)
            {
                Text = "New container";
                // The identifier is created first because the proposed file name is built from it,
                // giving DataFilePath\<identifier>.dat.
                container.Identifier = Extensions.CreateIdentifier();
                // The main form watches the data folder for changes to the open container's file.
                locationTextEdit.Text = Path.Combine(APMS.DataFilePath, container.Identifier + ".dat");
            }
            else
            {
                Text = "Edit container";
                nameTextEdit.Text = container.Name;
                descriptionMemoEdit.Text = container.Description;
                locationTextEdit.Text = container.Location;
                locationTextEdit.Properties.ReadOnly = true;
                browseButton.Enabled = false;
                // The key boxes stay empty. An empty key on OK keeps whatever key is already
                // stored.
                rememberKeyCheckEdit.Checked = !string.IsNullOrEmpty(container.Key);
            }
        }

        private void OnBrowseClick(object sender, EventArgs e)
        {
            // If the user cancels the file dialog, the proposed location is left unchanged.
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                locationTextEdit.Text = saveFileDialog.FileName;
            }
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            // The name and location are trimmed but the key is not, so leading or trailing spaces
            // count as part of the key.
            string name = nameTextEdit.Text.Trim();
            string key = keyTextEdit.Text;
            string location = locationTextEdit.Text.Trim();
            string error = null;
            // The first failing check decides the message. A mismatched confirmation is rejected
            // in both modes, while the key, location and file-exists checks apply only to new
            // containers.
            if (name.Length == 0)
                error = "Please enter a name.";
            else if (key != confirmKeyTextEdit.Text)
                error = "The key and its confirmation differ.";
            else if (isNew && key.Length == 0)
                error = "Please enter a key.";
            else if (isNew && location.Length == 0)
                error = "Please enter a location.";
            else if (isNew && File.Exists(location))
                error = "A file with that name already exists!";
            if (error != null)
            {
                MessageBox.Show(this, error, "Save container", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning without setting DialogResult keeps the dialog open so the user can
                // correct the input.
                return;
            }

            try
            {
                if (isNew)
                {
                    // The file is written encrypted with the key, as the login form opens it.
                    var store = PasswordStore.CreateNewContainer(location, parentForm.IsEncrypted);
                    store.EncryptionKey = key;
                    store.SaveAs(parentForm.IsEncrypted, location);
                    container.Location = location;
                }
                else if (rememberKeyCheckEdit.Checked && key.Length > 0 && PasswordStore.CreateContainer(key, parentForm.IsEncrypted, container.Location) == null)
                {
                    throw new InvalidOperationException("The key does not open this container.");
                }

                container.Name = name;
                container.Description = descriptionMemoEdit.Text;
                // A remembered key lets the container open without asking, and lets scheduled
                // jobs run on it.
                if (!rememberKeyCheckEdit.Checked)
                    container.Key = null;
                else if (key.Length > 0)
                    container.Key = key;

                // Only a new container is added to the list. An edited one is already in the list,
                // so saving the configuration is enough.
                if (isNew)
                    parentForm.ApplicationConfiguration.Containers.Add(container);
                parentForm.ApplicationConfiguration.Save();
            }
            catch (Exception ex)
            {
                // This catches any failure, including an error from the configuration save, and
                // the return keeps the dialog open.
                MessageBox.Show(this, "Failed to save container with error " + ex.Message, "Save container", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Setting DialogResult closes the form when it was opened with ShowDialog, and tells
            // the caller that the save succeeded.
            DialogResult = DialogResult.OK;
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            // Nothing is written, and the container object is left as it was.
            DialogResult = DialogResult.Cancel;
        }
    }
}
