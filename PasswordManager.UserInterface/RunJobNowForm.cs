/*
 * Runs one group on a background worker inside a dialog and shows the resulting log in the grid.
 * OnShown starts the worker; OnDoWork validates and processes only when validation passes, leaving
 * isValid and validationLogs for OnRunWorkerCompleted, which runs after the worker finishes. Close
 * stays disabled, and the form refuses to close, while the worker is busy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PasswordManager.Interfaces;
using PasswordManager.JobManager;

namespace PasswordManager.UserInterface
{
    public partial class RunJobNowForm : DevExpress.XtraEditors.XtraForm
    {
        private readonly MainForm parentForm;
        private readonly Group group;
        private readonly List<ActivityLog> validationLogs = new List<ActivityLog>();
        /// <summary>
        /// Set on the worker thread in OnDoWork and read only after the worker has completed.
        /// </summary>
        private bool isValid;

        private RunJobNowForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the group as soon as the form is shown, in the order the schedule processor does:
        /// validate, process, save the log, then save the container.
        /// </summary>
        public RunJobNowForm(MainForm parentForm, Group group) : this()
        {
            this.parentForm = parentForm;
            this.group = group;
            // Runs after InitializeComponent through this(), so it replaces the designer title
            // "Run now".
            Text = "Run now: " + group.Name;
        }

        private void OnShown(object sender, EventArgs e)
        {
            statusLabel.Text = "Running...";
            closeButton.Enabled = false;
            worker.RunWorkerAsync();
        }

        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            var jobProcessor = new JobProcessor(parentForm.PasswordContainer);
            isValid = jobProcessor.ValidateGroup(group, validationLogs);
            if (isValid)
            {
                // e.Result stays null when validation fails, so the completed handler builds its
                // own result rather than casting it.
                e.Result = jobProcessor.Process(group);
            }
        }

        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            closeButton.Enabled = true;
            // When validation or processing throws, no log is saved, nothing is saved, and the
            // grid stays empty.
            if (e.Error != null)
            {
                statusLabel.Text = "Failed.";
                MessageBox.Show(this, "Failed to run the group with error " + e.Error.Message, "Run now", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A group that fails validation gets a failure log of the validation entries.
            var result = isValid ? (JobProcessingResult)e.Result : new JobProcessingResult { Logs = validationLogs, Result = ActivityResult.Failure };
            JobProcessor.SaveLog(parentForm.PasswordContainer, group, "Run now", result);
            // Reached for valid and invalid groups alike, after SaveLog has added the entry.
            parentForm.Save();

            statusLabel.Text = isValid ? "Finished: " + result.Result : "The group is not valid; nothing was run.";
            logGrid.DataSource = result.Logs;
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // The run is not stopped halfway.
            e.Cancel = worker.IsBusy;
        }
    }
}
