/*
 * Exercises the job pipeline on a fixture built by CreateStore. The fixture holds a server entry
 * for this machine, a SQL login on instance SALES, and a web.config whose marked value is tied to
 * that login, all grouped so one job changes both. One test runs the ScheduleProcessor executable
 * under mono while an agent is hosted in-process on AgentPort. It then checks the logins file, the
 * config file, each job's status, the saved container and its logs. The other tests drive
 * JobProcessor directly, for group validation and for the failure path when the agent port is
 * unreachable. The UI helpers reuse CreateStore.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Microsoft.SqlServer.Management.Common;
using PasswordManager.Interfaces;
using PasswordManager.JobManager;
using Xunit;

namespace PasswordManager.Tests
{
    public class JobTests
    {
        /// <summary>
        /// The store's AgentPort preference and the in-process agent host both use this value, so
        /// the processor reaches the test's own agent.
        /// </summary>
        private const int AgentPort = 19988;

        /// <summary>
        /// A container with a server on this machine, a SQL login on it, and a configuration file
        /// whose setting takes the login's password; the group changes both.
        /// </summary>
        internal static PasswordStore CreateStore(TestData data, out Group group)
        {
            PasswordStore store = PasswordStore.CreateNewContainer(data.PathOf("store.apms"), true);
            store.EncryptionKey = "container key";
            // The port is stored as text in the preferences.
            store.Preference.AgentPort = AgentPort.ToString();
            Manager server = Add(store, new Manager { Type = ManagerType.Server, Name = "This machine", MachineName = Environment.MachineName });
            // CurrentPassword "old" matches the seeded logins file and the marked value in
            // web.config. NewPassword "new" is what a successful job should leave in both.
            Manager login = Add(store, new Manager { Type = ManagerType.DatabaseAccount, Name = "App login", LinksTo = server.Identifier, AccountName = "app", InstanceName = "SALES", CurrentPassword = "old", NewPassword = "new" });
            // The value sits between the start and end markers for index 1, the same index as the
            // setting's MarkerIndex, so "old" is the text a successful update replaces.
            File.WriteAllText(data.PathOf("web.config"), "<add key=\"pwd\" value=\"" + string.Format(PasswordStore.StartMarkerFormat, 1) + "old" + string.Format(PasswordStore.EndMarkerFormat, 1) + "\"/>");
            Manager file = Add(store, new Manager { Type = ManagerType.ConfigurationFile, Name = "web.config", LinksTo = server.Identifier, Path = data.PathOf("web.config") });
            var setting = new ConfigurationFileSetting { Identifier = Extensions.CreateIdentifier(), Name = "pwd", MarkerIndex = 1, LinksTo = login.Identifier };
            file.Settings.Add(setting);
            group = store.CreateGroup();
            group.Name = "Nightly";
            // Items are added account first, then setting. The unreachable-agent test expects its
            // two logs in this same order.
            group.Items.Add(new GroupType { Identifier = "i1", Type = ManagerType.DatabaseAccount, LinksToIdentifier = login.Identifier });
            // A setting item also names the configuration file that holds it, through
            // ParentIdentifier, besides the setting itself.
            group.Items.Add(new GroupType { Identifier = "i2", Type = ManagerType.ConfigurationFileSetting, ParentIdentifier = file.Identifier, LinksToIdentifier = setting.Identifier });
            store.Groups.Add(group);
            // Seeds the logins file for "<machine>\SALES" with the tab-separated line
            // "app<TAB>old". After a successful run its first line is expected to read
            // "app<TAB>new".
            File.WriteAllText(ServerConnection.GetLoginsFile(Environment.MachineName + "\\SALES"), "app\told\n");
            return store;
        }

        private static Manager Add(PasswordStore store, Manager manager)
        {
            // Each manager gets a fresh identifier before it is added, so later LinksTo values can
            // point at it.
            manager.Identifier = Extensions.CreateIdentifier();
            store.ConfigurationObjects.Add(manager);
            return manager;
        }

        [Fact]
        public void ScheduleProcessorRunsTheDueJobsThroughTheAgent()
        {
            using (var data = new TestData())
            using (ServiceHost agent = Agent.Program.Start(AgentPort))
            {
                Group group;
                PasswordStore store = CreateStore(data, out group);
                store.Save();
                var container = new Container { Identifier = "c1", Name = "Main", Location = store.FileName, Key = "container key" };
                // settings.xml names container "c1" with its location and key, so the separate
                // processor process can open the store for jobs that give ContainerIdentifier
                // "c1".
                File.WriteAllText(Path.Combine(APMS.DataFilePath, "settings.xml"), new APMS { Containers = { container } }.ToString());
                var jobs = new APMSJob();
                // Three jobs: "due" has a valid group and a past start, "lost" points at a group
                // that does not exist, and "later" starts in an hour. The expected statuses are
                // Complete, Error and New.
                jobs.Jobs.Add(new Job { Identifier = "due", Name = "Due", ContainerIdentifier = "c1", GroupIdentifier = group.Identifier, Start = DateTime.Now.AddSeconds(-1), Status = JobStatus.New });
                jobs.Jobs.Add(new Job { Identifier = "lost", Name = "Lost", ContainerIdentifier = "c1", GroupIdentifier = "missing", Start = DateTime.Now.AddSeconds(-1), Status = JobStatus.New });
                jobs.Jobs.Add(new Job { Identifier = "later", Name = "Later", ContainerIdentifier = "c1", GroupIdentifier = group.Identifier, Start = DateTime.Now.AddHours(1), Status = JobStatus.New });
                jobs.Save();

                string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PasswordManager.ScheduleProcessor.exe");
                // The processor runs as its own process under mono, and the test allows it up to
                // two minutes to exit.
                using (Process run = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false }))
                    Assert.True(run.WaitForExit(120000));

                Assert.Equal("app\tnew", File.ReadAllLines(ServerConnection.GetLoginsFile(Environment.MachineName + "\\SALES"))[0]);
                Assert.Contains(string.Format(PasswordStore.StartMarkerFormat, 1) + "new" + string.Format(PasswordStore.EndMarkerFormat, 1), File.ReadAllText(data.PathOf("web.config")));
                // Initialize makes Configuration reread the jobs file that the other process
                // wrote.
                APMSJob.Initialize();
                Assert.Equal(JobStatus.Complete, APMSJob.Configuration.Jobs.Single(j => j.Identifier == "due").Status);
                Assert.Equal(JobStatus.Error, APMSJob.Configuration.Jobs.Single(j => j.Identifier == "lost").Status);
                Assert.Equal(JobStatus.New, APMSJob.Configuration.Jobs.Single(j => j.Identifier == "later").Status);
                APMSJob.Initialize();
                // The processor run is expected to leave SchedulerSetting.xml in the data folder.
                Assert.True(File.Exists(Path.Combine(APMS.DataFilePath, "SchedulerSetting.xml")));

                // Reopening from disk shows what the processor saved, not the test's in-memory
                // store.
                PasswordStore saved = PasswordStore.CreateContainer("container key", true, store.FileName);
                Assert.Equal("new", saved.ConfigurationObjects.Single(m => m.Type == ManagerType.DatabaseAccount).CurrentPassword);
                LogInformation done = saved.Logs.Single(l => l.PartOfJob == "Due");
                Assert.Equal(ActivityResult.Success, done.Result);
                Assert.Equal(ActivityResult.Failure, saved.Logs.Single(l => l.PartOfJob == "Lost").Result);
                // The "Due" job's log file must hold two ActivityLog elements, one for each group
                // item, and each must parse with CreateFromReader.
                Assert.Equal(2, System.Xml.Linq.XDocument.Load(done.FileName).Descendants("ActivityLog").Select(e => ActivityLog.CreateFromReader(e.ToString())).Count());
                foreach (LogInformation log in saved.Logs)
                    File.Delete(log.FileName);
            }
        }

        [Fact]
        public void ValidateGroupRefusesAnEmptyGroupAndABrokenLink()
        {
            using (var data = new TestData())
            {
                Group group;
                PasswordStore store = CreateStore(data, out group);
                var processor = new JobProcessor(store);
                Assert.True(processor.ValidateGroup(group, new List<ActivityLog>()));

                var messages = new List<ActivityLog>();
                // A group with no items fails and adds exactly one message, named after the group.
                Assert.False(processor.ValidateGroup(new Group { Name = "Empty" }, messages));
                Assert.Equal("Empty", messages.Single().Name);

                // With the login gone, the account item and the setting linked to it both lose
                // their target, so two failure messages are expected.
                store.ConfigurationObjects.RemoveAll(m => m.Type == ManagerType.DatabaseAccount);
                messages.Clear();
                Assert.False(processor.ValidateGroup(group, messages));
                Assert.All(messages, m => Assert.Equal(ActivityResult.Failure, m.Result));
                Assert.Equal(2, messages.Count);
            }
        }

        [Fact]
        public void ProcessTurnsAnUnreachableAgentIntoAFailureAndGoesOn()
        {
            using (var data = new TestData())
            {
                Group group;
                PasswordStore store = CreateStore(data, out group);
                // Port 1 is used so that calls to the agent fail.
                store.Preference.AgentPort = "1";

                // Process returns a result instead of throwing. Each item still gets a log in
                // group order, and the overall result is Failure.
                JobProcessingResult result = new JobProcessor(store).Process(group);

                Assert.Equal(ActivityResult.Failure, result.Result);
                Assert.Equal(2, result.Logs.Count);
                Assert.Equal(Operation.ChangeSqlServerAccount, result.Logs[0].Operation);
                Assert.Equal(Operation.UpdateConfigurationFile, result.Logs[1].Operation);
                // The failed change leaves the login's CurrentPassword at "old".
                Assert.Equal("old", store.ConfigurationObjects.Single(m => m.Type == ManagerType.DatabaseAccount).CurrentPassword);
            }
        }
    }
}
