namespace PasswordManager.UserInterface
{
    public partial class BrowseRemoteService
    {
        private System.Windows.Forms.ImageList stateImageList;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainSplitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.serviceTreeList = new DevExpress.XtraTreeList.TreeList();
            this.nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.stateImageList = new System.Windows.Forms.ImageList(this.components);
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.mainSplitContainer.Horizontal = false;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.mainSplitContainer.Name = "mainSplitContainer";
            this.mainSplitContainer.Panel1.Controls.Add(this.serviceTreeList);
            this.mainSplitContainer.Panel2.Controls.Add(this.okButton);
            this.mainSplitContainer.Panel2.Controls.Add(this.cancelButton);
            this.mainSplitContainer.Size = new System.Drawing.Size(384, 411);
            this.mainSplitContainer.SplitterPosition = 40;
            this.mainSplitContainer.TabIndex = 0;
            // 
            // serviceTreeList
            // 
            this.serviceTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.nameColumn});
            this.serviceTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serviceTreeList.Location = new System.Drawing.Point(0, 0);
            this.serviceTreeList.Name = "serviceTreeList";
            this.serviceTreeList.Size = new System.Drawing.Size(384, 365);
            this.serviceTreeList.StateImageList = this.stateImageList;
            this.serviceTreeList.TabIndex = 0;
            this.serviceTreeList.VirtualTreeGetChildNodes += this.serviceTree_GetChildNodes;
            this.serviceTreeList.VirtualTreeGetCellValue += this.serviceTree_GetCellValue;
            this.serviceTreeList.GetStateImage += this.serviceTree_GetStateImage;
            this.serviceTreeList.DoubleClick += new System.EventHandler(this.serviceTree_DoubleClick);
            // 
            // nameColumn
            // 
            this.nameColumn.Caption = "Name";
            this.nameColumn.FieldName = "DisplayName";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.Visible = true;
            this.nameColumn.VisibleIndex = 0;
            // 
            // stateImageList
            // 
            this.stateImageList.ImageSize = new System.Drawing.Size(16, 16);
            for (int i = 0; i < 4; i++)
            {
                this.stateImageList.Images.Add(new System.Drawing.Bitmap(16, 16));
            }
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(210, 8);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(296, 8);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            // 
            // BrowseRemoteService
            // 
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(384, 411);
            this.Controls.Add(this.mainSplitContainer);
            this.Name = "BrowseRemoteService";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Browse Services";
            this.ResumeLayout(false);
        }
    }
}
