/*
 * Edits the mail server settings held in the container's Preference object. The constructor that
 * takes the main form copies the five settings into text boxes. The Save button writes all five
 * back, asks the main form to save, and confirms. Every field, including the port, is copied as
 * plain text with no validation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

using DevExpress.XtraEditors;

namespace PasswordManager.UserInterface
{
    public partial class ManagePreferencesForm : XtraForm
    {
        /// <summary>
        /// Gives access to the container whose Preference is edited and to its Save method.
        /// </summary>
        private readonly MainForm _parentForm;

        private IContainer components;
        private SimpleButton _saveSimpleButton;
        private GroupBox _mailServerGroupBox;
        private TextEdit _mailServerPasswordTextEdit;
        private LabelControl _mailServerPasswordLabelControl;
        private TextEdit _mailServerUsernameTextEdit;
        private LabelControl _mailServerUsernameLabelControl;
        private TextEdit _mailServerPortTextEdit;
        private LabelControl _mailServerPortLabelControl;
        private TextEdit _mailServerTextEdit;
        private LabelControl _mailServerLabelControl;
        private GroupBox _recipientsGroupBox;
        private TextEdit _mailServerRecipientListTextEdit;
        private LabelControl _mailServerRecipientListLabelControl;

        /// <summary>
        /// Builds the controls only; saving needs the constructor that takes the main form, since
        /// _parentForm stays null here.
        /// </summary>
        public ManagePreferencesForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The constructor used when called from the main form
        /// </summary>
        /// <param name="parentForm">The main form object passed in to the constructor</param>
        public ManagePreferencesForm(MainForm parentForm)
            : this()
        {
            // The fields are filled from the stored preferences here, so the form opens showing
            // the current values.
            _parentForm = parentForm;

            _mailServerTextEdit.Text = _parentForm.PasswordContainer.Preference.MailServer;
            _mailServerUsernameTextEdit.Text = _parentForm.PasswordContainer.Preference.MailServerUserName;
            _mailServerPortTextEdit.Text = _parentForm.PasswordContainer.Preference.MailServerPort;
            _mailServerPasswordTextEdit.Text = _parentForm.PasswordContainer.Preference.MailServerPassword;
            _mailServerRecipientListTextEdit.Text = _parentForm.PasswordContainer.Preference.MailServerRecipientList;
        }

        private void _saveSimpleButton_Click(object sender, EventArgs e)
        {
            // Values go back into the Preference object before Save is called, so the saved data
            // includes the edits. Closing the form without pressing this button leaves the
            // preferences unchanged.
            _parentForm.PasswordContainer.Preference.MailServer = _mailServerTextEdit.Text;
            _parentForm.PasswordContainer.Preference.MailServerUserName = _mailServerUsernameTextEdit.Text;
            _parentForm.PasswordContainer.Preference.MailServerPort = _mailServerPortTextEdit.Text;
            _parentForm.PasswordContainer.Preference.MailServerPassword = _mailServerPasswordTextEdit.Text;
            _parentForm.PasswordContainer.Preference.MailServerRecipientList =
                _mailServerRecipientListTextEdit.Text;

            // Persistence is left to the main form; this form only updates the in-memory
            // preferences.
            _parentForm.Save();

            MessageBox.Show(
                this, 
                "The preferences have been saved.", 
                "Saved Preferences", 
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Releases the designer's components together with the form.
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
