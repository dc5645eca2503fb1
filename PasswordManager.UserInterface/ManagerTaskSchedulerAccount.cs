 using System;
using System.Linq;
using System.Windows.Forms;
using PasswordManager.Interfaces;
using PasswordManager.UserInterface.Properties;

namespace PasswordManager.UserInterface
{
	public partial class ManagerTaskSchedulerAccount : SettingControlBase, ISettingControl
	{
		private readonly System.Collections.Generic.IEnumerable<Manager> scriptThatCanBeScheduled;
		private readonly bool isLoading;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.SimpleButton simpleButton1;
		private DevExpress.XtraEditors.ComboBoxEdit serverComboBox;
		private DevExpress.XtraEditors.TextEdit nameTextEdit;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.ComboBoxEdit accountComboBox;
		private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider;
		private DevExpress.XtraEditors.MemoEdit descriptionMemoEdit;
		private DevExpress.XtraEditors.SimpleButton simpleButton2;
		private DevExpress.XtraEditors.SimpleButton simpleButton3;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.TextEdit serviceNameTextEdit;
		private DevExpress.XtraEditors.SimpleButton simpleButton4;

		public ManagerTaskSchedulerAccount()
		{
			InitializeComponent();
		}

		/// <summary>      
		/// Prep task scheduler form for use.       
		/// </summary>      
		/// <param name="parentForm">The main form for the control</param>      
		/// <param name="currentObject">A reference back to the current account object being configured</param>      
		/// <param name="tab">A reference to the tab object being used by the parent form</param>      
		public ManagerTaskSchedulerAccount(MainForm parentForm, Manager currentObject, DevExpress.XtraTab.XtraTabPage tab)
			: this()
		{
			m_ParentForm = parentForm;
			m_CurrentObject = currentObject;
			m_Tab = tab;
			// isLoading is true only while SetupValues runs in the constructor, so change events
			// raised by filling the fields do not mark the tab as changed.
			isLoading = true;
			SetupValues();
			isLoading = false;
		}

		public void SetupValues()
		{
			PopulateServer();
			PopulateTaskSchedulerAccounts();

			nameTextEdit.Text = m_CurrentObject.Name;
			descriptionMemoEdit.Text = m_CurrentObject.Description;
			serviceNameTextEdit.Text = m_CurrentObject.ServiceName;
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
			if (!validationProvider.Validate())
			{
				return false;
			}

			if (serverComboBox.SelectedIndex == -1)
			{
				MessageBox.Show(this, Resources.VALIDATION_SELECT_SERVER, Resources.VALIDATION_REQUIRED_SAVE_FAIL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			if (accountComboBox.SelectedIndex == -1)
			{
				MessageBox.Show(this, Resources.VALIDATION_SELECT_MANAGING_ACCOUNT, Resources.VALIDATION_REQUIRED_SAVE_FAIL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			var serverAccount = (Manager)serverComboBox.SelectedItem;
			var accessAccount = (Manager)accountComboBox.SelectedItem;

			UpdateServerLink(serverAccount);
			UpdateAccessAccountLink(accessAccount);

			m_CurrentObject.Name = nameTextEdit.Text;
			m_CurrentObject.Description = descriptionMemoEdit.Text;
			m_CurrentObject.ServiceName = serviceNameTextEdit.Text;
			// The task's run-as account is kept in LinksToServiceSchedulerAccount, apart from the
			// generic access-account link set above.
			m_CurrentObject.LinksToServiceSchedulerAccount = ((Manager)accountComboBox.SelectedItem).Identifier;

			if (m_CurrentObject.IsNew)
			{
				m_CurrentObject.IsNew = false;
				m_ParentForm.PasswordContainer.ConfigurationObjects.Add(m_CurrentObject);
			}

			m_ParentForm.Save();
			ToggleChangedStatus(false, nameTextEdit.Text);

			return true;
		}

		private void SaveButtonClick(object sender, EventArgs e)
		{
			if (SaveValues())
			{
				m_ParentForm.ShowSaveMessage();
			}
		}

		/// <summary>
		/// Populates the task scheduler accounts.
		/// </summary>
		/// <remarks>
		/// This method filters the list of accounts down to only
		/// those account types that can run a scheduled task.
		/// </remarks>
		private void PopulateScheduler(object sender, EventArgs e)
		{
			// Skipped during loading because SetupValues already fills the account list and then
			// resets the changed marker itself.
			if (isLoading) return;

			PopulateTaskSchedulerAccounts();
			ToggleChangedStatus(true, nameTextEdit.Text);
		}

		private void ValueChanged(object sender, EventArgs e)
		{
			if (isLoading) return;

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
		/// <param name="sender">Standard parameter for event handler methods</param>
		/// <param name="e">Standard parameter for event handler methods</param>
		private void PopulateAccountsLink(object sender, EventArgs e)
		{
			PopulateTaskSchedulerAccounts();
		}

		private void PopulateTaskSchedulerAccounts()
		{
			// The account list depends on the server, so the server identifier comes from the live
			// selection when there is one, and otherwise from the stored link.
			var serverAccountId = m_CurrentObject.LinksTo;
			if (serverComboBox.Properties.Items.Count > 0)
			{
				if (serverComboBox.SelectedItem != null)
				{
					var selectedItem = (Manager)serverComboBox.SelectedItem;
					serverAccountId = selectedItem.Identifier;
				}
			}

			var accessAccountId = m_CurrentObject.LinksToServiceSchedulerAccount;
			if (accountComboBox.Properties.Items.Count > 0)
			{
				if (accountComboBox.SelectedItem != null)
				{
					var selectedItem = (Manager)accountComboBox.SelectedItem;
					accessAccountId = selectedItem.Identifier;
				}
			}

			// Clearing the selection as well as the items means an account that no longer
			// qualifies for the new server is not left selected.
			accountComboBox.Properties.Items.Clear();
			accountComboBox.SelectedItem = null;

			// Script entries from scriptThatCanBeScheduled are added in a second pass after the
			// regular accounts. The duplicate check in the overload keeps the same entry from
			// appearing twice.
			var availableAccounts = m_ParentForm.PasswordContainer.ConfigurationObjects.Where(manager => new[] { ManagerType.WindowsAccount, ManagerType.ActiveDirectory, ManagerType.CommonAccount }.Contains(manager.Type)).Distinct();
			PopulateTaskSchedulerAccounts(availableAccounts, serverAccountId, accessAccountId);
			if (scriptThatCanBeScheduled != null)
			{
				PopulateTaskSchedulerAccounts(scriptThatCanBeScheduled, serverAccountId, accessAccountId);
			}
		}

		private void PopulateTaskSchedulerAccounts(System.Collections.Generic.IEnumerable<Manager> availableAccounts, string serverAccountId, string accessAccountId)
		{
			foreach (var manager in availableAccounts)
			{
				if (string.IsNullOrEmpty(manager.Name)) continue;

				// Active Directory and common accounts are always offered. Other accounts are
				// offered only when they link to the chosen server.
				if (manager.Type == ManagerType.ActiveDirectory || manager.Type == ManagerType.CommonAccount || manager.LinksTo == serverAccountId)
				{
					// Skips entries already in the list, which can happen when both sources
					// contain the same object.
					if (accountComboBox.Properties.Items.IndexOf(manager) != -1) continue;

					var index = accountComboBox.Properties.Items.Add(manager);
					if (manager.Identifier == accessAccountId)
					{
						accountComboBox.SelectedIndex = index;
					}
				}
			}
		}

		private void PopulateServer()
		{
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
				if (string.IsNullOrEmpty(manager.Name)) continue;

				var index = serverComboBox.Properties.Items.Add(manager);
				if (manager.Identifier == currentValue)
				{
					serverComboBox.SelectedIndex = index;
				}
			}
		}

		private void BrowseButtonClick(object sender, EventArgs e)
		{
			// Browsing needs a chosen server. UpdateLinkTo also saves the server link on the
			// object right away, before any Save is done.
			if (!UpdateLinkTo()) return;

			using (var dialog = new BrowseRemoteScheduler((Manager)serverComboBox.SelectedItem, m_CurrentObject))
			{
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					// The chosen task name is written to the object straight away, as well as to
					// the text box.
					serviceNameTextEdit.Text = m_CurrentObject.ServiceName = dialog.SelectedItem.Name;
				}
			}
		}

		/// <summary>
		/// Checks that a server is chosen and links to it. When the server changes, the old link is
		/// deleted and the object's identifier is added to the new server's Dependencies, with
		/// duplicates skipped.
		/// </summary>
		private bool UpdateLinkTo()
		{
			if (serverComboBox.SelectedIndex == -1)
			{
				MessageBox.Show(this, Resources.VALIDATION_SELECT_SERVER, Resources.VALIDATION_REQUIRED_BROWSE_FAIL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			var selectedItem = (Manager)serverComboBox.SelectedItem;
			if (selectedItem.Identifier != m_CurrentObject.LinksTo)
			{
				m_ParentForm.PasswordContainer.DeleteLink(m_CurrentObject.LinksTo, m_CurrentObject.Identifier);
			}
			m_CurrentObject.LinksTo = selectedItem.Identifier;
			// For a WindowsAccount entry, Parent is taken from that account's own LinksTo.
			if (selectedItem.Type == ManagerType.WindowsAccount)
			{
				m_CurrentObject.Parent = selectedItem.LinksTo;
			}
			if (selectedItem.Dependencies.IndexOf(m_CurrentObject.Identifier) == -1)
			{
				selectedItem.Dependencies.Add(m_CurrentObject.Identifier);
			}

			return true;
		}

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
