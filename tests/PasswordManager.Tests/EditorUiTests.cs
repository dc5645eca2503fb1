/*
 * Drives the account, server, file and agent editors of the main form through their fields and
 * buttons as a user would, then checks what reached the saved container and the test data's files.
 * Fill and IndexOf turn pairs of field names and values into typed text, chosen items and clicks,
 * while DoubleClickRow and Pick stand in for mouse work on grids and the remote folder tree. Each
 * test keeps a Dialogs instance alive while it works. Its answer callback closes, confirms or
 * fills the modal forms that the editors open. Several tests also start the agent on AgentPort for
 * the browse forms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using PasswordManager.Interfaces;
using PasswordManager.UserInterface;
using Xunit;
using static PasswordManager.Tests.UiTests;

namespace PasswordManager.Tests
{
    public class EditorUiTests
    {
        private const int AgentPort = 9988; // the browse forms' port

        // Works fields in order: a text is typed, a combo or grid takes the item whose text starts
        // with the value ("#n": the n-th), a button (value null) is clicked.
        private static void Fill(Control editor, params string[] steps)
        {
            // Steps come in name and value pairs, so i moves by two, and an odd count makes the
            // last steps[i + 1] throw IndexOutOfRangeException. The named member's type picks the
            // action, so a value given with a button is ignored.
            for (int i = 0; i < steps.Length; i += 2)
            {
                object field = Field<object>(editor, steps[i]);
                string value = steps[i + 1];
                if (field is SimpleButton)
                    ((SimpleButton)field).PerformClick();
                else if (field is ComboBoxEdit)
                    ((ComboBoxEdit)field).SelectedIndex = IndexOf(((ComboBoxEdit)field).Properties.Items.Cast<object>(), value);
                else if (field is ColumnView)
                    ((ColumnView)field).FocusedRowHandle = IndexOf(Enumerable.Range(0, ((ColumnView)field).RowCount).Select(((ColumnView)field).GetRow), value);
                else
                    ((Control)field).Text = value;
                // Pumps the message loop after each step, so the handlers a change sets off have
                // run before the next pair is worked.
                Application.DoEvents();
            }
        }

        private static int IndexOf(IEnumerable<object> items, string value)
        {
            // "#n" gives index n directly, unchecked against the items; for example "#0" gives 0.
            // Otherwise the first item whose DisplayManager name, or text for other items, starts
            // with the value wins. So "Box" also matches "Box 2" when that comes first, and no
            // match gives -1.
            return value.StartsWith("#") ? int.Parse(value.Substring(1)) : items.ToList().FindIndex(item => ((item as DisplayManager)?.Name ?? item.ToString()).StartsWith(value));
        }

        // Double-clicks a grid's row as the mouse would: the grid's own hit test finds the row.
        internal static void DoubleClickRow(GridControl grid, string value)
        {
            var view = (ColumnView)grid.MainView;
            // The same rule as Fill finds the row, so either "#n" or a name prefix works.
            int row = IndexOf(Enumerable.Range(0, view.RowCount).Select(view.GetRow), value);
            // Single throws unless the grid holds exactly one DataGridView.
            DataGridView table = grid.Controls.OfType<DataGridView>().Single();
            System.Drawing.Rectangle cell = System.Drawing.Rectangle.Empty;
            // The rectangle of the row's last cell stays empty until that row is laid out and
            // shown, so messages are pumped for up to five seconds first. The assignment inside
            // the lambda keeps the last rectangle for the click point.
            Assert.True(Dialogs.WaitFor(() => !(cell = table.GetCellDisplayRectangle(table.ColumnCount - 1, row, false)).IsEmpty, 5));
            // OnMouseDoubleClick is protected, so it is raised through reflection, at a point two
            // pixels inside the cell's top-left corner.
            typeof(DataGridView).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(table, new object[] { new MouseEventArgs(MouseButtons.Left, 2, cell.X + 2, cell.Y + 2, 0) });
        }

        // Opens the remote browser's folders down to the path and picks it.
        private static void Pick(Form browser, string path)
        {
            var tree = Field<TreeList>(browser, "treeList1");
            // Waits up to five seconds for the top-level nodes to appear.
            Assert.True(Dialogs.WaitFor(() => tree.Nodes.Count > 0, 5));
            // Each pass searches one level and descends. The loop ends once the target node has
            // focus, and nodes holds the level to search next.
            for (TreeNodeCollection nodes = tree.Nodes; tree.FocusedNode == null;)
            {
                // Keeps the nodes that are the path itself or a folder above it, and takes the
                // longest name, which is the deepest match. With path "a/b" and nodes "a/" and
                // "x/", "a/".TrimEnd('/') + "/" is "a/", a prefix of the path, so "a/" is taken.
                // If nothing matches, Last throws.
                TreeListNode node = nodes.OfType<TreeListNode>().Select(n => new { Node = n, ((ExplorerItem)n.Tag).Name })
                    .Where(n => path.StartsWith(n.Name.TrimEnd('/') + "/") || n.Name == path).OrderBy(n => n.Name.Length).Last().Node;
                // Only the exact path gets focus, which ends the loop. A folder is expanded
                // instead, and its children become the next level.
                if (((ExplorerItem)node.Tag).Name == path)
                    tree.FocusedNode = node;
                else
                    node.Expanded = true;
                nodes = node.Nodes;
            }
            // Confirms the pick once the file's node has focus.
            Field<SimpleButton>(browser, "okButton").PerformClick();
        }

        /// <summary>
        /// Creates one object with each editor, each linking to objects made before it, then checks
        /// the types and links read back from the saved container.
        /// </summary>
        [Fact]
        public void EachEditorSavesItsAccountIntoTheContainerFile()
        {
            using (var data = new TestData())
            using (ServiceHost agent = Agent.Program.Start(AgentPort))
            {
                // A task file named Backup gives the scheduler browser an entry, and the Job
                // object is later expected to carry "Backup" as its ServiceName.
                File.WriteAllText(data.PathOf("Backup.task"), "RunAs=nobody\n");
                var picked = new List<string>();
                // Answers the folder browser opened by the file editor's browse button by walking
                // it to web.config.
                Func<Form, bool> browse = GroupJobUiTests.Post<BrowseRemoteFolderForm>(form => Pick(form, data.PathOf("web.config")));
                using (new Dialogs(form =>
                {
                    // The folder browser's answer comes first, and its true keeps that form open
                    // while Pick runs.
                    if (browse(form))
                        return true;
                    // Service and scheduler browsers keep their lists in differently named trees.
                    // Any other form gets false and is cancelled by Dialogs.
                    TreeList tree = form is BrowseRemoteService ? Field<TreeList>(form, "serviceTreeList")
                        : form is BrowseRemoteScheduler ? Field<TreeList>(form, "taskTreeList") : null;
                    if (tree == null)
                        return false;
                    // Tag marks a browser as answered, so later ticks on the same form neither
                    // pick again nor post a second OK. Until its tree has nodes, the form is left
                    // open and checked again on the next tick.
                    if (tree.Nodes.Count > 0 && form.Tag == null)
                    {
                        form.Tag = tree;
                        tree.FocusedNode = (TreeListNode)tree.Nodes[0];
                        // The first node's text is recorded, so the service's saved ServiceName
                        // can be compared with what was picked.
                        picked.Add(tree.FocusedNode.Text);
                        // Posted, so the OK runs after this tick returns. Returning true keeps
                        // Dialogs from cancelling the form in the meantime.
                        form.BeginInvoke((Action)Field<SimpleButton>(form, "okButton").PerformClick);
                    }
                    return true;
                }))
                {
                    PasswordStore store;
                    MainForm main = ShowMainForm(data, AgentPort, out store);
                    // Order matters: each editor selects by name objects saved by the editors
                    // above it. So Robot must exist before Box, and Box before the accounts tied
                    // to a server.
                    Fill(OpenTab<Control>(main, "_accessAccountButton"), "txtName", "Robot", "txtAccountName", "robot", "txtAccountPassword", "p", "btnSave", null);
                    Fill(OpenTab<Control>(main, "_serverButton"), "txtName", "Box", "txtMachine", Environment.MachineName, "cboAccessAccounts", "Robot", "btnSave", null);
                    Fill(OpenTab<Control>(main, "_windowsAccountButton"), "nameTextEdit", "Win", "serverComboBox", "Box", "accessAccountComboBox", "Robot",
                        "accountNameTextEdit", "win", "currentPasswordTextEdit", "p", "simpleButton3", null);
                    Fill(OpenTab<Control>(main, "_activeDirectoryButton"), "txtName", "Dir", "txtDomain", "CORP", "cboLinkedTo", "Box", "cboLinkedTo2", "Robot",
                        "txtAccountName", "dir", "txtAccountPassword", "p", "btnSave", null);
                    Fill(OpenTab<Control>(main, "_sqlServerButton"), "txtName", "Sql", "cboServer", "Box", "txtInstanceName", "SALES", "cboVersion", "#0",
                        "txtAccountName", "sa", "txtCurrentPassword", "p", "btnSave", null);
                    Fill(OpenTab<Control>(main, "_commonAccountButton"), "txtName", "Common", "txtAccountName", "admin", "txtCurrentPassword", "p",
                        "gvASagents", "Box", "btnRemove", null, "btnSave", null);
                    // The button clicks here and on the Job line open the service and scheduler
                    // browsers answered above, as the ServiceName checks at the end bear out.
                    Fill(OpenTab<Control>(main, "_serviceAccountButton"), "objectName", "Svc", "currentDesktopLinksTo", "Win", "simpleButton4", null, "simpleButton2", null);
                    Fill(OpenTab<Control>(main, "_taskSchedulerButton"), "nameTextEdit", "Job", "serverComboBox", "Box", "accountComboBox", "Win",
                        "simpleButton4", null, "simpleButton2", null);
                    var file = OpenTab<ManageFile>(main, "_fileButton");
                    // browseButton opens the folder browser answered by Pick, and loadButton
                    // brings the picked file's text into the XML editor, as the next check
                    // expects.
                    Fill(file, "nameTextEdit", "Web", "serverComboBox", "Box", "browseButton", null, "loadButton", null);
                    var content = Field<XmlEditorControl>(file, "XmlEditor");
                    Assert.Equal(File.ReadAllText(data.PathOf("web.config")), content.Text);
                    // Appends a comment, so the save can be seen in the file on disk.
                    content.Text += "<!-- saved -->";
                    Fill(file, "saveButton", null);
                    main.Dispose();

                    Assert.EndsWith("<!-- saved -->", File.ReadAllText(data.PathOf("web.config")));
                    PasswordStore saved = Saved(store);
                    // find goes through Single, so each lookup also checks that exactly one object
                    // carries that name.
                    Func<string, Manager> find = name => saved.ConfigurationObjects.Single(m => m.Name == name);
                    // Types are compared in the order the editors ran, one per name.
                    Assert.Equal(new[] { ManagerType.AccessAccount, ManagerType.Server, ManagerType.WindowsAccount, ManagerType.ActiveDirectory, ManagerType.DatabaseAccount,
                        ManagerType.CommonAccount, ManagerType.ServiceAccount, ManagerType.TaskScheduler, ManagerType.ConfigurationFile },
                        new[] { "Robot", "Box", "Win", "Dir", "Sql", "Common", "Svc", "Job", "Web" }.Select(name => find(name).Type).ToArray());
                    Assert.Equal(find("Robot").Identifier, find("Box").LinksToAccessAccount);
                    Assert.All(new[] { "Win", "Dir", "Sql", "Job", "Web" }, name => Assert.Equal(find("Box").Identifier, find(name).LinksTo));
                    Assert.Equal(find("Box").Identifier, find("Common").Machines.Single().LinksToIdentifier);
                    Assert.Equal(find("Win").Identifier, find("Svc").LinksTo);
                    // Svc keeps the service picked first in a browser, and Job keeps the task
                    // named after the Backup.task file.
                    Assert.Equal(new[] { picked[0], "Backup" }, new[] { find("Svc").ServiceName, find("Job").ServiceName });
                    Assert.Equal(find("Win").Identifier, find("Job").LinksToServiceSchedulerAccount);
                }
            }
        }

        /// <summary>
        /// Reopens the file from the managers grid and renames a setting through the capture form.
        /// It then deletes the database account from the grid's navigator and, from the menu,
        /// everything but the server.
        /// </summary>
        [Fact]
        public void TheManagersGridReopensAnEditorAndDeletesItsItems()
        {
            using (var data = new TestData())
            using (ServiceHost agent = Agent.Program.Start(AgentPort))
            using (new Dialogs(form =>
            {
                // The containers form is cancelled, and the capture form gets the new setting name
                // and a posted OK. Every other box is answered Yes.
                if (form is ManageContainersForm)
                    return false;
                if (form is CaptureConfigSetting)
                {
                    Field<TextEdit>(form, "nameTextEdit").Text = "password";
                    form.BeginInvoke((Action)Field<SimpleButton>(form, "okButton").PerformClick);
                }
                else
                    form.DialogResult = DialogResult.Yes; // confirms the deletes
                return true;
            }))
            {
                PasswordStore store;
                MainForm main = ShowMainForm(data, AgentPort, out store);
                var grid = Field<GridControl>(main, "managersGrid");
                var tabs = Field<XtraTabControl>(main, "_tabControl");
                string content = File.ReadAllText(data.PathOf("web.config"));

                // Double-clicking a row opens its editor as the selected tab, with the editor as
                // the page's first control.
                DoubleClickRow(grid, "web.config");
                var file = (ManageFile)tabs.SelectedTabPage.Controls[0];
                Assert.Equal(content, Field<XmlEditorControl>(file, "XmlEditor").Text);
                // Double-clicking the "pwd" setting opens the capture form, which is answered
                // above with "password".
                DoubleClickRow(Field<GridControl>(file, "SettingsGrid"), "pwd");
                Fill(file, "saveButton", null);
                Assert.Equal("password", Saved(store).ConfigurationObjects.Single(m => m.Type == ManagerType.ConfigurationFile).Settings.Single().Name);
                // The rename changes only the stored setting, and the file's text stays as it was.
                Assert.Equal(content, File.ReadAllText(data.PathOf("web.config")));

                // Focuses the row starting with "App login" in the view held by _managerListView.
                Fill(main, "_managerListView", "App login");
                // After the Yes answer, the navigator's first button removes that object, as the
                // next check shows.
                grid.EmbeddedNavigator.Items[0].PerformClick();
                Assert.DoesNotContain(Saved(store).ConfigurationObjects, m => m.Type == ManagerType.DatabaseAccount);

                Field<ToolStripMenuItem>(main, "_deleteMenuItem").PerformClick();
                // The menu delete closes every open editor tab and leaves just the server in the
                // saved store.
                Assert.Equal(0, tabs.TabPages.Count);
                Assert.Equal(ManagerType.Server, Saved(store).ConfigurationObjects.Single().Type);
                main.Dispose();
            }
        }

        /// <summary>
        /// Runs the XML editor on its own. Markers are the start and end texts for index 1 around a
        /// value, and only a selection inside a full pair is unwrapped.
        /// </summary>
        [Fact]
        public void TheFileEditorFindsAndRemovesOnlyAWholeMarkerPairAndFoldsElementsOfSeveralLines()
        {
            string start = string.Format(PasswordStore.StartMarkerFormat, 1), end = string.Format(PasswordStore.EndMarkerFormat, 1);
            using (var editor = new XmlEditorControl())
            {
                // Sets the text, selects the three characters of "pwd" and runs the given check on
                // that selection.
                Func<string, Func<int>, int> onPwd = (text, action) =>
                {
                    editor.Text = text;
                    editor.ActiveTextAreaControl.TextArea.Select(text.IndexOf("pwd"), 3);
                    return action();
                };
                // 1 means a pair was removed: both markers go and "pwd" is left inside the quotes.
                Assert.Equal(1, onPwd("a=\"" + start + "pwd" + end + "\"", editor.DeleteMarker));
                Assert.Equal("a=\"pwd\"", editor.Text);
                Assert.Equal(1, onPwd(start + "pwd" + end, editor.DeleteMarker));
                Assert.Equal("pwd", editor.Text);
                // With no end marker after it, the start marker stays, at the document's end too.
                Assert.Equal(-1, onPwd(start + "pwd\" />" + new string('x', 40), editor.DeleteMarker));
                // With no end marker, the call returns -1 and leaves the text as it was.
                Assert.Equal(-1, onPwd(start + "pwd", editor.DeleteMarker));
                Assert.Equal(start + "pwd", editor.Text);
                // Text at the document's start, or after an end marker, has no marker.
                Assert.Equal(-1, onPwd("pwd", editor.IsMarkerPresent));
                Assert.Equal(-1, onPwd("a=\"" + end + "pwd", editor.IsMarkerPresent));

                // Only <a> spans several lines, while <b> starts and ends on one line, so just one
                // fold marker is made.
                editor.Text = "<a>\n<b>x</b>\n</a>";
                Assert.Single(editor.Markers);
            }
        }

        /// <summary>
        /// Tests the agents form twice: first against port 1, where no agent listens, then against
        /// the running agent. Each round checks the message box caption and the server's deployed
        /// flag.
        /// </summary>
        [Fact]
        public void TestingAnAgentMarksItDeployedAndReportsAnUnreachableOne()
        {
            using (var data = new TestData())
            {
                // 0: the agents form is to be asked, 1: its test is running, 2: the test's message is answered.
                int step = 0;
                using (var dialogs = new Dialogs(form =>
                {
                    var agents = form as ManageAgentsForm;
                    if (agents == null)
                    {
                        // Any other form is the test's message box, which moves step 1 to 2 and is
                        // cancelled.
                        step = step == 1 ? 2 : step;
                        return false;
                    }
                    // The first time the agents form is seen, this focuses the first agent and
                    // posts the test click. This tick can then return, and a later tick can answer
                    // the box the click opens.
                    if (step == 0)
                    {
                        step = 1;
                        Field<ColumnView>(agents, "gridView1").FocusedRowHandle = 0;
                        agents.BeginInvoke((Action)Field<SimpleButton>(agents, "btnTestConn").PerformClick);
                    }
                    // true keeps the form open while its test runs. Once step reaches 2, the next
                    // tick returns false and Dialogs cancels the agents form.
                    return step == 1;
                }))
                {
                    PasswordStore store;
                    MainForm main = ShowMainForm(data, AgentPort, out store);
                    // Port 1 makes the first test fail, since no agent is started for it.
                    main.PasswordContainer.Preference.AgentPort = "1";
                    Field<BarItem>(main, "_manageAgentsButton").PerformClick();
                    // The captions kept by Dialogs show which box the test raised.
                    Assert.Contains(MessageBoxTitle.TestConnection, dialogs.Shown);
                    Assert.False(main.PasswordContainer.ConfigurationObjects.Single(m => m.Type == ManagerType.Server).IsDeployed);

                    main.PasswordContainer.Preference.AgentPort = AgentPort.ToString();
                    // Set back to 0 so the reopened agents form is answered again.
                    step = 0;
                    // The agent is disposed as soon as this click returns.
                    using (ServiceHost agent = Agent.Program.Start(AgentPort))
                        Field<BarItem>(main, "_manageAgentsButton").PerformClick();
                    Assert.Contains(MessageBoxTitle.ConnectionSucess, dialogs.Shown);
                    // The deployed flag is read from the saved store, not only from memory.
                    Assert.True(Saved(store).ConfigurationObjects.Single(m => m.Type == ManagerType.Server).IsDeployed);
                    main.Dispose();
                }
            }
        }

        /// <summary>
        /// An access account with no name and a server given only a name and a machine are both
        /// refused. The default answer cancels the boxes they raise.
        /// </summary>
        [Fact]
        public void AnEditorThatFailsItsChecksAddsNothing()
        {
            using (var data = new TestData())
            using (new Dialogs())
            {
                PasswordStore store;
                MainForm main = ShowMainForm(data, AgentPort, out store);
                // Counted before the edits, so both the in-memory list and the saved store can be
                // compared against it.
                int count = main.PasswordContainer.ConfigurationObjects.Count;
                Fill(OpenTab<Control>(main, "_accessAccountButton"), "txtAccountName", "robot", "txtAccountPassword", "p", "btnSave", null);
                Fill(OpenTab<Control>(main, "_serverButton"), "txtName", "Box", "txtMachine", "box", "btnSave", null);
                Assert.Equal(count, main.PasswordContainer.ConfigurationObjects.Count);
                Assert.Equal(count, Saved(store).ConfigurationObjects.Count);
                main.Dispose();
            }
        }
    }
}
