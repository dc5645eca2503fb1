/*
 * Edits a service-account entry: its name, description, service name and the Windows account or
 * Active Directory entry it links to. SetupValues fills the combo through SetEntitiesToLinkTo and
 * loads the text fields, then clears the changed state. SaveValues validates, applies the link
 * through UpdateLinkTo, copies the fields back and saves through the parent form. UpdateLinkTo
 * also runs before the browse dialog, so the dialog receives the object with its link already set.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTab;
using PasswordManager.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace PasswordManager.UserInterface
{
  public partial class ManageServiceAccount : SettingControlBase, ISettingControl
  {
    private IContainer components;
    private TextEdit serviceName;
    private LabelControl labelControl1;
    private TextEdit objectName;
    private LabelControl labelControl2;
    private ComboBoxEdit currentDesktopLinksTo;
    private SimpleButton simpleButton4;
    private LabelControl labelControl40;
    private LabelControl labelControl41;
    private DXValidationProvider dxValidationProvider1;
    private SimpleButton cancel;
    private MemoEdit memoEdit8;
    private SimpleButton simpleButton2;

    public ManageServiceAccount()
    {
      this.InitializeComponent();
    }

    public ManageServiceAccount(MainForm parentForm, Manager currentObject, XtraTabPage tab)
      : this()
    {
      this.m_ParentForm = parentForm;
      this.m_CurrentObject = currentObject;
      this.m_Tab = tab;
      this.SetupValues();
    }

    public void SetupValues()
    {
      // The combo is filled first, so the stored LinksTo can select its entry before the text
      // fields are loaded.
      this.SetEntitiesToLinkTo();
      this.objectName.Text = this.m_CurrentObject.Name;
      this.memoEdit8.Text = this.m_CurrentObject.Description;
      this.serviceName.Text = this.m_CurrentObject.ServiceName;
      this.ToggleChangedStatus(false, this.objectName.Text);
    }

    public bool SaveValues()
    {
      bool isSuccess = false;
      if (!this.dxValidationProvider1.Validate())
        return isSuccess;
      // A missing link target stops the save before any field of the object is changed.
      if (!this.UpdateLinkTo())
        return isSuccess;
      this.m_CurrentObject.Name = this.objectName.Text;
      this.m_CurrentObject.Description = this.memoEdit8.Text;
      this.m_CurrentObject.ServiceName = this.serviceName.Text;
      // As with groups, IsNew is cleared so the entry is added to ConfigurationObjects only once.
      if (this.m_CurrentObject.IsNew)
      {
        this.m_CurrentObject.IsNew = false;
        this.m_ParentForm.PasswordContainer.ConfigurationObjects.Add(this.m_CurrentObject);
      }
      this.m_ParentForm.Save();
      this.ToggleChangedStatus(false, this.objectName.Text);
      isSuccess = true;
      return isSuccess;
    }

    private void simpleButton2_Click(object sender, EventArgs e)
    {
      if (!this.SaveValues())
        return;
      this.m_ParentForm.ShowSaveMessage();
    }

    private void objectName_TextChanged(object sender, EventArgs e)
    {
      this.ToggleChangedStatus(true, this.objectName.Text);
    }

    private bool UpdateLinkTo()
    {
      // An index of -1 means no target is chosen; the user gets a message and nothing is changed.
      if (this.currentDesktopLinksTo.SelectedIndex == -1)
      {
        MessageBox.Show(this, Localization.ProcessMemoryInterop.DecryptString(18930), Localization.ProcessMemoryInterop.DecryptString(19000), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return false;
      }
      Manager selectedItem = (Manager) this.currentDesktopLinksTo.SelectedItem;
      // When the target changes, the link from the old target to this object is removed first.
      // Example: LinksTo is A and B is selected, so DeleteLink(A, own id) runs, LinksTo becomes B
      // and B's Dependencies gains this object's id.
      if (selectedItem.Identifier != this.m_CurrentObject.LinksTo)
        this.m_ParentForm.PasswordContainer.DeleteLink(this.m_CurrentObject.LinksTo, this.m_CurrentObject.Identifier);
      this.m_CurrentObject.LinksTo = selectedItem.Identifier;
      // For a WindowsAccount target, the parent is taken from that entry's own link rather
      // than from the entry itself.
      if (selectedItem.Type == ManagerType.WindowsAccount)
        this.m_CurrentObject.Parent = selectedItem.LinksTo;
      // The check keeps repeated saves or browses from adding this object's id to the target's
      // Dependencies twice.
      if (selectedItem.Dependencies.IndexOf(this.m_CurrentObject.Identifier) == -1)
        selectedItem.Dependencies.Add(this.m_CurrentObject.Identifier);
      return true;
    }

    private void browseServiceAccounts_Click(object sender, EventArgs e)
    {
      if (!this.UpdateLinkTo())
        return;
      // The dialog gets m_CurrentObject after UpdateLinkTo has set its LinksTo from the combo.
      using (BrowseRemoteService browseRemoteService = new BrowseRemoteService(this.m_ParentForm, this.m_CurrentObject))
      {
        if (browseRemoteService.ShowDialog() != DialogResult.OK)
          return;
        // On OK the chosen name goes both into the text field and straight into the object's
        // ServiceName.
        this.serviceName.Text = this.m_CurrentObject.ServiceName = browseRemoteService.SelectedItem.Name;
      }
    }

    private void currentDesktopLinksTo_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Rebuilds the list while keeping the chosen entry selected.
      this.SetEntitiesToLinkTo();
    }

    private void SetEntitiesToLinkTo()
    {
      // Only WindowsAccount and ActiveDirectory entries can be link targets.
      IEnumerable<Manager> managers = this.m_ParentForm.PasswordContainer.ConfigurationObjects.Where(e =>
      {
        ManagerType[] managerTypeArray = new ManagerType[2]
        {
          ManagerType.WindowsAccount,
          ManagerType.ActiveDirectory
        };
        return managerTypeArray.Contains(e.Type);
      }).Distinct();
      // The stored link is the default; a current combo selection takes precedence, so a rebuild
      // does not undo an unsaved choice.
      string identifier = this.m_CurrentObject.LinksTo;
      if (this.currentDesktopLinksTo.Properties.Items.Count > 0 && this.currentDesktopLinksTo.SelectedItem != null)
      {
        Manager selectedItem = (Manager) this.currentDesktopLinksTo.SelectedItem;
        identifier = selectedItem.Identifier;
      }
      this.currentDesktopLinksTo.Properties.Items.Clear();
      foreach (Manager manager in managers)
      {
        // Entries with no name are left out and so cannot be picked or preselected.
        if (!string.IsNullOrEmpty(manager.Name))
        {
          int index = this.currentDesktopLinksTo.Properties.Items.Add(manager);
          // The entry whose identifier matches is selected as it is added; if none matches, this
          // loop selects nothing.
          if (manager.Identifier == identifier)
            this.currentDesktopLinksTo.SelectedIndex = index;
        }
      }
    }

    protected override void Dispose(bool disposing)
    {
      // components holds the designer-created parts; it is disposed only on an explicit dispose,
      // not from the finalizer path.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }
  }
}
