using System;
using System.Linq;
using System.Windows.Forms;
using PasswordManager.Interfaces;
using PasswordManager.UserInterface.Properties;

namespace PasswordManager.UserInterface
{
	public partial class ManageWindowsAccount : SettingControlBase, ISettingControl
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.TextEdit accountNameTextEdit;
		private DevExpress.XtraEditors.TextEdit currentPasswordTextEdit;
		private DevExpress.XtraEditors.TextEdit newPasswordTextEdit;
		private DevExpress.XtraEditors.SimpleButton simpleButton1;
		private DevExpress.XtraEditors.ComboBoxEdit serverComboBox;
		private DevExpress.XtraEditors.SimpleButton simpleButton2;
		private DevExpress.XtraEditors.TextEdit nameTextEdit;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.ComboBoxEdit accessAccountComboBox;
		private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider;
		private DevExpress.XtraEditors.MemoEdit descriptionMemoEdit;
		private DevExpress.XtraEditors.SpinEdit passwordLengthSpinEdit;
		private DevExpress.XtraEditors.SimpleButton simpleButton3;
		private DevExpress.XtraEditors.SimpleButton simpleButton4;

		public ManageWindowsAccount()
		{
			InitializeComponent();
		}

		/// <summary>      
		/// Prep log-in form for use.       
		/// </summary>      
		/// <param name="parentForm">The main form for the control</param>      
		/// <param name="currentObject">A reference back to the current account object being configured</param>      
		/// <param name="tab">A reference to the tab object being used by the parent form</param>      
		public ManageWindowsAccount(MainForm parentForm, Manager currentObject, DevExpress.XtraTab.XtraTabPage tab)
			: this()
		{
			m_ParentForm = parentForm;
			m_CurrentObject = currentObject;
			m_Tab = tab;
			SetupValues();
		}

		/// <summary>
		/// Loads the editors from the current object and then clears the changed marker, so setting
		/// the fields does not leave the tab flagged as modified.
		/// </summary>
		public void SetupValues()
		{
			// Both lists are filled before the text fields so that each combo box can select the
			// item whose identifier matches the stored link.
			PopulateServer();
			PopulateAccessAccount();
			nameTextEdit.Text = m_CurrentObject.Name;
			descriptionMemoEdit.Text = m_CurrentObject.Description;
			accountNameTextEdit.Text = m_CurrentObject.AccountName;
			currentPasswordTextEdit.Text = m_CurrentObject.CurrentPassword;
			newPasswordTextEdit.Text = m_CurrentObject.NewPassword;
			// The length is shown as text; SaveValues and the generate button read it back with
			// Convert.ToInt32, so it has to stay parsable as an integer.
			passwordLengthSpinEdit.Text = Convert.ToString(m_CurrentObject.PasswordLength);
			ToggleChangedStatus(false, nameTextEdit.Text);
		}

		/// <summary>
		/// This method validates all the control fields. It also calls the parent's
		/// Save method to actually perform the data save of all passwords. Once the save
		/// is complete, the text of the current tab is reset back to normal by removing
		/// the asterisk that was added as an indicator that there were changes made.
		/// Then return a boolean indicating whether the save is successful or not.
		/// </summary>
		/// <returns>Boolean indicating if save is successful or not.</returns>
		public bool SaveValues()
		{
			var result = false;

			// Each check returns false before anything is written, so a failed save leaves the
			// object, its links and the changed marker as they were.
			if (!validationProvider.Validate())
			{
				return result;
			}

			if (serverComboBox.SelectedIndex == -1)
			{
				MessageBox.Show(this, Resources.VALIDATION_SELECT_SERVER, @"Save", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return result;
			}

			if (accessAccountComboBox.SelectedIndex == -1)
			{
				MessageBox.Show(this, Resources.VALIDATION_SELECT_ACTIVE_ACCOUNT, @"Save", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return result;
			}

			var serverAccount = (Manager)serverComboBox.SelectedItem;
			var accessAccount = (Manager)accessAccountComboBox.SelectedItem;

			// The links are updated before the fields are copied, and both run only after both
			// selections have passed the checks above.
			UpdateServerLink(serverAccount);
			UpdateAccessAccountLink(accessAccount);

			m_CurrentObject.Name = nameTextEdit.Text;
			m_CurrentObject.Description = descriptionMemoEdit.Text;
			m_CurrentObject.AccountName = accountNameTextEdit.Text;
			m_CurrentObject.CurrentPassword = currentPasswordTextEdit.Text;
			m_CurrentObject.NewPassword = newPasswordTextEdit.Text;
			m_CurrentObject.PasswordLength = Convert.ToInt32(passwordLengthSpinEdit.Text);

			// A new object is added to the container only once, on its first successful save;
			// clearing IsNew stops a later save from adding it again.
			if (m_CurrentObject.IsNew)
			{
				m_CurrentObject.IsNew = false;
				m_ParentForm.PasswordContainer.ConfigurationObjects.Add(m_CurrentObject);
			}

			// The whole container is saved, not just this object, and the changed marker is
			// cleared only after that call returns.
			m_ParentForm.Save();
			ToggleChangedStatus(false, nameTextEdit.Text);
			result = true;

			return result;
		}

		/// <summary>
		/// When the Save button is clicked, this method will just call the
		/// public SaveValues method which will perform the save and
		/// show a message to the user if the save was successful.
		/// </summary>
		/// <param name="sender">Standard parameter for event handler methods</param>
		/// <param name="e">Standard parameter for event handler methods</param>
		private void SaveButtonClick(object sender, EventArgs e)
		{
			if (SaveValues())
			{
				m_ParentForm.ShowSaveMessage();
			}
		}

		private void CopyButtonClick(object sender, EventArgs e)
		{
			// The copy gets a fresh identifier so that it does not share links or tree nodes with
			// the source. It is added straight to the container and the tree, without a save.
			var copiedManager = new Manager();
			m_CurrentObject.CopyObject(copiedManager);
			copiedManager.Identifier = Extensions.CreateIdentifier();

			m_ParentForm.PasswordContainer.ConfigurationObjects.Add(copiedManager);
			m_ParentForm.AddNodeToTreeView(copiedManager);
		}


		private void GeneratePasswordButtonClick(object sender, EventArgs e)
		{
			// Both the object and the editor get the generated value at once, so the object
			// already holds the new password before SaveValues runs.
			m_CurrentObject.NewPassword = RandomPassword.Generate(Convert.ToInt32(passwordLengthSpinEdit.Text));
			newPasswordTextEdit.Text = m_CurrentObject.NewPassword;
		}

		private void ValueChanged(object sender, EventArgs e)
		{
			ToggleChangedStatus(true, nameTextEdit.Text);
		}

		/// <summary>
		/// Populates the list of available server choices.
		/// </summary>
		/// <remarks>
		/// This method filters the list of accounts down to only
		/// those accounts that are of type Server.
		/// </remarks>
		private void PopulateServer(object sender, EventArgs e)
		{
			PopulateServer();
		}

		/// <summary>
		/// Populates the list of available account access account choices.
		/// </summary>
		/// <remarks>
		/// This method filters the list of accounts down to only
		/// those accounts that are of type AccessAccount.
		/// </remarks>
		private void PopulateAccessAccount(object sender, EventArgs e)
		{
			PopulateAccessAccount();
		}

		private void PopulateAccessAccount()
		{
			// A selection made in the combo box takes priority over the stored link, so refilling
			// the list keeps what the user picked rather than going back to the saved value.
			var currentValue = m_CurrentObject.LinksToAccessAccount;
			if (accessAccountComboBox.Properties.Items.Count > 0)
			{
				if (accessAccountComboBox.SelectedItem != null)
				{
					var selectedItem = (Manager)accessAccountComboBox.SelectedItem;
					currentValue = selectedItem.Identifier;
				}
			}
			accessAccountComboBox.Properties.Items.Clear();

			// Only entries with a name are listed. If nothing matches the identifier,
			// SelectedIndex stays at -1 after the clear, and SaveValues will then refuse to save.
			var availableAccounts = m_ParentForm.PasswordContainer.ConfigurationObjects.Where(manager => manager.Type == ManagerType.AccessAccount).Distinct();
			foreach (var manager in availableAccounts)
			{
				if (string.IsNullOrEmpty(manager.Name) == false)
				{
					var index = accessAccountComboBox.Properties.Items.Add(manager);
					if (manager.Identifier == currentValue) accessAccountComboBox.SelectedIndex = index;
				}
			}
		}

		/// <summary>       
		/// Clean up any resources being used.       
		/// </summary>       
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>       
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void PopulateServer()
		{
			// Same rule as for the access account: the current selection wins over the stored
			// LinksTo when the list is refilled.
			var currentValue = m_CurrentObject.LinksTo;
			if (serverComboBox.Properties.Items.Count > 0)
			{
				if (serverComboBox.SelectedItem != null)
				{
					var selectedItem = (Manager)serverComboBox.SelectedItem;
					currentValue = selectedItem.Identifier;
				}
			}
			serverComboBox.Properties.Items.Clear();

			var availableServers = m_ParentForm.PasswordContainer.ConfigurationObjects.Where(manager => manager.Type == ManagerType.Server).Distinct();
			foreach (var manager in availableServers)
			{
				if (string.IsNullOrEmpty(manager.Name) == false)
				{
					var index = serverComboBox.Properties.Items.Add(manager);
					if (manager.Identifier == currentValue) serverComboBox.SelectedIndex = index;
				}
			}
		}
	}
}
