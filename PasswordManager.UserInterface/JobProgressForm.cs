/*
 * Defines an empty progress dialog: a DevExpress form of 236 by 220 pixels captioned "Progress",
 * built by InitializeComponent in the constructor, which disposes its component container when
 * disposed with disposing set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PasswordManager.UserInterface
{
    public class JobProgressForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;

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
        /// Layout is suspended while size and font scaling are set, then resumed without forcing an
        /// immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(236, 220);
            Name = "JobProgressForm";
            Text = "Progress";
            ResumeLayout(false);
        }

        public JobProgressForm():base()
        {
            InitializeComponent();

        }
    }
}
