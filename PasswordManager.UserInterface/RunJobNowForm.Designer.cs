namespace PasswordManager.UserInterface
{
    public partial class RunJobNowForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl statusLabel;
        private DevExpress.XtraGrid.GridControl logGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView logView;
        private DevExpress.XtraGrid.Columns.GridColumn colTime;
        private DevExpress.XtraGrid.Columns.GridColumn colServer;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colOperation;
        private DevExpress.XtraGrid.Columns.GridColumn colResult;
        private DevExpress.XtraGrid.Columns.GridColumn colMessage;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private System.ComponentModel.BackgroundWorker worker;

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
            this.statusLabel = new DevExpress.XtraEditors.LabelControl();
            this.logGrid = new DevExpress.XtraGrid.GridControl();
            this.logView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colServer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMessage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(12, 12);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(500, 13);
            // 
            // logGrid
            // 
            this.logGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.logGrid.Location = new System.Drawing.Point(12, 34);
            this.logGrid.MainView = this.logView;
            this.logGrid.Name = "logGrid";
            this.logGrid.Size = new System.Drawing.Size(720, 300);
            this.logGrid.TabIndex = 0;
            this.logGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.logView });
            // 
            // logView
            // 
            this.logView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colTime, this.colServer, this.colName, this.colOperation, this.colResult, this.colMessage });
            this.logView.GridControl = this.logGrid;
            this.logView.Name = "logView";
            this.logView.OptionsBehavior.Editable = false;
            this.logView.OptionsView.ShowGroupPanel = false;
            // 
            // colTime
            // 
            this.colTime.Caption = "Time";
            this.colTime.FieldName = "Time";
            this.colTime.Name = "colTime";
            this.colTime.Visible = true;
            this.colTime.VisibleIndex = 0;
            this.colTime.Width = 120;
            // 
            // colServer
            // 
            this.colServer.Caption = "Server";
            this.colServer.FieldName = "Server";
            this.colServer.Name = "colServer";
            this.colServer.Visible = true;
            this.colServer.VisibleIndex = 1;
            this.colServer.Width = 90;
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 2;
            this.colName.Width = 110;
            // 
            // colOperation
            // 
            this.colOperation.Caption = "Operation";
            this.colOperation.FieldName = "Operation";
            this.colOperation.Name = "colOperation";
            this.colOperation.Visible = true;
            this.colOperation.VisibleIndex = 3;
            this.colOperation.Width = 110;
            // 
            // colResult
            // 
            this.colResult.Caption = "Result";
            this.colResult.FieldName = "Result";
            this.colResult.Name = "colResult";
            this.colResult.Visible = true;
            this.colResult.VisibleIndex = 4;
            this.colResult.Width = 70;
            // 
            // colMessage
            // 
            this.colMessage.Caption = "Message";
            this.colMessage.FieldName = "Message";
            this.colMessage.Name = "colMessage";
            this.colMessage.Visible = true;
            this.colMessage.VisibleIndex = 5;
            this.colMessage.Width = 220;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.closeButton.Location = new System.Drawing.Point(657, 343);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.closeButton.Click += this.OnCloseClick;
            // 
            // worker
            // 
            this.worker.DoWork += this.OnDoWork;
            this.worker.RunWorkerCompleted += this.OnRunWorkerCompleted;
            // 
            // RunJobNowForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 378);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.logGrid);
            this.Controls.Add(this.closeButton);
            this.Name = "RunJobNowForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Run now";
            this.FormClosing += this.OnFormClosing;
            this.Shown += this.OnShown;
            this.ResumeLayout(false);
        }
    }
}
