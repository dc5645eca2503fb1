/*
 * Tests groups, jobs, logs and the server wizards from the main form. Each group or job is worked
 * through its editor, then the test reads back the saved container, the job configuration loaded
 * by APMSJob, and the log files. Post builds Dialogs answers that run a script of steps on a modal
 * form once and close the form afterwards. FinishRun closes a run-now form once it can, and Next
 * steps a wizard on and reports the page reached, so a test can assert that a page refused to move
 * on. Tests that need the agent start it through StartAgent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraWizard;
using Microsoft.SqlServer.Management.Common;
using PasswordManager.Interfaces;
using PasswordManager.JobManager;
using PasswordManager.UserInterface;
using Xunit;
using static PasswordManager.Tests.UiTests;

namespace PasswordManager.Tests
{
    public class GroupJobUiTests
    {
        /// <summary>
        /// A port of its own, apart from the editor tests' 9988.
        /// </summary>
        private const int AgentPort = 19977;

        // Opened off the UI thread, so that the agent does not answer through the thread that waits.
        private static ServiceHost StartAgent()
        {
            // Result blocks until the host has started.
            return System.Threading.Tasks.Task.Run(() => Agent.Program.Start(AgentPort)).Result;
        }

        private static void Click(object owner, string button)
        {
            Field<Button>(owner, button).PerformClick();
        }

        private static void Enter(object owner, string edit, string text)
        {
            Field<TextEdit>(owner, edit).Text = text;
        }

        // Closes the run-now form once its run is over.
        private static bool FinishRun(Form form)
        {
            // Any other form gets false and is cancelled.
            if (!(form is RunJobNowForm))
                return false;
            // The close button is clicked only once it is enabled; until then the form is left
            // open and checked again on the next tick.
            if (Field<SimpleButton>(form, "closeButton").Enabled)
                Click(form, "closeButton");
            // true keeps Dialogs from cancelling the form while its run goes on.
            return true;
        }

        // Takes the steps on the form once, posted so that a box they open is answered too; the
        // form is left open while they run and closed on the next round after, also when a step fails.
        internal static Func<Form, bool> Post<T>(Action<Form> steps) where T : Form
        {
            // state belongs to this one delegate: 0 before the steps are posted, 1 while they run,
            // and 2 once they end or throw.
            int state = 0;
            return form =>
            {
                if (!(form is T))
                    return false;
                if (state == 0)
                    form.BeginInvoke((Action)(() => { try { steps(form); } finally { state = 2; } }));
                // Trace: the first tick moves 0 to 1 and returns true, and ticks during the steps
                // see 1 and return true. The first tick after the steps see 2 and returns false,
                // so Dialogs cancels the form. A second opening of T also sees 2 and is cancelled
                // at once, so each delegate answers a single opening.
                state = Math.Max(state, 1);
                return state == 1;
            };
        }

        private static ConfigureGroups NewGroup(MainForm main, string name, string item = null)
        {
            // Opens a new group editor tab; the group is not saved here.
            var editor = OpenTab<ConfigureGroups>(main, "_newGroupButton");
            var view = (GridView)Field<GridControl>(editor, "availableGrid").MainView;
            if (item != null)
            {
                // Single throws unless exactly one available row's text starts with item.
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => view.GetRow(i).ToString().StartsWith(item));
                Click(editor, "addObject");
            }
            Enter(editor, "nameField", name);
            return editor;
        }

        /// <summary>
        /// Saves a group holding the app login and runs it now. It checks the new password in the
        /// logins file, the saved group, and a single successful log.
        /// </summary>
        [Fact]
        public void ANewGroupRunNowChangesThePasswordAndWritesItsLog()
        {
            using (var data = new TestData())
            using (StartAgent())
            using (new Dialogs(FinishRun))
            {
                MainForm main = ShowMainForm(data, AgentPort, out PasswordStore store);
                ConfigureGroups editor = NewGroup(main, "Weekly", "App login");
                // simpleButton2 saves the group and simpleButton4 runs it; the next test shows
                // that the run is refused before a save.
                Click(editor, "simpleButton2");
                Click(editor, "simpleButton4");

                // The first line of the logins file for this machine's SALES instance is expected
                // to be "app", a tab, and "new".
                Assert.Equal("app\tnew", File.ReadAllLines(ServerConnection.GetLoginsFile(Environment.MachineName + "\\SALES"))[0]);
                PasswordStore saved = Saved(store);
                Assert.Single(saved.Groups, g => g.Name == "Weekly" && g.Items.Count == 1);
                LogInformation log = saved.Logs.Single();
                Assert.Equal(ActivityResult.Success, log.Result);
                Assert.True(File.Exists(log.FileName));
                // Removes the log file so it does not outlast the test.
                File.Delete(log.FileName);
                main.Dispose();
            }
        }

        /// <summary>
        /// Running an unsaved group is refused, with no run form and no log. Once saved, the empty
        /// group's run logs a failure and leaves the database password at "old".
        /// </summary>
        [Fact]
        public void RunNowIsRefusedWithUnsavedChangesAndAnEmptyGroupLogsAFailure()
        {
            using (var data = new TestData())
            using (var dialogs = new Dialogs(FinishRun))
            {
                MainForm main = ShowMainForm(data, AgentPort, out PasswordStore store);
                ConfigureGroups editor = NewGroup(main, "Empty");
                Click(editor, "simpleButton4");
                // Dialogs keeps every caption it sees, so the missing run-form caption shows that
                // no run started.
                Assert.DoesNotContain("Run now: Empty", dialogs.Shown);
                Assert.Empty(main.PasswordContainer.Logs);

                Click(editor, "simpleButton2");
                Click(editor, "simpleButton4");
                LogInformation log = main.PasswordContainer.Logs.Single();
                Assert.Equal(ActivityResult.Failure, log.Result);
                Assert.Equal("old", main.PasswordContainer.ConfigurationObjects.Single(m => m.Type == ManagerType.DatabaseAccount).CurrentPassword);
                File.Delete(log.FileName);
                main.Dispose();
            }
        }

        /// <summary>
        /// Saves a job, then reads it back from the job configuration through APMSJob. It checks
        /// the job's status, container, group, and the start shown in the editor.
        /// </summary>
        [Fact]
        public void ASavedJobIsWrittenToTheJobFileForTheScheduleProcessor()
        {
            using (var data = new TestData())
            using (new Dialogs())
            {
                MainForm main = ShowMainForm(data, AgentPort, out PasswordStore store);
                var editor = OpenTab<ConfigureJob>(main, "_newJobButton");
                Enter(editor, "NameEdit", "Weekly run");
                Field<ComboBoxEdit>(editor, "comboGroup").SelectedIndex = 0;
                // The start the editor shows by default, its date plus its time of day, is what
                // the saved job is expected to carry.
                DateTime shown = Field<DateEdit>(editor, "StartDateEdit").DateTime.Date + Field<TimeEdit>(editor, "StartTimeEdit").Time.TimeOfDay;
                Click(editor, "btnSaveAll");

                // Runs after the save, so the configuration it loads is expected to include the
                // new job.
                APMSJob.Initialize();
                Job job = APMSJob.Configuration.Jobs.Single(j => j.Name == "Weekly run");
                Assert.Equal(JobStatus.New, job.Status);
                Assert.Equal("c1", job.ContainerIdentifier);
                Assert.Equal(store.Groups.Single().Identifier, job.GroupIdentifier);
                Assert.Equal(shown, job.Start);
                main.Dispose();
            }
        }

        /// <summary>
        /// The first save has no group, and the second a start of yesterday. Dialogs cancels the
        /// boxes they raise, and neither save may reach the job configuration.
        /// </summary>
        [Fact]
        public void AJobWithAPastStartOrNoGroupIsNotSaved()
        {
            using (var data = new TestData())
            using (new Dialogs())
            {
                MainForm main = ShowMainForm(data, AgentPort, out PasswordStore store);
                var editor = OpenTab<ConfigureJob>(main, "_newJobButton");
                Enter(editor, "NameEdit", "Late");
                // Saved before any group is chosen.
                Click(editor, "btnSaveAll");
                Field<ComboBoxEdit>(editor, "comboGroup").SelectedIndex = 0;
                // Yesterday's date with any time of day puts the start in the past.
                Field<DateEdit>(editor, "StartDateEdit").DateTime = DateTime.Now.Date.AddDays(-1);
                Click(editor, "btnSaveAll");
                APMSJob.Initialize();
                Assert.DoesNotContain(APMSJob.Configuration.Jobs, j => j.Name == "Late");
                main.Dispose();
            }
        }

        // Lists the logs form's rows, opens the first one's activities, deletes it and lists the rows again.
        // First, when asked, clears the logs before today, which keeps today's.
        private static Func<Form, bool> DeleteFirstLog(List<int> rows, bool clearBeforeToday = false)
        {
            // Runs once per opening of the logs form through Post, which closes the form after the
            // steps.
            return Post<ManageLogsForm>(form =>
            {
                var grid = Field<GridControl>(form, "_logGridControl");
                var view = (GridView)grid.MainView;
                if (clearBeforeToday)
                {
                    // Clearing before today's midnight leaves the logs made today, which includes
                    // those this test writes.
                    Field<DateEdit>(form, "_clearBeforeEditor").DateTime = DateTime.Now.Date;
                    Click(form, "_clearOldLogsSimpleButton");
                }
                rows.Add(view.RowCount);
                // OnCellContentClick is protected, so it is raised by reflection on the first
                // row's first cell. That opens the Activities form, which the caller answers.
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Field<DataGridView>(grid, "Grid"), new object[] { new DataGridViewCellEventArgs(0, 0) });
                ((LogInformation)view.GetRow(0)).DeleteLog = true;
                Click(form, "_deleteLogsSimpleButton");
                rows.Add(view.RowCount);
            });
        }

        /// <summary>
        /// Browses the logs from the main form and then from a completed job's editor, deleting one
        /// log each time. It checks the row counts, the activity count, and that no log or log file
        /// is left.
        /// </summary>
        [Fact]
        public void MarkedLogsAreDeletedWithTheirFilesAndACompletedJobShowsItsLogsAndActivities()
        {
            using (var data = new TestData())
            using (StartAgent())
            {
                APMSJob.Initialize();
                // A completed job added before the main form is shown gives the jobs grid the
                // "Nightly run" row used below.
                APMSJob.Configuration.Jobs.Add(new Job { Identifier = "done", Name = "Nightly run", ContainerIdentifier = "c1", Start = DateTime.Now, Status = JobStatus.Complete });
                MainForm main = ShowMainForm(data, AgentPort, out PasswordStore store);
                // The other job's log, then the completed job's run as the schedule processor logs it.
                Group group = main.PasswordContainer.Groups[0];
                // Two logs: "Other" with an otherwise empty result, and one from processing the
                // group for "Nightly run".
                JobProcessor.SaveLog(main.PasswordContainer, group, "Other", new JobProcessingResult { Result = ActivityResult.Success });
                JobProcessor.SaveLog(main.PasswordContainer, group, "Nightly run", new JobProcessor(main.PasswordContainer).Process(group));
                // Copied before the deletes, so their file names can still be checked afterwards.
                LogInformation[] logs = main.PasswordContainer.Logs.ToArray();
                var rows = new List<int>();
                int activities = 0;
                // step is swapped before each opening, since one Post delegate answers only one
                // form.
                Func<Form, bool> step = null;
                using (new Dialogs(form =>
                {
                    if (form.Text == "Logs Delete Confirmation")
                    {
                        form.DialogResult = DialogResult.Yes;
                        return true;
                    }
                    if (form.Text == "Activities")
                        activities = ((GridView)form.Controls.OfType<GridControl>().Single().MainView).RowCount;
                    // All other forms, and the Activities form after its count, go to the current
                    // step. It keeps its own logs form open and cancels the rest.
                    return step(form);
                }))
                {
                    step = DeleteFirstLog(rows, true);
                    Field<BarItem>(main, "_browseLogButton").PerformClick();
                    EditorUiTests.DoubleClickRow(Field<GridControl>(main, "jobsGrid"), "Nightly run");
                    step = DeleteFirstLog(rows);
                    Click(Field<XtraTabControl>(main, "_tabControl").SelectedTabPage.Controls[0], "btnLogs");
                }

                // In the browse form, 2 then 1: both logs are from today, so both survive the
                // clear, and one is then deleted. In the job's logs form, 1 then 0: the remaining
                // log is deleted.
                Assert.Equal(new[] { 2, 1, 1, 0 }, rows);
                Assert.Equal(2, activities);
                Assert.Empty(Saved(store).Logs);
                Assert.All(logs, log => Assert.False(File.Exists(log.FileName)));
                main.Dispose();
            }
        }

        /// <summary>
        /// Clicks Next the given number of times and returns the index of the page reached. A page
        /// that refuses to move on keeps that index.
        /// </summary>
        private static int Next(Form wizard, int times = 1, string control = "wizardControl")
        {
            var pages = Field<WizardControl>(wizard, control);
            for (; times > 0; times--)
                Click(pages, "nextButton");
            return pages.Pages.IndexOf(pages.SelectedPage);
        }

        /// <summary>
        /// Runs the new server wizard twice, once from the main form and once from the saved
        /// server's editor. It checks the server, its access account, the map account and the
        /// agents' links in the saved store.
        /// </summary>
        [Fact]
        public void TheNewServerWizardSavesAServerAndItsObject()
        {
            int refused = 0;
            using (var data = new TestData())
            using (StartAgent())
            {
                MainForm main = ShowMainForm(data, AgentPort, out PasswordStore store);
                // An active directory object "dir" gives the account lists a second choice, which
                // is later expected as UpB's account.
                main.PasswordContainer.ConfigurationObjects.Add(new Manager { Identifier = "dir", Type = ManagerType.ActiveDirectory, Name = "Dir" });
                using (new Dialogs(Post<NewServerWizard>(form =>
                {
                    // Two clicks with the name page empty stop at index 1, kept as refused.
                    refused = Next(form, 2);
                    Enter(form, "serverNameTextEdit", "Web");
                    Enter(form, "serverMachineNameTextEdit", Environment.MachineName);
                    Next(form);
                    Enter(form, "accessAccountNameTextEdit", "Access");
                    Enter(form, "accessAccountUserNameTextEdit", "admin");
                    Next(form);
                    Field<RadioGroup>(form, "objectTypeRadioGroup").SelectedIndex = 0;
                    Next(form);
                    Enter(form, "mapFileNameTextEdit", "Map");
                    Enter(form, "mapFileAccountNameTextEdit", "mapuser");
                    Next(form);
                    Field<RadioGroup>(form, "objectTypeRadioGroup").SelectedIndex = 5;
                    Next(form);
                    Click(Field<WizardControl>(form, "wizardControl"), "finishButton");
                })))
                    Field<BarItem>(main, "_serverWizardButton").PerformClick();

                // Opened again from the server's editor: a service runner and two scheduler agents,
                // each saved with the account chosen for it, also after another agent was edited.
                using (new Dialogs(Post<NewServerWizard>(form =>
                {
                    Next(form, 2);
                    // Each row holds the object type index, the control name prefix, the service
                    // name field, the agent's name and the account to pick.
                    foreach (var agent in new[] { new[] { "3", "service", "serviceNameTextEdit", "Svc", "Map" },
                        new[] { "4", "scheduler", "schedulerServiceNameTextEdit", "UpA", "Map" }, new[] { "4", "scheduler", "schedulerServiceNameTextEdit", "UpB", "Dir" } })
                    {
                        Field<RadioGroup>(form, "objectTypeRadioGroup").SelectedIndex = int.Parse(agent[0]);
                        Next(form);
                        Enter(form, agent[1] + "AgentNameTextEdit", agent[3]);
                        Enter(form, agent[2], "W3SVC");
                        var accounts = Field<ComboBoxEdit>(form, agent[1] + "AccountComboBox");
                        // Picks the account by its Manager name, or index -1 when no such name is
                        // listed.
                        accounts.SelectedIndex = accounts.Properties.Items.Cast<Manager>().ToList().FindIndex(m => m.Name == agent[4]);
                        Next(form);
                    }
                    // Reopens UpA while UpB is also listed, and the final checks show each agent
                    // keeps its own account.
                    EditorUiTests.DoubleClickRow(Field<GridControl>(form, "objectsGridControl"), "UpA");
                    Next(form);
                    Field<RadioGroup>(form, "objectTypeRadioGroup").SelectedIndex = 5;
                    Next(form);
                    Click(Field<WizardControl>(form, "wizardControl"), "finishButton");
                })))
                {
                    // The wizard is reached from the saved server's editor through btnDeploy and
                    // is answered by the Post above.
                    EditorUiTests.DoubleClickRow(Field<GridControl>(main, "managersGrid"), "Web");
                    Click(Field<XtraTabControl>(main, "_tabControl").SelectedTabPage.Controls[0], "btnDeploy");
                }

                Assert.Equal(1, refused);
                PasswordStore saved = Saved(store);
                Manager server = saved.ConfigurationObjects.Single(m => m.Name == "Web");
                Manager map = saved.ConfigurationObjects.Single(m => m.Name == "Map");
                Assert.Equal(ManagerType.WindowsAccount, map.Type);
                Assert.Equal(server.Identifier, map.Parent);
                Assert.Equal(saved.ConfigurationObjects.Single(m => m.Name == "Access").Identifier, server.LinksToAccessAccount);
                Assert.Equal(map.Identifier, saved.ConfigurationObjects.Single(m => m.Name == "Svc").LinksTo);
                // UpA keeps the map account and UpB the "dir" directory account.
                Assert.Equal(new[] { map.Identifier, "dir" }, new[] { "UpA", "UpB" }.Select(name => saved.ConfigurationObjects.Single(m => m.Name == name).LinksToServiceSchedulerAccount));
                main.Dispose();
            }
        }

        // Points the mouse at the grid's first row and clicks it.
        private static void ClickFirstRow(GridControl grid)
        {
            // The grid's inner table is read from its field named "Grid".
            var table = Field<DataGridView>(grid, "Grid");
            Rectangle cell = table.GetCellDisplayRectangle(0, 0, false);
            // Moves the real cursor onto the cell too, so the screen position and the event's
            // point agree.
            Cursor.Position = table.PointToScreen(new Point(cell.X + 2, cell.Y + 2));
            // OnMouseClick is protected on Control, so it is raised by reflection.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(table, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0) });
        }

        /// <summary>
        /// Clones the saved server to "Copy" through the agent. With no server chosen it refuses to
        /// go on; it then fails with an empty file and succeeds once the file's content is
        /// restored.
        /// </summary>
        [Fact]
        public void TheCloningWizardCopiesAServerAndItsFileThroughTheAgent()
        {
            using (var data = new TestData())
            using (StartAgent())
            {
                MainForm main = ShowMainForm(data, AgentPort, out PasswordStore store);
                List<Manager> objects = main.PasswordContainer.ConfigurationObjects;
                // Makes the configuration file a child of the server, giving the clone a file to
                // copy.
                objects.Single(m => m.Type == ManagerType.ConfigurationFile).Parent = objects.Single(m => m.Type == ManagerType.Server).Identifier;
                int refused = 0, failed = 0;
                using (new Dialogs(Post<ServerCloningWizard>(form =>
                {
                    // With no server chosen, two Next clicks stay on page 1.
                    refused = Next(form, 2, "wizardControl1");
                    ClickFirstRow(Field<GridControl>(form, "serverGrid"));
                    Next(form, 2, "wizardControl1");
                    Enter(form, "txtServerAddress", Environment.MachineName);
                    Enter(form, "txtNewName", "Copy");
                    // An empty file fails the clone, which stays on its page; with content it goes through.
                    string content = File.ReadAllText(data.PathOf("web.config"));
                    File.WriteAllText(data.PathOf("web.config"), "");
                    // The empty file stops the wizard on page 4, which is kept as failed.
                    failed = Next(form, 3, "wizardControl1");
                    File.WriteAllText(data.PathOf("web.config"), content);
                    // With the text restored, one more Next goes through.
                    Next(form, 1, "wizardControl1");
                })))
                    Field<BarItem>(main, "_cloneServerButton").PerformClick();

                Assert.Equal(1, refused);
                Assert.Equal(4, failed);
                PasswordStore saved = Saved(store);
                Manager copy = saved.ConfigurationObjects.Single(m => m.Name == "Copy");
                Assert.Equal(ManagerType.Server, copy.Type);
                Manager file = saved.ConfigurationObjects.Single(m => m.Type == ManagerType.ConfigurationFile && m.Parent == copy.Identifier);
                // The copied file keeps the source file's "pwd" setting.
                Assert.Equal("pwd", file.Settings.Single().Name);
                main.Dispose();
            }
        }
    }
}
