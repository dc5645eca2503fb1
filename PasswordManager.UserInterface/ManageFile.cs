/*
 * Edits a configuration file held on a remote server and links regions of it to stored settings.
 * The control copies a Manager's name, path and description into its fields, fills a server list
 * from the container's server entries, and fetches the file's text through an agent client into an
 * XML editor. The caret handler records the caret position in three fields. Capture and remove use
 * the recorded offset to find and select the enclosing element, then insert or delete markers and
 * add or drop the matching ConfigurationFileSetting. Saving writes the editor text back through
 * the agent, copies the fields into the Manager, adds it to the container when new and persists
 * the parent form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;
using PasswordManager.Interfaces;

namespace PasswordManager.UserInterface
{
    public partial class ManageFile : SettingControlBase, ISettingControl
    {
        // Fields
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SplitContainerControl mainSplitContainer;
        internal XmlEditorControl XmlEditor;
        private System.Windows.Forms.ContextMenuStrip editorContextMenu;
        private System.Windows.Forms.ToolStripMenuItem captureSettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeSettingMenuItem;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider;
        private System.Windows.Forms.ToolStripMenuItem optionsMenuItem;
        private DevExpress.XtraEditors.SplitContainerControl editorSplitContainer;
        private DevExpress.XtraEditors.SplitContainerControl settingsSplitContainer;
        internal DevExpress.XtraGrid.GridControl SettingsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView settingsView;
        private DevExpress.XtraGrid.Columns.GridColumn nameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn descriptionColumn;
        private DevExpress.XtraGrid.Columns.GridColumn flagColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit flagCheckEdit;
        private DevExpress.XtraEditors.XtraScrollableControl detailsPanel;
        private DevExpress.XtraEditors.MemoEdit infoMemoEdit;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.MemoEdit descriptionMemoEdit;
        private DevExpress.XtraEditors.SimpleButton browseButton;
        private DevExpress.XtraEditors.SimpleButton loadButton;
        private DevExpress.XtraEditors.LabelControl nameLabel;
        private DevExpress.XtraEditors.TextEdit nameTextEdit;
        private DevExpress.XtraEditors.LabelControl serverLabel;
        private DevExpress.XtraEditors.ComboBoxEdit serverComboBox;
        private DevExpress.XtraEditors.SimpleButton refreshServersButton;
        private DevExpress.XtraEditors.TextEdit pathTextEdit;
        private DevExpress.XtraEditors.LabelControl pathLabel;
        private DevExpress.XtraEditors.LabelControl descriptionLabel;
        private DevExpress.XtraEditors.XtraScrollableControl buttonPanel;
        private DevExpress.XtraEditors.SimpleButton captureSettingButton;
        private DevExpress.XtraEditors.SimpleButton removeSettingButton;
        /// <summary>
        /// caretLine and caretColumn are 1-based, as passed to CaretChangeEvent. caretOffset is the
        /// 0-based character offset that the element search starts from. All three stay at zero
        /// until the caret handler first runs, and SetupValues attaches that handler last.
        /// </summary>
        private int caretLine;
        private int caretColumn;
        private int caretOffset;

        /// <summary>
        /// Raised from OnCaretPositionChanged with the 1-based line and column after each caret
        /// move. Nothing is raised when no handler is attached.
        /// </summary>
        public event CaretChangeEventHandler CaretChangeEvent;

        /// <summary>
        /// Builds only the designer controls and leaves the parent form, Manager and tab unset, so
        /// methods that read those need the other constructor.
        /// </summary>
        public ManageFile()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The parent form and Manager are stored before SetupValues runs, because it reads both at
        /// once to fill the fields and load the file.
        /// </summary>
        public ManageFile(MainForm parentForm, Manager currentObject, DevExpress.XtraTab.XtraTabPage tab) : this()
        {
            this.m_ParentForm = parentForm;
            this.m_CurrentObject = currentObject;
            this.m_Tab = tab;
            this.SetupValues();
        }

        /// <summary>
        /// Disposes the designer components container when managed resources are being released,
        /// then lets the base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The characters that open a tag, taken from DecryptString into a fresh array on every
        /// read. The backward scan in SelectElementAtOffset reads this once for each character it
        /// examines.
        /// </summary>
        private static char[] TagStartChars
        {
            get { return Localization.ProcessMemoryInterop.DecryptString(49372).ToCharArray(); }
        }

        /// <summary>
        /// The characters that end a tag name while SelectElementAtOffset reads the name forward. A
        /// new array is also built on each read.
        /// </summary>
        private static char[] TagEndChars
        {
            get { return Localization.ProcessMemoryInterop.DecryptString(49378).ToCharArray(); }
        }

        private void OnCaretPositionChanged(object sender, EventArgs e)
        {
            this.caretLine = this.XmlEditor.ActiveTextAreaControl.Caret.Line + 1;
            this.caretColumn = this.XmlEditor.ActiveTextAreaControl.Caret.Column + 1;
            this.caretOffset = this.XmlEditor.ActiveTextAreaControl.Caret.Offset;
            if (this.CaretChangeEvent != null)
            {
                this.CaretChangeEvent(this.caretLine, this.caretColumn);
            }
        }

        /// <summary>
        /// Walks backward from offset, one character at a time, to the nearest tag-start character.
        /// It then reads the tag name forward, finds the first matching end text after the name,
        /// selects the whole element and appends its text to element. Returns 1 on success. Returns
        /// -1 when the offset is out of range, the tag is a closing or comment tag, no end is
        /// found, or any exception occurs.
        /// </summary>
        private int SelectElementAtOffset(int offset, StringBuilder element)
        {
            try
            {
                IDocument document = this.XmlEditor.Document;
                while (true)
                {
                    // An offset at or past the end is rejected at once, and the scan stops once it
                    // walks off the start of the document.
                    if (offset < 0 || offset >= document.TextLength)
                    {
                        return -1;
                    }
                    char current = document.GetCharAt(offset);
                    if (TagStartChars.Contains(current))
                    {
                        StringBuilder tagName = new StringBuilder();
                        int index = offset + 1;
                        current = document.GetCharAt(index);
                        // A slash right after the tag-start character means the scan landed on a
                        // closing tag, so no element is selected.
                        if (current == '/')
                        {
                            return -1;
                        }
                        // Collects the name up to the first tag-end character. Reaching the end of
                        // the text before one appears returns -1.
                        while (!TagEndChars.Contains(current))
                        {
                            tagName.Append(current);
                            index++;
                            if (index >= document.TextLength)
                            {
                                return -1;
                            }
                            current = document.GetCharAt(index);
                        }
                        // Rebuilds the opening text from a DecryptString prefix plus the name. It
                        // is used for the marker and comment tests and is later put in front of
                        // the copied element text.
                        string startTag = Localization.ProcessMemoryInterop.DecryptString(49386) + tagName;
                        // A start marker is skipped by jumping forward past its length. The
                        // continue bypasses the decrement, so scanning resumes at the new offset,
                        // which must start the element; anything else would lead the scan back to
                        // the same marker.
                        if (PasswordStore.IsStartMarker(startTag + Localization.ProcessMemoryInterop.DecryptString(49392)))
                        {
                            offset += PasswordStore.StartMarkerLength;
                            if (offset >= document.TextLength || !TagStartChars.Contains(document.GetCharAt(offset)))
                            {
                                return -1;
                            }
                            continue;
                        }
                        // Comment tags are never treated as elements.
                        if (PasswordStore.IsComment(startTag + Localization.ProcessMemoryInterop.DecryptString(49398)))
                        {
                            return -1;
                        }
                        // The end is the first occurrence of the closing text at or after the end
                        // of the name, with no nesting check. If none is found, a second
                        // DecryptString end text is tried before giving up.
                        string endTag = Localization.ProcessMemoryInterop.DecryptString(49404) + tagName + Localization.ProcessMemoryInterop.DecryptString(49412);
                        int endIndex = document.TextContent.IndexOf(endTag, index);
                        if (endIndex == -1)
                        {
                            endTag = Localization.ProcessMemoryInterop.DecryptString(49418);
                            endIndex = document.TextContent.IndexOf(endTag, index);
                        }
                        if (endIndex == -1)
                        {
                            return -1;
                        }
                        // Appends the rebuilt opening text, then everything from the tag-end
                        // character through the end text. Example: index 14 and an end tag at 40
                        // of length 6 copy 40 - 14 + 6 = 32 characters, offsets 14 to 45.
                        element.Append(startTag + document.TextContent.Substring(index, endIndex - index + endTag.Length));
                        // The selection runs from the tag-start character to just past the end
                        // text. The capture handler reads SelectedText afterwards and relies on
                        // this selection.
                        System.Drawing.Point start = document.OffsetToPosition(offset);
                        System.Drawing.Point end = document.OffsetToPosition(endIndex + endTag.Length);
                        this.XmlEditor.ActiveTextAreaControl.SelectionManager.SetSelection(start, end);
                        return 1;
                    }
                    offset--;
                }
            }
            catch (Exception)
            {
                // Any exception during the scan or selection is reported as -1, the same as a
                // plain no-match.
                return -1;
            }
        }

        private bool IsFoldAtOrBelowCaret(FoldMarker foldMarker)
        {
            // StartLine is 0-based and caretLine is 1-based, so StartLine + 1 == caretLine means
            // the fold starts on the caret's line. With the caret on line 5, folds at StartLine 4
            // or above match. StartLine 5, which is line 6, matches through the second test.
            if (foldMarker.StartLine + 1 == this.caretLine)
            {
                return true;
            }
            return foldMarker.StartLine >= this.caretLine;
        }

        /// <summary>
        /// Moves endIndex forward over end tags to find the one that pairs with an opening tag.
        /// Each pass counts the openings of tagName between startIndex and the current end tag and
        /// steps past one end tag for each. It then checks for another opening inside that span,
        /// and if there is one, fetches the next end tag. Returns the last end index reached, or -1
        /// when no further end tag exists.
        /// </summary>
        public int FindCorrectTag(IDocument document, string tagName, string endTagName, int startIndex, int endIndex)
        {
            bool searchingStart = true;
            while (true)
            {
                // The span runs from startIndex to the end of the current end tag. Each opening
                // counted in it uses up one further end tag below.
                int nested = NumberOfOccurrences(document.TextContent.Substring(startIndex, endIndex - startIndex + endTagName.Length), Localization.ProcessMemoryInterop.DecryptString(49426) + tagName);
                while (nested > 0)
                {
                    // Each counted opening moves endIndex to the next end tag at or after
                    // startIndex, and startIndex to just past it.
                    endIndex = document.TextContent.IndexOf(endTagName, startIndex);
                    startIndex = endIndex + endTagName.Length;
                    nested--;
                }
                int found = -1;
                if (searchingStart)
                {
                    found = document.TextContent.IndexOf(Localization.ProcessMemoryInterop.DecryptString(49432) + tagName, startIndex, endIndex - startIndex + endTagName.Length);
                }
                else
                {
                    endIndex = document.TextContent.IndexOf(endTagName, startIndex);
                }
                if (endIndex == -1)
                {
                    break;
                }
                if (!searchingStart)
                {
                    searchingStart = true;
                }
                else
                {
                    // With no further opening inside the span, the current end tag is the result.
                    if (found == -1)
                    {
                        break;
                    }
                    // On the next pass the span from startIndex back to the old end is empty, so
                    // nothing is counted and only the next end tag is fetched. The pass after that
                    // counts again over the new span.
                    startIndex = endIndex + endTagName.Length;
                    searchingStart = false;
                }
            }
            return endIndex;
        }

        /// <summary>
        /// Counts non-overlapping literal matches, so "aa" in "aaa" counts 1. Regex.Escape keeps
        /// special characters literal, so "." in "a.b.c" counts 2, not 5. Null text or a null
        /// pattern gives 0.
        /// </summary>
        public static int NumberOfOccurrences(string text, string stringToFind)
        {
            if (text == null || stringToFind == null)
            {
                return 0;
            }
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(System.Text.RegularExpressions.Regex.Escape(stringToFind));
            return regex.Matches(text).Count;
        }

        /// <summary>
        /// Servers load first because LoadFileContent needs a selected server, and a Manager marked
        /// IsNew skips the file load. The changed flag is cleared after every field is filled. Each
        /// call attaches the caret handler once more.
        /// </summary>
        public void SetupValues()
        {
            this.LoadServers();
            this.nameTextEdit.Text = this.m_CurrentObject.Name;
            this.pathTextEdit.Text = this.m_CurrentObject.Path;
            this.descriptionMemoEdit.Text = this.m_CurrentObject.Description;
            this.RefreshSettingsGrid();
            if (!this.m_CurrentObject.IsNew)
            {
                this.LoadFileContent();
            }
            this.ToggleChangedStatus(false, this.nameTextEdit.Text);
            this.XmlEditor.ActiveTextAreaControl.Caret.PositionChanged += new EventHandler(this.OnCaretPositionChanged);
        }

        /// <summary>
        /// Returns false, with nothing changed, when the validation rules fail or no server is
        /// selected.
        /// </summary>
        public bool SaveValues()
        {
            if (!this.validationProvider.Validate())
            {
                return false;
            }
            if (!this.ValidateServerLink())
            {
                return false;
            }
            // The editor text is written to the remote path only when it is non-empty, and only
            // then is the Manager's own SettingsSaved set. Every setting is flagged as saved
            // either way.
            if (!string.IsNullOrEmpty(this.XmlEditor.Text))
            {
                // A new agent client is built for each save, from the container and this Manager.
                PasswordManager.JobManager.Communicator.AgentContractClient client = PasswordManager.JobManager.JobProcessor.CreateServiceForLinkedServer(this.m_ParentForm.PasswordContainer, this.m_CurrentObject);
                ExplorerItem item = new ExplorerItem();
                item.Name = this.pathTextEdit.Text;
                item.Type = Localization.ProcessMemoryInterop.DecryptString(49438);
                client.SaveExplorerItemContent(item, this.XmlEditor.Text);
                this.m_CurrentObject.SettingsSaved = true;
            }
            foreach (ConfigurationFileSetting setting in this.m_CurrentObject.Settings)
            {
                setting.SettingsSaved = true;
            }
            // Fields are copied into the Manager only after the remote write, so a write that
            // throws leaves the name, path and description as they were.
            this.m_CurrentObject.Name = this.nameTextEdit.Text;
            this.m_CurrentObject.Path = this.pathTextEdit.Text;
            this.m_CurrentObject.Description = this.descriptionMemoEdit.Text;
            // IsNew is cleared before the add, so a later save skips the add and the Manager goes
            // into ConfigurationObjects once.
            if (this.m_CurrentObject.IsNew)
            {
                this.m_CurrentObject.IsNew = false;
                this.m_ParentForm.PasswordContainer.ConfigurationObjects.Add(this.m_CurrentObject);
            }
            this.m_ParentForm.Save();
            this.ToggleChangedStatus(false, this.nameTextEdit.Text);
            return true;
        }

        /// <summary>
        /// Rebuilds the grid source as a new list of rows, each holding a reference to its setting
        /// so the double-click handler can reach it. The list is a snapshot, so this must run again
        /// after Settings changes.
        /// </summary>
        private void RefreshSettingsGrid()
        {
            this.SettingsGrid.DataSource = this.m_CurrentObject.Settings
                .Select(setting => new DisplayManager { Name = setting.Name, Description = setting.Description, Setting = setting })
                .ToList();
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            // The save message appears only when SaveValues reports success.
            if (this.SaveValues())
            {
                this.m_ParentForm.ShowSaveMessage();
            }
        }

        /// <summary>
        /// Browse, load and save call this first, so no remote call runs without a selected server.
        /// When one is selected, it is passed to UpdateServerLink before true is returned.
        /// </summary>
        private bool ValidateServerLink()
        {
            if (this.serverComboBox.SelectedIndex == -1)
            {
                MessageBox.Show(this, Localization.ProcessMemoryInterop.DecryptString(49450), Localization.ProcessMemoryInterop.DecryptString(49550), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            Manager server = (Manager)this.serverComboBox.SelectedItem;
            this.UpdateServerLink(server);
            return true;
        }

        private void OnOptionsMenuItemClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selects the element around the caret and opens the capture dialog for its text. A
        /// selection that already contains the marker prefix is refused. If IsMarkerPresent returns
        /// an index that matches a setting, that setting is reused. Otherwise a new one is built,
        /// linked to this Manager and given a fresh identifier.
        /// </summary>
        private void OnCaptureSettingClick(object sender, EventArgs e)
        {
            StringBuilder element = new StringBuilder();
            if (this.SelectElementAtOffset(this.caretOffset, element) == -1 || element.Length <= 0)
            {
                return;
            }
            string selectedText = this.XmlEditor.SelectedText;
            if (selectedText.IndexOf(PasswordStore.MarkerPrefix) != -1)
            {
                MessageBox.Show(this, Localization.ProcessMemoryInterop.DecryptString(49586), Localization.ProcessMemoryInterop.DecryptString(49770), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (string.IsNullOrEmpty(selectedText))
            {
                return;
            }
            int markerIndex = this.XmlEditor.IsMarkerPresent();
            ConfigurationFileSetting setting = Extensions.FindSettingByIndex(this.m_CurrentObject, markerIndex);
            bool isNew = false;
            if (setting == null)
            {
                setting = new ConfigurationFileSetting();
                setting.LinksTo = this.m_CurrentObject.Identifier;
                setting.Identifier = Extensions.CreateIdentifier();
                isNew = true;
            }
            using (CaptureConfigSetting form = new CaptureConfigSetting(selectedText, this.m_ParentForm, this.m_CurrentObject, setting, isNew))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    this.RefreshSettingsGrid();
                    if (isNew)
                    {
                        // The post-increment hands out the Manager's current counter and then
                        // advances it. With MarkerIndex 3 the setting gets 3 and the next new one
                        // gets 4. Markers are inserted only for new settings, after the dialog is
                        // accepted.
                        setting.MarkerIndex = this.m_CurrentObject.MarkerIndex++;
                        this.XmlEditor.InsertTextAtCursor(setting.MarkerIndex);
                        this.ToggleChangedStatus(true, this.nameTextEdit.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Needs a selected server. An accepted remote browse sets both the path box and the
        /// Manager's Path.
        /// </summary>
        private void OnBrowseClick(object sender, EventArgs e)
        {
            if (!this.ValidateServerLink())
            {
                return;
            }
            using (BrowseRemoteFolderForm form = new BrowseRemoteFolderForm(this.m_ParentForm, this.m_CurrentObject))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.pathTextEdit.Text = this.m_CurrentObject.Path = form.SelectedItem.Name;
                }
            }
        }

        private void OnLoadClick(object sender, EventArgs e)
        {
            this.LoadFileContent();
        }

        /// <summary>
        /// Replaces the editor text with the remote file's content. Nothing is fetched without a
        /// selected server and a non-empty path, and each call builds its own agent client.
        /// </summary>
        private void LoadFileContent()
        {
            if (!this.ValidateServerLink())
            {
                return;
            }
            if (string.IsNullOrEmpty(this.pathTextEdit.Text))
            {
                MessageBox.Show(this, Localization.ProcessMemoryInterop.DecryptString(49806), Localization.ProcessMemoryInterop.DecryptString(49856), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            PasswordManager.JobManager.Communicator.AgentContractClient client = PasswordManager.JobManager.JobProcessor.CreateServiceForLinkedServer(this.m_ParentForm.PasswordContainer, this.m_CurrentObject);
            ExplorerItem item = new ExplorerItem();
            item.Name = this.pathTextEdit.Text;
            item.Type = Localization.ProcessMemoryInterop.DecryptString(49870);
            this.XmlEditor.Text = client.GetExplorerItemContent(item);
        }

        /// <summary>
        /// Selects the element at the caret, deletes its marker and removes the setting whose index
        /// DeleteMarker returns. The grid and the changed state are updated only when such a
        /// setting exists.
        /// </summary>
        private void OnRemoveSettingClick(object sender, EventArgs e)
        {
            StringBuilder element = new StringBuilder();
            if (this.SelectElementAtOffset(this.caretOffset, element) != -1 && element.Length > 0)
            {
                int markerIndex = this.XmlEditor.DeleteMarker();
                ConfigurationFileSetting setting = Extensions.FindSettingByIndex(this.m_CurrentObject, markerIndex);
                if (setting != null)
                {
                    this.m_CurrentObject.Settings.Remove(setting);
                    this.ToggleChangedStatus(true, this.nameTextEdit.Text);
                    this.RefreshSettingsGrid();
                }
            }
        }

        /// <summary>
        /// Any content change marks the tab as changed under the current name.
        /// </summary>
        private void OnContentChanged(object sender, EventArgs e)
        {
            this.ToggleChangedStatus(true, this.nameTextEdit.Text);
        }

        private void OnRefreshServersClick(object sender, EventArgs e)
        {
            this.LoadServers();
        }

        /// <summary>
        /// Keeps the current selection across a refresh by its Identifier, or uses the Manager's
        /// LinksTo when nothing is selected yet. Only container entries of type Server with a
        /// non-empty name are listed, and Distinct drops repeats. The entry whose Identifier
        /// matches is selected.
        /// </summary>
        private void LoadServers()
        {
            string selectedIdentifier = this.m_CurrentObject.LinksTo;
            if (this.serverComboBox.Properties.Items.Count > 0 && this.serverComboBox.SelectedItem != null)
            {
                Manager selected = (Manager)this.serverComboBox.SelectedItem;
                selectedIdentifier = selected.Identifier;
            }
            this.serverComboBox.Properties.Items.Clear();
            IEnumerable<Manager> servers = this.m_ParentForm.PasswordContainer.ConfigurationObjects
                .Where(manager => manager.Type == ManagerType.Server)
                .Distinct();
            foreach (Manager server in servers)
            {
                if (!string.IsNullOrEmpty(server.Name))
                {
                    int index = this.serverComboBox.Properties.Items.Add(server);
                    if (server.Identifier == selectedIdentifier)
                    {
                        this.serverComboBox.SelectedIndex = index;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the setting of the double-clicked row for editing. A click that hits no data row
        /// gives a negative handle and is ignored.
        /// </summary>
        private void OnSettingsGridDoubleClick(object sender, EventArgs e)
        {
            DevExpress.Utils.DXMouseEventArgs mouseArgs = (DevExpress.Utils.DXMouseEventArgs)e;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = this.settingsView.CalcHitInfo(new System.Drawing.Point(mouseArgs.X, mouseArgs.Y));
            if (hitInfo.RowHandle < 0)
            {
                return;
            }
            DisplayManager row = (DisplayManager)this.settingsView.GetRow(hitInfo.RowHandle);
            ConfigurationFileSetting setting = row.Setting;
            string startMarker = string.Format(PasswordStore.StartMarkerFormat, setting.MarkerIndex);
            string endMarker = string.Format(PasswordStore.EndMarkerFormat, setting.MarkerIndex);
            IDocument document = this.XmlEditor.Document;
            // The first occurrences of both formatted markers bound the setting's text. If either
            // marker is missing, nothing happens.
            int startIndex = document.TextContent.IndexOf(startMarker);
            int endIndex = document.TextContent.IndexOf(endMarker);
            if (startIndex == -1 || endIndex == -1)
            {
                return;
            }
            // Skipping past the start marker makes the selection and content cover only the text
            // between the markers. Example: a start marker at 100 of length 12 and an end marker
            // at 150 give offsets 112 to 150, which is 38 characters.
            startIndex += startMarker.Length;
            System.Drawing.Point start = document.OffsetToPosition(startIndex);
            System.Drawing.Point end = document.OffsetToPosition(endIndex);
            this.XmlEditor.ActiveTextAreaControl.SelectionManager.SetSelection(start, end);
            string content = document.TextContent.Substring(startIndex, endIndex - startIndex);
            // The setting is passed with isNew false and no marker is inserted on OK. Only the
            // grid and the changed state are refreshed.
            using (CaptureConfigSetting form = new CaptureConfigSetting(content, this.m_ParentForm, this.m_CurrentObject, setting, false))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    this.RefreshSettingsGrid();
                    this.ToggleChangedStatus(true, this.nameTextEdit.Text);
                }
            }
        }

        private void OnDescriptionChanged(object sender, EventArgs e)
        {
        }

        private void OnPathChanged(object sender, EventArgs e)
        {
        }

        // Nested Types
        public delegate void CaretChangeEventHandler(int line, int column);
    }
}
