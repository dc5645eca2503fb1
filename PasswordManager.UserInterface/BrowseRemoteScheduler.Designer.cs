namespace PasswordManager.UserInterface
{
    public partial class BrowseRemoteScheduler
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTreeList.TreeList taskTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn nameColumn;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.taskTreeList = new DevExpress.XtraTreeList.TreeList();
            this.nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // taskTreeList
            // 
            this.taskTreeList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.taskTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.nameColumn });
            this.taskTreeList.Location = new System.Drawing.Point(12, 12);
            this.taskTreeList.Name = "taskTreeList";
            this.taskTreeList.Size = new System.Drawing.Size(360, 300);
            this.taskTreeList.TabIndex = 0;
            this.taskTreeList.VirtualTreeGetChildNodes += this.taskTree_GetChildNodes;
            this.taskTreeList.VirtualTreeGetCellValue += this.taskTree_GetCellValue;
            this.taskTreeList.DoubleClick += this.taskTree_DoubleClick;
            // 
            // nameColumn
            // 
            this.nameColumn.Caption = "Scheduled task";
            this.nameColumn.FieldName = "Name";
            this.nameColumn.Visible = true;
            this.nameColumn.VisibleIndex = 0;
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.okButton.Location = new System.Drawing.Point(216, 321);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += this.okButton_Click;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.Location = new System.Drawing.Point(297, 321);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += this.cancelButton_Click;
            // 
            // BrowseRemoteScheduler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 356);
            this.Controls.Add(this.taskTreeList);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Name = "BrowseRemoteScheduler";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select a scheduled task";
            this.ResumeLayout(false);
        }
    }
}
