namespace PasswordManager.UserInterface
{
    public partial class ManageLogsForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode activitiesLevelNode = new DevExpress.XtraGrid.GridLevelNode();
            this._splitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
            this._logGridControl = new DevExpress.XtraGrid.GridControl();
            this._logBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._logGridControl_EmbeddedNavigator_LogInformation = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._logGridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._logGridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._logGridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._logGridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._logGridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._logGridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this._deleteLogRepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this._gridView_EmbeddedNavigator_Activities = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._activityGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._deleteLogsSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._clearOldLogsSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._clearBeforeEditor = new DevExpress.XtraEditors.DateEdit();
            this._clearAllLogsSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // _splitContainerControl
            // 
            this._splitContainerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainerControl.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this._splitContainerControl.Horizontal = false;
            this._splitContainerControl.Location = new System.Drawing.Point(0, 0);
            this._splitContainerControl.Name = "_splitContainerControl";
            this._splitContainerControl.Panel1.Controls.Add(this._logGridControl);
            this._splitContainerControl.Panel2.Controls.Add(this._deleteLogsSimpleButton);
            this._splitContainerControl.Panel2.Controls.Add(this._clearOldLogsSimpleButton);
            this._splitContainerControl.Panel2.Controls.Add(this._clearBeforeEditor);
            this._splitContainerControl.Panel2.Controls.Add(this._clearAllLogsSimpleButton);
            this._splitContainerControl.Panel2.Controls.Add(this._closeSimpleButton);
            this._splitContainerControl.Size = new System.Drawing.Size(684, 461);
            this._splitContainerControl.SplitterPosition = 40;
            this._splitContainerControl.TabIndex = 0;
            // 
            // _logGridControl
            // 
            this._logGridControl.DataSource = this._logBindingSource;
            this._logGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            activitiesLevelNode.LevelTemplate = this._gridView_EmbeddedNavigator_Activities;
            activitiesLevelNode.RelationName = "Activities";
            this._logGridControl.LevelTree.Nodes.Add(activitiesLevelNode);
            this._logGridControl.Location = new System.Drawing.Point(0, 0);
            this._logGridControl.MainView = this._logGridControl_EmbeddedNavigator_LogInformation;
            this._logGridControl.Name = "_logGridControl";
            this._logGridControl.Size = new System.Drawing.Size(684, 415);
            this._logGridControl.TabIndex = 0;
            this._logGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._logGridControl_EmbeddedNavigator_LogInformation,
            this._gridView_EmbeddedNavigator_Activities});
            // 
            // _logGridControl_EmbeddedNavigator_LogInformation
            // 
            this._logGridControl_EmbeddedNavigator_LogInformation.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._logGridColumn1,
            this._logGridColumn2,
            this._logGridColumn3,
            this._logGridColumn4,
            this._logGridColumn5,
            this._logGridColumn6});
            this._logGridControl_EmbeddedNavigator_LogInformation.GridControl = this._logGridControl;
            this._logGridControl_EmbeddedNavigator_LogInformation.Name = "_logGridControl_EmbeddedNavigator_LogInformation";
            this._logGridControl_EmbeddedNavigator_LogInformation.OptionsView.ShowGroupPanel = false;
            this._logGridControl_EmbeddedNavigator_LogInformation.MasterRowEmpty += this._logGridControl_EmbeddedNavigator_LogInformation_MasterRowEmpty;
            this._logGridControl_EmbeddedNavigator_LogInformation.MasterRowGetChildList += this._logGridControl_EmbeddedNavigator_LogInformation_MasterRowGetChildList;
            this._logGridControl_EmbeddedNavigator_LogInformation.MasterRowGetRelationCount += this._logGridControl_EmbeddedNavigator_LogInformation_MasterRowGetRelationCount;
            this._logGridControl_EmbeddedNavigator_LogInformation.MasterRowGetRelationName += this._logGridControl_EmbeddedNavigator_LogInformation_MasterRowGetRelationName;
            this._logGridControl_EmbeddedNavigator_LogInformation.RowStyle += this._gridView_EmbeddedNavigator_LogInformation_RowStyle;
            // 
            // _logGridColumn1
            // 
            this._logGridColumn1.Caption = "Group";
            this._logGridColumn1.FieldName = "GroupName";
            this._logGridColumn1.Name = "_logGridColumn1";
            this._logGridColumn1.OptionsColumn.AllowEdit = false;
            this._logGridColumn1.Visible = true;
            this._logGridColumn1.VisibleIndex = 0;
            this._logGridColumn1.Width = 130;
            // 
            // _logGridColumn2
            // 
            this._logGridColumn2.Caption = "Job";
            this._logGridColumn2.FieldName = "PartOfJob";
            this._logGridColumn2.Name = "_logGridColumn2";
            this._logGridColumn2.OptionsColumn.AllowEdit = false;
            this._logGridColumn2.Visible = true;
            this._logGridColumn2.VisibleIndex = 1;
            this._logGridColumn2.Width = 130;
            // 
            // _logGridColumn3
            // 
            this._logGridColumn3.Caption = "Date";
            this._logGridColumn3.FieldName = "Date";
            this._logGridColumn3.Name = "_logGridColumn3";
            this._logGridColumn3.OptionsColumn.AllowEdit = false;
            this._logGridColumn3.Visible = true;
            this._logGridColumn3.VisibleIndex = 2;
            this._logGridColumn3.Width = 130;
            // 
            // _logGridColumn4
            // 
            this._logGridColumn4.Caption = "Result";
            this._logGridColumn4.FieldName = "Result";
            this._logGridColumn4.Name = "_logGridColumn4";
            this._logGridColumn4.OptionsColumn.AllowEdit = false;
            this._logGridColumn4.Visible = true;
            this._logGridColumn4.VisibleIndex = 3;
            this._logGridColumn4.Width = 80;
            // 
            // _logGridColumn5
            // 
            this._logGridColumn5.Caption = "Delete";
            this._logGridColumn5.ColumnEdit = this._deleteLogRepositoryItemCheckEdit;
            this._logGridColumn5.FieldName = "DeleteLog";
            this._logGridColumn5.Name = "_logGridColumn5";
            this._logGridColumn5.Visible = true;
            this._logGridColumn5.VisibleIndex = 4;
            this._logGridColumn5.Width = 50;
            // 
            // _logGridColumn6
            // 
            this._logGridColumn6.Caption = "File";
            this._logGridColumn6.FieldName = "FileName";
            this._logGridColumn6.Name = "_logGridColumn6";
            this._logGridColumn6.OptionsColumn.AllowEdit = false;
            this._logGridColumn6.Visible = true;
            this._logGridColumn6.VisibleIndex = 5;
            this._logGridColumn6.Width = 160;
            // 
            // _gridView_EmbeddedNavigator_Activities
            // 
            this._gridView_EmbeddedNavigator_Activities.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._activityGridColumn});
            this._gridView_EmbeddedNavigator_Activities.GridControl = this._logGridControl;
            this._gridView_EmbeddedNavigator_Activities.Name = "_gridView_EmbeddedNavigator_Activities";
            this._gridView_EmbeddedNavigator_Activities.OptionsBehavior.Editable = false;
            this._gridView_EmbeddedNavigator_Activities.OptionsView.ShowGroupPanel = false;
            // 
            // _activityGridColumn
            // 
            this._activityGridColumn.Caption = "Activity";
            this._activityGridColumn.FieldName = "Message";
            this._activityGridColumn.Name = "_activityGridColumn";
            this._activityGridColumn.Visible = true;
            this._activityGridColumn.VisibleIndex = 0;
            // 
            // _deleteLogsSimpleButton
            // 
            this._deleteLogsSimpleButton.Location = new System.Drawing.Point(8, 8);
            this._deleteLogsSimpleButton.Name = "_deleteLogsSimpleButton";
            this._deleteLogsSimpleButton.Size = new System.Drawing.Size(110, 23);
            this._deleteLogsSimpleButton.TabIndex = 1;
            this._deleteLogsSimpleButton.Text = "Delete marked";
            this._deleteLogsSimpleButton.Click += new System.EventHandler(this._deleteLogsSimpleButton_Click);
            // 
            // _clearOldLogsSimpleButton
            // 
            this._clearOldLogsSimpleButton.Location = new System.Drawing.Point(124, 8);
            this._clearOldLogsSimpleButton.Name = "_clearOldLogsSimpleButton";
            this._clearOldLogsSimpleButton.Size = new System.Drawing.Size(110, 23);
            this._clearOldLogsSimpleButton.TabIndex = 2;
            this._clearOldLogsSimpleButton.Text = "Clear logs before";
            this._clearOldLogsSimpleButton.Click += new System.EventHandler(this._clearOldLogsSimpleButtonClear_Click);
            // 
            // _clearBeforeEditor
            // 
            this._clearBeforeEditor.Location = new System.Drawing.Point(240, 9);
            this._clearBeforeEditor.Name = "_clearBeforeEditor";
            this._clearBeforeEditor.Size = new System.Drawing.Size(110, 20);
            this._clearBeforeEditor.TabIndex = 3;
            // 
            // _clearAllLogsSimpleButton
            // 
            this._clearAllLogsSimpleButton.Location = new System.Drawing.Point(356, 8);
            this._clearAllLogsSimpleButton.Name = "_clearAllLogsSimpleButton";
            this._clearAllLogsSimpleButton.Size = new System.Drawing.Size(110, 23);
            this._clearAllLogsSimpleButton.TabIndex = 4;
            this._clearAllLogsSimpleButton.Text = "Clear all logs";
            this._clearAllLogsSimpleButton.Click += new System.EventHandler(this._clearAllLogsSimpleButtonClear_Click);
            // 
            // _closeSimpleButton
            // 
            this._closeSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._closeSimpleButton.Location = new System.Drawing.Point(596, 8);
            this._closeSimpleButton.Name = "_closeSimpleButton";
            this._closeSimpleButton.Size = new System.Drawing.Size(80, 23);
            this._closeSimpleButton.TabIndex = 5;
            this._closeSimpleButton.Text = "Close";
            // 
            // ManageLogsForm
            // 
            this.CancelButton = this._closeSimpleButton;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this._splitContainerControl);
            this.Name = "ManageLogsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Logs";
            this.ResumeLayout(false);
        }
    }
}
