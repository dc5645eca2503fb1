using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using PasswordManager.Interfaces;

namespace PasswordManager.UserInterface
{
    public partial class ConfigureJob : SettingControlBase, ISettingControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        internal MemoEdit DescriptionEdit;
        internal TextEdit NameEdit;
        private ComboBoxEdit comboGroup;
        private System.Windows.Forms.Label lblGroup;
        internal TimeEdit StartTimeEdit;
        internal DateEdit StartDateEdit;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblName;
        private SimpleButton btnSaveAll;
        private SimpleButton btnLogs;
        private LabelControl lineMessage;

        /// <summary>
        /// Member variable to hold the configuration item.
        /// </summary>
        private readonly Job configItem;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigureJob"/> class.
        /// </summary>
        public ConfigureJob()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigureJob"/> class.
        /// </summary>
        /// <param name="parentForm">The parent form.</param>
        /// <param name="job">The job.</param>
        /// <param name="tab">The tab.</param>
        public ConfigureJob(MainForm parentForm, Job job, XtraTabPage tab)
            : this()
        {
            this.m_ParentForm = parentForm;
            this.configItem = job;
            this.m_Tab = tab;
            this.SetupValues();
        }

        /// <summary>
        /// Setups the groups.
        /// </summary>
        /// <param name="selectedJob">The selected job.</param>
        private void SetupGroups(Job selectedJob)
        {
            this.comboGroup.Properties.Items.Clear();

            // Groups come from the currently open store, so a store must be loaded before this
            // control is built.
            List<Group> groups = this.m_ParentForm.PasswordContainer.Groups;
            foreach (Group group in groups)
            {
                // Groups with no name are never offered, so a job whose group has an empty name
                // shows no selection.
                if (!string.IsNullOrEmpty(group.Name))
                {
                    int index = this.comboGroup.Properties.Items.Add(group);
                    // New jobs are left with no group selected, which forces an explicit choice
                    // before SaveValues accepts them.
                    if (!this.configItem.IsNew && group.Identifier == selectedJob.GroupIdentifier)
                    {
                        this.comboGroup.SelectedIndex = index;
                    }
                }
            }
        }

        /// <summary>
        /// Setups the values.
        /// </summary>
        public void SetupValues()
        {
            this.NameEdit.Text = this.configItem.Name;
            if (this.configItem.IsNew)
            {
                // A new job defaults to the start of the next hour, e.g. created at 14:37 it
                // becomes today 15:00; at 23:xx it rolls over to tomorrow 00:00.
                this.configItem.Start = DateTime.Now.Date.AddHours(DateTime.Now.Hour + 1);
            }

            this.StartDateEdit.EditValue = this.configItem.Start.Date;
            this.StartTimeEdit.EditValue = this.configItem.Start.TimeOfDay;

            this.DescriptionEdit.Text = this.configItem.Description;

            // Fields are editable only while the job is New; once it has
            // run or failed they are locked.
            this.NameEdit.Enabled = this.StartDateEdit.Enabled = this.StartTimeEdit.Enabled = this.DescriptionEdit.Enabled
                = this.comboGroup.Enabled = this.configItem.Status == JobStatus.New;

            // The save button is enabled exactly when the fields are.
            this.btnSaveAll.Enabled = this.NameEdit.Enabled;
            if (!string.IsNullOrEmpty(this.configItem.Message))
            {
                this.lineMessage.Text = this.configItem.Message;
                this.lineMessage.Visible = true;
            }
            SetupGroups(this.configItem);

            this.m_Tab.Text = string.Format(Label.TabConfigureJob, this.NameEdit.Text);

            // Filling the editors can raise change events, so the flag is reset last.
            this.IsChanged = false;
        }

        /// <summary>
        /// Saves the values.
        /// </summary>
        /// <returns><c>true</c> if values are set sucessfully; otherwise, <c>false</c>.</returns>
        public bool SaveValues()
        {
            Group group;
            if (!this.dxValidationProvider1.Validate())
            {
                return false;
            }

            // Date and time come from separate editors; only the date part of one and the time
            // part of the other are combined, e.g. 2 Mar plus 09:30.
            if (this.StartDateEdit.DateTime + this.StartTimeEdit.Time.TimeOfDay < DateTime.Now)
            {
                MessageBox.Show(this, Message.ScheduledTimeCannotBePassed, MessageBoxTitle.ScheduledForm, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (comboGroup.SelectedIndex == -1)
            {
                MessageBox.Show(this, Message.SelectGroup, MessageBoxTitle.ScheduledForm, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            group = (Group)this.comboGroup.SelectedItem;

            this.configItem.Start = this.StartDateEdit.DateTime + this.StartTimeEdit.Time.TimeOfDay;
            // End is always Start plus 30 seconds; the editor offers no way to set it.
            this.configItem.End = this.configItem.Start.AddSeconds(30);
            this.configItem.Name = this.NameEdit.Text;
            this.configItem.Description = this.DescriptionEdit.Text;
            this.configItem.GroupIdentifier = group.Identifier;

            if (this.configItem.IsNew)
            {
                // The job is added to the list only on its first save; later saves change the same
                // instance already in the list.
                this.m_ParentForm.APMSJob.Jobs.Add(this.configItem);
                // The owning container is taken from the store open at save time, not when the
                // editor was opened.
                configItem.ContainerIdentifier = m_ParentForm.CurrentContainer.Identifier;
                configItem.IsNew = false;
            }

            this.m_ParentForm.Save(true);
            this.ToggleChangedStatus(false, NameEdit.Text);

            return true;
        }

        /// <summary>
        /// Deletes this instance.
        /// </summary>
        /// <returns>True is successfully deleted; otherwise false.</returns>
        public override bool Delete()
        {
            if (this.configItem.IsNew)
            {
                // A new job was never added to the job list, so there is nothing to remove and
                // deletion counts as successful.
                return true;
            }

            // Removal is by reference, so it succeeds only for the same Job instance held in the
            // list; nothing is saved here.
            return this.m_ParentForm.APMSJob.Jobs.Remove(this.configItem);
        }

        /// <summary>
        /// Handles the Click event of the btnSaveAll control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnSaveAll_Click(object sender, EventArgs e)
        {
            if (this.SaveValues())
            {
                this.m_ParentForm.ShowSaveMessage();
            }
        }

        /// <summary>
        /// Handles the Validated event of the NameEdit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void NameEdit_Validated(object sender, EventArgs e)
        {
            // Any validation of the name marks the tab as changed, even if the text is unchanged.
            this.ToggleChangedStatus(true, NameEdit.Text);
        }

        /// <summary>
        /// Toggles the change status of the configuration.
        /// </summary>
        /// <param name="isChanged">If set to <c>true</c> will mark active tab as changed.</param>
        protected override void ToggleChangedStatus(bool isChanged, string text)
        {
            this.IsChanged = isChanged;
            m_Tab.Text = (isChanged ? string.Format(Label.TabConfigureJobHasChanged, text, Utilities.CHANGEDMARKER)
                : string.Format(Label.TabConfigureJob, text));
        }

        private void btnLogs_Click(object sender, EventArgs e)
        {
            using (ManageLogsForm logsForm = new ManageLogsForm(this.m_ParentForm,this.configItem))
            {
                logsForm.ShowDialog();
            }
            
        }
    }
}
