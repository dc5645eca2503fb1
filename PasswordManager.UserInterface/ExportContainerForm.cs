using System;
using PasswordManager.Interfaces;

namespace PasswordManager.UserInterface
{
    public partial class ExportContainerForm : DevExpress.XtraEditors.XtraForm
    {
        // Fields
        private readonly MainForm parentForm;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton exportButton;
        private DevExpress.XtraEditors.TextEdit fileNameTextEdit;
        private DevExpress.XtraEditors.LabelControl fileNameLabel;
        private DevExpress.XtraEditors.SimpleButton browseButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider;

        /// <summary><para>Initializes a new instance of the <see cref="T:PasswordManager.UserInterface.ExportContainerForm" /> class.</para>
        /// </summary>
        public ExportContainerForm()
        {
            this.InitializeComponent();
        }

        /// <summary><para>Initializes a new instance of the <see cref="T:PasswordManager.UserInterface.ExportContainerForm" /> class.</para>
        /// </summary>
        public ExportContainerForm(MainForm parentForm) : this()
        {
            this.parentForm = parentForm;
        }

        private void OnExportClick(object sender, EventArgs e)
        {
            if (this.validationProvider.Validate())
            {
                // Refuses the path in the text box when a file already exists there.
                if (System.IO.File.Exists(this.fileNameTextEdit.Text))
                {
                    System.Windows.Forms.MessageBox.Show(this, "A file with that name already exists!", "Error Saving Container", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else
                {
                    // The container is written to the path in the text box, and the dialog closes
                    // with OK only after this write returns.
                    this.parentForm.PasswordContainer.SaveAs(false, this.fileNameTextEdit.Text);
                    System.Windows.Forms.MessageBox.Show(this, "Successfully exported this container to a new location.", "Export Success", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
        }

        private void OnBrowseClick(object sender, EventArgs e)
        {
            // Browsing refuses existing files, so the export never overwrites a chosen file
            // through this path.
            if (this.saveFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                if (System.IO.File.Exists(this.saveFileDialog.FileName))
                {
                    System.Windows.Forms.MessageBox.Show(this, "A file with that name already exists!", "Error Saving Container", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else
                {
                    this.fileNameTextEdit.Text = this.saveFileDialog.FileName;
                }
            }
        }

        /// <summary><para>Releases the unmanaged resources used by the <see cref="T:PasswordManager.UserInterface.ExportContainerForm" /> and optionally releases the managed resources.</para>
        /// </summary>
        /// <param name="disposing">
        /// <para> true to release both managed and unmanaged resources; false to release only unmanaged resources.</para>
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
