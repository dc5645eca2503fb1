/*
 * Shows the password container's logs in a DevExpress master-detail grid and lets the user delete
 * them by check box, by age, or all at once. The constructors bind the grid either to the
 * container's log list or to a filtered copy for one job. Each of the three delete handlers asks
 * for confirmation, picks its logs and passes them to DeleteLogs. DeleteLogs removes each log's
 * file and its entries in the binding source and in the log list, after which the handler
 * refreshes the grid and asks the main form to save. Expanding a row reads that log's file and
 * lists its activity records as a detail view, and rows whose result is not Success are tinted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using PasswordManager.Interfaces;

namespace PasswordManager.UserInterface
{
    public partial class ManageLogsForm : XtraForm
    {
        /// <summary>
        /// Supplies the container's logs and the Save call that persists the log list after a
        /// deletion.
        /// </summary>
        private readonly MainForm _parentForm;
        /// <summary>
        /// List taken from the container; deletions are applied to it whatever filter the grid
        /// shows.
        /// </summary>
        private readonly List<LogInformation> _logs;

        private IContainer components;
        private SplitContainerControl _splitContainerControl;
        private BindingSource _logBindingSource;
        private GridControl _logGridControl;
        private GridView _logGridControl_EmbeddedNavigator_LogInformation;
        private GridColumn _logGridColumn1;
        private GridColumn _logGridColumn2;
        private GridColumn _logGridColumn3;
        private GridColumn _logGridColumn4;
        private GridColumn _logGridColumn5;
        private RepositoryItemCheckEdit _deleteLogRepositoryItemCheckEdit;
        private SimpleButton _deleteLogsSimpleButton;
        private GridView _gridView_EmbeddedNavigator_Activities;
        private GridColumn _activityGridColumn;
        private SimpleButton _clearAllLogsSimpleButton;
        private SimpleButton _closeSimpleButton;
        private GridColumn _logGridColumn6;
        private SimpleButton _clearOldLogsSimpleButton;
        private DateEdit _clearBeforeEditor;

        /// <summary>
        /// Builds the controls; the other constructors run this first through this().
        /// </summary>
        public ManageLogsForm()
        {
            InitializeComponent();
            // The clear-before date starts three months back from today's date, and AddMonths
            // clamps the day, so the 31st becomes the last day of a shorter month.
            _clearBeforeEditor.DateTime = DateTime.Now.Date.AddMonths(-3);
        }

        /// <summary>
        /// Passing null as the job shows every log unfiltered.
        /// </summary>
        public ManageLogsForm(MainForm parentForm)
            : this(parentForm, null)
        {
        }

        public ManageLogsForm(MainForm parentForm, Job filterForJob)
            : this()
        {
            _parentForm = parentForm;
            _logs = parentForm.PasswordContainer.Logs;
            // With a job filter the grid binds to a copy of the job's logs, from which
            // DeleteLogs removes too.
            _logBindingSource.DataSource = (filterForJob != null)
                ? _logs.Where(e => e.PartOfJob == filterForJob.Name).ToList()
                : (IEnumerable<LogInformation>)_logs;
        }

        private void _deleteLogsSimpleButton_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show(
                this, 
                "Are you sure that you want to delete the selected logs?", 
                "Logs Delete Confirmation", 
                MessageBoxButtons.YesNo, 
                MessageBoxIcon.Warning);
    
            if (result != DialogResult.Yes)
            {
                return;
            }

            // Scans the full list, not only the grid's filtered copy, for logs whose delete check
            // box is set.
            var logsToDelete = _logs.Where(log => log.DeleteLog == true).ToList();

            // An empty selection makes DeleteLogs return false, so the error message is shown
            // instead of the success message.
            var logsDeleted = DeleteLogs(logsToDelete);

            if (logsDeleted == true)
            {
                // The grid is redrawn and the container saved only after at least one log was
                // removed.
                _logGridControl.RefreshDataSource();
                _parentForm.Save();

                MessageBox.Show(
                    this, 
                    "The selected logs have been deleted.", 
                    "Logs Deleted", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(
                    this, 
                    "An error occurred while deleting the logs.", 
                    "Error Deleting Logs",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void _clearOldLogsSimpleButtonClear_Click(object sender, EventArgs e)
        {
            // Deletes logs dated before the editor's day, comparing date parts only with a strict
            // less-than. A log from that very day is therefore kept, and with the default date a
            // log exactly three months old survives.
            var result =
                MessageBox.Show(
                    this,
                    "Are you sure that you want to delete the selected logs?",
                    "Logs Delete Confirmation",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning);
            if (result != DialogResult.Yes)
            {
                return;
            }

            // delete any of the logs older than the clear before date
            var logsToDelete = _logs.Where(log => log.Date.Date < _clearBeforeEditor.DateTime.Date).ToList();
            var logsDeleted = DeleteLogs(logsToDelete);

            if (logsDeleted == true)
            {
                _logGridControl.RefreshDataSource();
                _parentForm.Save();

                MessageBox.Show(
                    this,
                    "The selected logs have been deleted.",
                    "Logs Deleted",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(
                    this,
                    "An error occurred while deleting the logs.",
                    "Error Deleting Logs",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Passes the full log list itself, so with a job filter the logs of other jobs are removed
        /// too.
        /// </summary>
        private void _clearAllLogsSimpleButtonClear_Click(object sender, EventArgs e)
        {
            var result =
                MessageBox.Show(
                    this, 
                    "Are you sure that you want to delete all of the logs?", 
                    "Logs Delete Confirmation", 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Warning);
            if (result != DialogResult.Yes)
            {
                return;
            }
            
            // clear all
            var logsDeleted = DeleteLogs(_logs);

            if (logsDeleted == true)
            {
                _logGridControl.RefreshDataSource();
                _parentForm.Save();

                MessageBox.Show(
                    this, 
                    "All of the logs have been deleted.", 
                    "All Logs Deleted", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(
                    this, 
                    "An error occurred while deleting the logs.", 
                    "Error Deleting Logs",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes each given log's file if it exists and removes the log from the binding source
        /// and from _logs. Returns true when the list had at least one item and false when it was
        /// empty.
        /// </summary>
        private bool DeleteLogs(List<LogInformation> logs)
        {
            var result = false;

            // Walks backwards because the clear-all handler passes _logs itself, which this loop
            // shrinks. With three logs it removes index 2, then 1, then 0, whereas a forward walk
            // would skip every other entry.
            for (var i = logs.Count - 1; i >= 0; i--)
            {
                result = true;

                var log = logs[i];

                // delete the serialized file
                if (File.Exists(log.FileName))
                {
                    File.Delete(log.FileName);
                }

                // Without a filter the binding source wraps the same list, so the following
                // _logs.Remove finds nothing and simply returns false. With a filter the two calls
                // remove from the copy and from the full list.
                _logBindingSource.Remove(log);
                _logs.Remove(log);
            }

            return result;
        }

        #region Custom Grid Rules

        #region Expansion View Events and Methods

        /// <summary>
        /// Only an invalid handle counts as empty, so every real row offers expansion even when its
        /// log file is missing.
        /// </summary>
        private void _logGridControl_EmbeddedNavigator_LogInformation_MasterRowEmpty(
            object sender,
            MasterRowEmptyEventArgs e)
        {
            e.IsEmpty = e.RowHandle == GridControl.InvalidRowHandle;
        }

        private void _logGridControl_EmbeddedNavigator_LogInformation_MasterRowGetChildList(
            object sender,
            MasterRowGetChildListEventArgs e)
        {
            var log =
                (LogInformation)_logGridControl_EmbeddedNavigator_LogInformation.GetRow(e.RowHandle);

            // When the file is missing ChildList stays unset.
            if (File.Exists(log.FileName) == true)
            {
                var xDocument = XDocument.Load(log.FileName);
                // Each ActivityLog element is re-serialized to text and parsed by ActivityLog, in
                // document order.
                e.ChildList =
                    xDocument.Descendants("ActivityLog").Select(element => ActivityLog.CreateFromReader(element.ToString()))
                        .ToList();
                // The activity detail view is made read-only each time a child list is loaded.
                _gridView_EmbeddedNavigator_Activities.OptionsBehavior.Editable = false;
            }
        }

        /// <summary>
        /// Together with the relation name below, this declares a single detail level for each log
        /// row.
        /// </summary>
        private void _logGridControl_EmbeddedNavigator_LogInformation_MasterRowGetRelationCount(
            object sender,
            MasterRowGetRelationCountEventArgs e)
        {
            e.RelationCount = 1;
        }

        private void _logGridControl_EmbeddedNavigator_LogInformation_MasterRowGetRelationName(object sender, MasterRowGetRelationNameEventArgs e)
        {
            e.RelationName = "Activities";
        }

        #endregion

        #region Conditional Coloring Events

        private void _gridView_EmbeddedNavigator_LogInformation_RowStyle(object sender, RowStyleEventArgs e)
        {
            var view = sender as GridView;
            // Negative handles belong to non-data rows such as group rows, so only data rows are
            // cast to LogInformation.
            if (e.RowHandle >= 0)
            {
                var log = (LogInformation)view.GetRow(e.RowHandle);
                // Any result other than Success gets the salmon and seashell colours; successful
                // rows keep the default look.
                if (log.Result != ActivityResult.Success)
                {
                    e.Appearance.BackColor = Color.Salmon;
                    e.Appearance.BackColor2 = Color.SeaShell;
                }
            }
        }

        #endregion 

        #endregion

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
