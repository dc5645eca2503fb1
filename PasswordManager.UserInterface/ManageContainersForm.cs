/*
 * Shows the application configuration's containers in a grid and lets the user open, create, edit
 * or delete one. Opening, by the Browse button or a double-click on a row, sets the main form's
 * CurrentContainer and closes the dialog with OK. Create and edit run NewContainerForm modally and
 * then refresh the grid, which is bound directly to the configuration's container list. Delete
 * removes the container's file, its jobs and its configuration entry, saving both the job and
 * configuration stores.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PasswordManager.Interfaces;
using PasswordManager.JobManager.Communicator;
using DevExpress.XtraEditors.DXErrorProvider;
using Container = PasswordManager.Interfaces.Container;

namespace PasswordManager.UserInterface
{
    public partial class ManageContainersForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Member variable to hold a reference to the parent form.
        /// </summary>
        private MainForm parentForm;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SimpleButton btnBrowse;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.BindingSource containerBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colLocation;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public ManageContainersForm()
        {
            InitializeComponent();
        }

        public ManageContainersForm(MainForm parentForm):this()
        {
            this.parentForm = parentForm;
            // Binds to the live Containers list itself, so changes made through NewContainerForm
            // or Delete show up once RefreshDataSource is called.
            this.containerBindingSource.DataSource = parentForm.ApplicationConfiguration.Containers;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            var configlocation = gridView1.GetSelectedRow<Container>();
            if (configlocation == null)
                return;

            parentForm.CurrentContainer = configlocation;
            // Setting DialogResult on a modally shown form closes it, and the caller sees OK.
            this.DialogResult = DialogResult.OK;
        }

        private void gridView1_MouseDoubleClick(object sender, EventArgs e)
        {
            DevExpress.Utils.DXMouseEventArgs ea = (DevExpress.Utils.DXMouseEventArgs)e;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = this.gridView1.CalcHitInfo(new System.Drawing.Point(ea.X, ea.Y));
            // A negative row handle means the click landed outside a data row, such as a header or
            // empty area, so nothing is opened.
            if (info.RowHandle < 0) { return; }

            Container row = (Container)gridView1.GetRow(info.RowHandle);
            parentForm.CurrentContainer = row;
            this.DialogResult = DialogResult.OK;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            using (var frm = new NewContainerForm(parentForm))
            {
                frm.ShowDialog(this);
            }

            this.gridControl1.RefreshDataSource();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            var configlocation = gridView1.GetSelectedRow<Container>();
            if (configlocation == null)
                return;

            if (MessageBox.Show(this, "Are you sure want to delete this container?"
                , "Delete container", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // Steps run in order: file, then matching jobs and job store, then the
                    // configuration entry and its store; an exception stops the remaining steps
                    // while earlier ones stay in effect.
                    if (File.Exists(configlocation.Location))
                    {
                        File.Delete(configlocation.Location);
                    }

                    parentForm.APMSJob.Jobs.RemoveAll(job => job.ContainerIdentifier == configlocation.Identifier);
                    parentForm.APMSJob.Save();

                    parentForm.ApplicationConfiguration.Containers.Remove(configlocation);
                    parentForm.ApplicationConfiguration.Save();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Failed to save container with error" + ex.Message
                        , "Save container", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Runs whether the user confirmed, declined or the delete failed, keeping the grid in
            // step with the list.
            this.gridControl1.RefreshDataSource();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            var configlocation = gridView1.GetSelectedRow<Container>();
            if (configlocation == null)
                return;

            // Edits the selected container in place; the grid refresh after the dialog closes runs
            // regardless of how it was closed.
            using (NewContainerForm frm = new NewContainerForm(parentForm,configlocation,false))
            {
                frm.ShowDialog(this);
            }
            this.gridControl1.RefreshDataSource();
        }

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
    }
}
