/*
 * Imports an exported container file as a new container. The import click checks the path, name
 * and key in order, then loads the file with PasswordStore.CreateContainer, passing false. It
 * writes the loaded store to a new file under APMS.DataFilePath, encrypted with the entered key,
 * then adds the container to the main form's ApplicationConfiguration and saves that. Any failure
 * shows a message and leaves the dialog open; only success sets DialogResult to OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PasswordManager.Interfaces;
using Container = PasswordManager.Interfaces.Container;

namespace PasswordManager.UserInterface
{
    public partial class ImportContainerForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Supplies the IsEncrypted flag and the configuration that receives the imported
        /// container.
        /// </summary>
        private readonly MainForm parentForm;

        private ImportContainerForm()
        {
            InitializeComponent();
        }

        public ImportContainerForm(MainForm parentForm) : this()
        {
            this.parentForm = parentForm;
        }

        private void OnBrowseClick(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                fileNameTextEdit.Text = openFileDialog.FileName;
                // Suggests a name from the chosen file only when none is typed yet: a file named
                // bank.xml gives bank.
                if (nameTextEdit.Text.Length == 0)
                {
                    nameTextEdit.Text = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Reads a container exported as plain XML and writes it into the data folder, encrypted
        /// with the new key, as a newly registered container.
        /// </summary>
        private void OnImportClick(object sender, EventArgs e)
        {
            string source = fileNameTextEdit.Text.Trim();
            string name = nameTextEdit.Text.Trim();
            string key = keyTextEdit.Text;
            string error = null;
            // Only the first failing check is reported; the path and name are trimmed, but the key
            // must match its confirmation exactly.
            if (!File.Exists(source))
                error = "Please choose an exported container file.";
            else if (name.Length == 0)
                error = "Please enter a name.";
            else if (key.Length == 0)
                error = "Please enter a key.";
            else if (key != confirmKeyTextEdit.Text)
                error = "The key and its confirmation differ.";
            if (error != null)
            {
                MessageBox.Show(this, error, "Import container", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                PasswordStore store = PasswordStore.CreateContainer(key, false, source);
                // A null store means the file could not be read as an exported container.
                if (store == null)
                {
                    MessageBox.Show(this, "The file is not an exported container.", "Import container", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The key is kept in the configuration only when remember is checked; otherwise
                // Key stays null.
                var container = new Container
                {
                    Identifier = Extensions.CreateIdentifier(),
                    Name = name,
                    Description = descriptionMemoEdit.Text,
                    Key = rememberKeyCheckEdit.Checked ? key : null
                };
                container.Location = Path.Combine(APMS.DataFilePath, container.Identifier + ".dat");

                // Set before SaveAs so the new file is encrypted with the entered key.
                store.EncryptionKey = key;
                store.SaveAs(parentForm.IsEncrypted, container.Location);

                // Registered only after the file is written, so a failed save adds nothing to the
                // configuration.
                parentForm.ApplicationConfiguration.Containers.Add(container);
                parentForm.ApplicationConfiguration.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Failed to import container with error " + ex.Message, "Import container", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show(this, "Successfully imported the container.", "Import Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            DialogResult = DialogResult.OK;
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
