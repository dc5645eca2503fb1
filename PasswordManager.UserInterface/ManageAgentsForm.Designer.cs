namespace PasswordManager.UserInterface
{
    public partial class ManageAgentsForm
    {
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit isDeployedCheckEdit;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.managerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMachineName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsDeployed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.isDeployedCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.btnDeploy = new DevExpress.XtraEditors.SimpleButton();
            this.btnTestConn = new DevExpress.XtraEditors.SimpleButton();
            this.btnUnInstall = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControl1);
            this.splitContainerControl1.Panel2.Controls.Add(this.btnDeploy);
            this.splitContainerControl1.Panel2.Controls.Add(this.btnTestConn);
            this.splitContainerControl1.Panel2.Controls.Add(this.btnUnInstall);
            this.splitContainerControl1.Size = new System.Drawing.Size(484, 331);
            this.splitContainerControl1.SplitterPosition = 40;
            this.splitContainerControl1.TabIndex = 0;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.managerBindingSource;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(484, 285);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colMachineName,
            this.colIsDeployed});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 180;
            // 
            // colMachineName
            // 
            this.colMachineName.Caption = "Machine";
            this.colMachineName.FieldName = "MachineName";
            this.colMachineName.Name = "colMachineName";
            this.colMachineName.Visible = true;
            this.colMachineName.VisibleIndex = 1;
            this.colMachineName.Width = 180;
            // 
            // colIsDeployed
            // 
            this.colIsDeployed.Caption = "Deployed";
            this.colIsDeployed.ColumnEdit = this.isDeployedCheckEdit;
            this.colIsDeployed.FieldName = "IsDeployed";
            this.colIsDeployed.Name = "colIsDeployed";
            this.colIsDeployed.Visible = true;
            this.colIsDeployed.VisibleIndex = 2;
            this.colIsDeployed.Width = 80;
            // 
            // btnDeploy
            // 
            this.btnDeploy.Location = new System.Drawing.Point(8, 8);
            this.btnDeploy.Name = "btnDeploy";
            this.btnDeploy.Size = new System.Drawing.Size(100, 23);
            this.btnDeploy.TabIndex = 1;
            this.btnDeploy.Text = "Deploy";
            this.btnDeploy.Click += new System.EventHandler(this.btnDeploy_Click);
            // 
            // btnTestConn
            // 
            this.btnTestConn.Location = new System.Drawing.Point(114, 8);
            this.btnTestConn.Name = "btnTestConn";
            this.btnTestConn.Size = new System.Drawing.Size(100, 23);
            this.btnTestConn.TabIndex = 2;
            this.btnTestConn.Text = "Test connection";
            this.btnTestConn.Click += new System.EventHandler(this.btnTestConn_Click);
            // 
            // btnUnInstall
            // 
            this.btnUnInstall.Location = new System.Drawing.Point(220, 8);
            this.btnUnInstall.Name = "btnUnInstall";
            this.btnUnInstall.Size = new System.Drawing.Size(100, 23);
            this.btnUnInstall.TabIndex = 3;
            this.btnUnInstall.Text = "Uninstall";
            this.btnUnInstall.Click += new System.EventHandler(this.btnUnInstall_Click);
            // 
            // ManageAgentsForm
            // 
            this.ClientSize = new System.Drawing.Size(484, 331);
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "ManageAgentsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Agents";
            this.ResumeLayout(false);
        }
    }
}
