namespace PasswordManager.UserInterface
{
    public partial class ExportContainerForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.fileNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.fileNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.browseButton = new DevExpress.XtraEditors.SimpleButton();
            this.exportButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.validationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.SuspendLayout();
            // 
            // fileNameLabel
            // 
            this.fileNameLabel.Location = new System.Drawing.Point(12, 15);
            this.fileNameLabel.Name = "fileNameLabel";
            this.fileNameLabel.Size = new System.Drawing.Size(60, 13);
            this.fileNameLabel.TabIndex = 0;
            this.fileNameLabel.Text = "File name:";
            // 
            // fileNameTextEdit
            // 
            this.fileNameTextEdit.Location = new System.Drawing.Point(78, 12);
            this.fileNameTextEdit.Name = "fileNameTextEdit";
            this.fileNameTextEdit.Size = new System.Drawing.Size(300, 20);
            this.fileNameTextEdit.TabIndex = 1;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Enter the file to export to.";
            this.validationProvider.SetValidationRule(this.fileNameTextEdit, conditionValidationRule1);
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(384, 10);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(30, 23);
            this.browseButton.TabIndex = 2;
            this.browseButton.Text = "...";
            this.browseButton.Click += new System.EventHandler(this.OnBrowseClick);
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(334, 44);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(80, 23);
            this.exportButton.TabIndex = 3;
            this.exportButton.Text = "Export";
            this.exportButton.Click += new System.EventHandler(this.OnExportClick);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.OverwritePrompt = false;
            // 
            // ExportContainerForm
            // 
            this.ClientSize = new System.Drawing.Size(426, 79);
            this.Controls.Add(this.fileNameLabel);
            this.Controls.Add(this.fileNameTextEdit);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.exportButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportContainerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Container";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
