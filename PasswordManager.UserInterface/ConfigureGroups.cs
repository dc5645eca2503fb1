/*
 * Edits one group: which configuration entries belong to it, plus its name and description.
 * Entries the group does not hold sit in a grid backed by m_AvailableItems, and its members sit in
 * a list box. PopulateData splits the container's entries between the two by checking the group's
 * existing links, and the add and remove buttons move one selected item across at a time. Nothing
 * reaches the group until SaveValues rebuilds its links from the list box, adds a new group to the
 * container and saves through the parent form. ToggleChangedStatus keeps IsChanged and the tab
 * caption in step with edits.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using PasswordManager.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace PasswordManager.UserInterface
{
  public partial class ConfigureGroups : XtraUserControl, ISettingControl
  {
    private MainForm m_ParentForm;
    private Group m_CurrentGroup;
    private XtraTabPage m_Tab;
    /// <summary>
    /// Backing list of the grid; an item is either here or in listBoxControl1, and the add and
    /// remove handlers move it between the two.
    /// </summary>
    private List<TDisplayItem> m_AvailableItems;
    /// <summary>
    /// Backing field of IsChanged, set only through ToggleChangedStatus in this class.
    /// </summary>
    private bool m_HasChanged;
    private IContainer components;
    private DXValidationProvider dxValidationProvider1;
    private MemoEdit memoEdit1;
    private SimpleButton simpleButton2;
    internal GridControl availableGrid;
    private GridView gridView1;
    private GridColumn gridColumn1;
    private GridColumn gridColumn2;
    private GridColumn gridColumn3;
    private SimpleButton removeObject;
    private SimpleButton addObject;
    private SimpleButton simpleButton4;
    private ListBoxControl listBoxControl1;
    private SimpleButton simpleButton1;
    private LabelControl labelControl1;
    private TextEdit nameField;
    private LabelControl labelControl2;

    public ConfigureGroups()
    {
      this.InitializeComponent();
    }

    public ConfigureGroups(MainForm parentForm, Group currentGroup, XtraTabPage tab)
      : this()
    {
      this.m_ParentForm = parentForm;
      this.m_CurrentGroup = currentGroup;
      this.m_Tab = tab;
      this.m_AvailableItems = new List<TDisplayItem>();
      this.PopulateData();
      this.SetupValues();
      // Called last so that the load above leaves the control unchanged and the tab caption shows
      // the plain name.
      this.ToggleChangedStatus(false);
    }

    /// <summary>
    /// Rebuilds both lists from the container, so anything added or removed since the last save is
    /// dropped. Entries of type Server or AccessAccount are never offered. A ConfigurationFile
    /// manager is never shown itself; each of its settings is offered as a separate
    /// ConfigurationFileSetting entry.
    /// </summary>
    private void PopulateData()
    {
      this.m_AvailableItems.Clear();
      this.listBoxControl1.Items.Clear();
      foreach (Manager manager in this.m_ParentForm.PasswordContainer.ConfigurationObjects)
      {
        if (manager.Type != ManagerType.Server && manager.Type != ManagerType.AccessAccount)
        {
          if (manager.Type == ManagerType.ConfigurationFile)
          {
            foreach (ConfigurationFileSetting configurationFileSetting in manager.Settings)
            {
              TDisplayItem displayItem = new TDisplayItem()
              {
                Name = configurationFileSetting.Name,
                Description = configurationFileSetting.Description,
                Type = ManagerType.ConfigurationFileSetting,
                ManagerItem = manager,
                SettingItem = configurationFileSetting
              };
              if (!this.m_CurrentGroup.Items.Exists(e => e.LinksToIdentifier == configurationFileSetting.Identifier))
                this.m_AvailableItems.Add(displayItem);
              else
                this.listBoxControl1.Items.Add(displayItem);
            }
          }
          else if (!this.m_CurrentGroup.Items.Exists(e => e.LinksToIdentifier == manager.Identifier))
            this.m_AvailableItems.Add(new TDisplayItem()
            {
              Name = manager.Name,
              Description = manager.Description,
              Type = manager.Type,
              ManagerItem = manager
            });
          else
            this.listBoxControl1.Items.Add(new TDisplayItem()
            {
              Name = manager.Name,
              Description = manager.Description,
              Type = manager.Type,
              ManagerItem = manager
            });
        }
      }
      // Rebinding each time keeps the grid pointed at the same list, which the click handlers then
      // edit in place.
      this.availableGrid.DataSource = this.m_AvailableItems;
    }

    private void addObject_Click(object sender, EventArgs e)
    {
      // Returns null when no row is selected, which makes the click do nothing.
      TDisplayItem selectedRow = this.gridView1.GetSelectedRow<TDisplayItem>();
      if (selectedRow == null)
        return;
      this.listBoxControl1.Items.Add(selectedRow);
      this.m_AvailableItems.Remove(selectedRow);
      // List<T> raises no change events, so the grid must be told to re-read its source after the
      // removal.
      this.availableGrid.RefreshDataSource();
      this.ToggleChangedStatus(true);
    }

    public bool IsChanged
    {
      get
      {
        return this.m_HasChanged;
      }
      set
      {
        this.m_HasChanged = value;
      }
    }

    public void SetupValues()
    {
      this.nameField.Text = this.m_CurrentGroup.Name;
      this.memoEdit1.Text = this.m_CurrentGroup.Description;
    }

    public bool SaveValues()
    {
      if (!this.dxValidationProvider1.Validate())
        return false;
      // The old links are cleared first, so the list box becomes the whole membership; an item
      // moved back to the grid simply isn't recreated.
      this.m_CurrentGroup.Items.Clear();
      foreach (TDisplayItem displayItem in this.listBoxControl1.Items)
      {
        GroupType groupType;
        // Setting entries link to the setting and record their manager as parent; other entries
        // link straight to the manager.
        if (displayItem.SettingItem != null)
        {
          groupType = this.m_CurrentGroup.CreateGroupType(ManagerType.ConfigurationFileSetting);
          groupType.LinksToIdentifier = displayItem.SettingItem.Identifier;
          groupType.ParentIdentifier = displayItem.ManagerItem.Identifier;
        }
        else
        {
          groupType = this.m_CurrentGroup.CreateGroupType(displayItem.ManagerItem.Type);
          groupType.LinksToIdentifier = displayItem.ManagerItem.Identifier;
        }
      }
      this.m_CurrentGroup.Name = this.nameField.Text;
      this.m_CurrentGroup.Description = this.memoEdit1.Text;
      // Clearing IsNew means the group is added to the container only on its first save; later
      // saves just update it.
      if (this.m_CurrentGroup.IsNew)
      {
        this.m_CurrentGroup.IsNew = false;
        this.m_ParentForm.PasswordContainer.Groups.Add(this.m_CurrentGroup);
      }
      // The group is renamed and relinked before Save, so the saved state includes all of this
      // call's changes.
      this.m_ParentForm.Save();
      this.ToggleChangedStatus(false);
      return true;
    }

    public bool Delete()
    {
      // A new group was never added to the container, so there is nothing to remove and deletion
      // counts as done.
      if (this.m_CurrentGroup.IsNew)
        return true;
      // Returns false when the group is not found in the container.
      return this.m_ParentForm.PasswordContainer.Groups.Remove(this.m_CurrentGroup);
    }

    private void simpleButton2_Click(object sender, EventArgs e)
    {
      if (!this.SaveValues())
        return;
      this.m_ParentForm.ShowSaveMessage();
    }

    private void removeObject_Click(object sender, EventArgs e)
    {
      TDisplayItem selectedItem = this.listBoxControl1.SelectedItem as TDisplayItem;
      if (selectedItem != null)
      {
        this.listBoxControl1.Items.Remove(selectedItem);
        this.m_AvailableItems.Add(selectedItem);
        this.availableGrid.RefreshDataSource();
      }
      this.ToggleChangedStatus(true);
    }

    private void activateJob_Click(object sender, EventArgs e)
    {
      // While the parent form has unsaved changes, a message is shown in place of RunJobNowForm.
      if (this.m_ParentForm.HasUnsavedChanges())
      {
        MessageBox.Show(this, Localization.ProcessMemoryInterop.DecryptString(18690), Localization.ProcessMemoryInterop.DecryptString(18814), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      else
      {
        using (RunJobNowForm runJobNowForm = new RunJobNowForm(this.m_ParentForm, this.m_CurrentGroup))
          runJobNowForm.ShowDialog(this.m_ParentForm);
      }
    }

    private void nameField_TextChanged(object sender, EventArgs e)
    {
      this.ToggleChangedStatus(true);
    }

    private void ToggleChangedStatus(bool hasChanged)
    {
      this.IsChanged = hasChanged;
      if (hasChanged)
        this.m_Tab.Text = this.nameField.Text + Localization.ProcessMemoryInterop.DecryptString(18840);
      else
        this.m_Tab.Text = this.nameField.Text;
    }

    private void simpleButton1_Click(object sender, EventArgs e)
    {
      // PopulateData discards list moves that were not saved, so a reload is refused while
      // IsChanged is true.
      if (this.IsChanged)
        MessageBox.Show(this, Localization.ProcessMemoryInterop.DecryptString(18846), Localization.ProcessMemoryInterop.DecryptString(18912), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      else
        this.PopulateData();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private partial class TDisplayItem
    {
      public string ManagerIdentifier
      {
        get
        {
          // PopulateData sets ManagerItem on every item it builds, including setting items.
          return this.ManagerItem.Identifier;
        }
      }

      public string SettingIdentifier
      {
        get
        {
          // Manager-only items have no setting, so they report an empty identifier rather than
          // null.
          if (this.SettingItem == null)
            return string.Empty;
          return this.SettingItem.Identifier;
        }
      }
    }
  }
}
