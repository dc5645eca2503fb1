namespace PasswordManager.UserInterface
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Form to guide users through the process of cloning server objects.
    /// </summary>
    public partial class ServerCloningWizard : XtraForm
    {
        /// <summary>
        /// Event handler for the CancelClick event.
        /// </summary>
        /// <param name="sender">
        /// The object sending the event.
        /// </param>
        /// <param name="e">
        /// Additional event information.
        /// </param>
        private void CancelClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Event handler for the FinishClick event.
        /// </summary>
        /// <param name="sender">
        /// The object sending the event.
        /// </param>
        /// <param name="e">
        /// Additional event information.
        /// </param>
        private void FinishClick(object sender, CancelEventArgs e)
        {
        }
    }
}
