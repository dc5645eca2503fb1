namespace PasswordManager.UserInterface
{
    public partial class BrowseRemoteFolderForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.btnLocal = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.treeList1);
            this.splitContainerControl1.Panel2.Controls.Add(this.btnLocal);
            this.splitContainerControl1.Panel2.Controls.Add(this.okButton);
            this.splitContainerControl1.Size = new System.Drawing.Size(384, 411);
            this.splitContainerControl1.SplitterPosition = 40;
            this.splitContainerControl1.TabIndex = 0;
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.Location = new System.Drawing.Point(0, 0);
            this.treeList1.Name = "treeList1";
            this.treeList1.Size = new System.Drawing.Size(384, 365);
            this.treeList1.StateImageList = this.imageList1;
            this.treeList1.TabIndex = 0;
            this.treeList1.VirtualTreeGetChildNodes += this.treeList1_VirtualTreeGetChildNodes;
            this.treeList1.VirtualTreeGetCellValue += this.treeList1_VirtualTreeGetCellValue;
            this.treeList1.GetStateImage += this.treeList1_GetStateImage;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Name";
            this.treeListColumn1.FieldName = "Name";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            for (int i = 0; i < 4; i++)
            {
                this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            }
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(296, 8);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // btnLocal
            // 
            this.btnLocal.Location = new System.Drawing.Point(210, 8);
            this.btnLocal.Name = "btnLocal";
            this.btnLocal.Size = new System.Drawing.Size(80, 23);
            this.btnLocal.TabIndex = 1;
            this.btnLocal.Text = "Select";
            this.btnLocal.Click += new System.EventHandler(this.btnLocal_Click);
            // 
            // BrowseRemoteFolderForm
            // 
            this.ClientSize = new System.Drawing.Size(384, 411);
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "BrowseRemoteFolderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Browse Folder";
            this.ResumeLayout(false);
        }
    }
}
