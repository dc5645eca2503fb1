/*
 * Turns each item of a Group into one or more Change records, checks that each can be made, and
 * then either reports the broken ones (ValidateGroup) or runs them one by one through a new agent
 * client (Process, then Run). Every lookup of managers, servers and accounts goes through the
 * PasswordStore given to the constructor. A change that cannot be made carries an Error string,
 * which Run turns into a failure log without calling any agent. Process gathers all logs into a
 * JobProcessingResult and promotes NewPassword to CurrentPassword only for accounts whose changes
 * all succeeded. SaveLog then writes that result to an XML file and records it in the store.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using Extensions = PasswordManager.Interfaces.Extensions;
using PasswordManager.Interfaces;
using PasswordManager.JobManager.Communicator;

namespace PasswordManager.JobManager
{
    /// <summary>
    /// Validates a group and changes its passwords, item by item in the group's order, through the
    /// agent on each item's server.
    /// </summary>
    public class JobProcessor
    {
        /// <summary>
        /// Used when the container has no readable AgentPort preference, and by
        /// AgentContractClient's parameterless constructor.
        /// </summary>
        public const int DefaultAgentPort = 9988;

        /// <summary>
        /// Source of every lookup in Resolve and ResolveSetting, and of the port preference that
        /// Run uses when it creates agent clients.
        /// </summary>
        private readonly PasswordStore m_PasswordStore;

        public JobProcessor(PasswordStore passwordStore)
        {
            m_PasswordStore = passwordStore;
        }

        /// <summary>
        /// Adds one failure entry per broken item to logMessages; true when there is none.
        /// </summary>
        public bool ValidateGroup(Group group, List<ActivityLog> logMessages)
        {
            // The list may already hold entries, so the result compares against this starting
            // count rather than against zero.
            int count = logMessages.Count;
            if (group.Items.Count == 0)
                logMessages.Add(CreateLog(Operation.ValidateGroup, ManagerType.Group, group.Name, null, "The group has no items."));
            // Only changes that carry an Error add an entry. Items that resolve to nothing, such
            // as servers or access accounts, pass silently.
            foreach (Change change in group.Items.SelectMany(Resolve).Where(c => c.Error != null))
                logMessages.Add(CreateLog(Operation.ValidateGroup, change.Type, change.Name, change.MachineName, change.Error));
            return logMessages.Count == count;
        }

        /// <summary>
        /// Runs every item; a failed item becomes a failure entry and the next one goes on. The
        /// accounts whose changes all succeeded get the new password as their current one.
        /// </summary>
        public JobProcessingResult Process(Group group)
        {
            JobProcessingResult result = new JobProcessingResult();
            Dictionary<Manager, bool> changed = new Dictionary<Manager, bool>();
            // Changes run in the group's item order. One item can expand into several changes, one
            // per setting of a file or one per machine of a common account.
            foreach (Change change in group.Items.SelectMany(Resolve))
            {
                List<ActivityLog> logs = Run(change);
                result.Logs.AddRange(logs);
                if (change.ChangesPassword)
                {
                    bool succeeded;
                    // An account counts as changed only if every change for it succeeded. For
                    // example, a common account on two machines: the first change succeeds and
                    // gives true; the second fails and gives true && false = false. Once false,
                    // the value stays false. Setting, service and task changes leave
                    // ChangesPassword false; they push an existing password and do not rotate one.
                    changed[change.Manager] = (!changed.TryGetValue(change.Manager, out succeeded) || succeeded)
                        && logs.All(l => l.Result == ActivityResult.Success);
                }
            }
            // Passwords rotate only after every change has run, so a failure on a later machine
            // still blocks promotion for that account.
            foreach (Manager account in changed.Where(c => c.Value).Select(c => c.Key))
            {
                account.OldPassword = account.CurrentPassword;
                account.CurrentPassword = account.NewPassword;
                account.LastModifiedDate = DateTime.Now;
            }
            // With no logs at all, as for a group made only of servers, Result keeps its default
            // value.
            if (result.Logs.Count > 0)
                result.Result = result.Logs.All(l => l.Result == ActivityResult.Success) ? ActivityResult.Success : ActivityResult.Failure;
            return result;
        }

        /// <summary>
        /// Adds the run's entry to the container's logs and writes its activities to the log file
        /// that the logs screen reads. The container itself is saved by the caller.
        /// </summary>
        public static void SaveLog(PasswordStore passwordStore, Group group, string jobName, JobProcessingResult result)
        {
            LogInformation log = new LogInformation
            {
                Identifier = Extensions.CreateIdentifier(),
                GroupIdentifier = group == null ? null : group.Identifier,
                GroupName = group == null ? null : group.Name,
                Date = DateTime.Now,
                PartOfJob = jobName,
                Result = result.Result
            };
            // Each run gets its own file, named after the new log identifier, under
            // APMS.LogFilePath.
            log.FileName = Path.Combine(APMS.LogFilePath, log.Identifier + ".xml");
            // JobProcessingResult.Logs can be set to null through its setter; in that case an
            // empty ActivityLogs element is written.
            IEnumerable<ActivityLog> logs = result.Logs ?? new List<ActivityLog>();
            // Each ActivityLog's ToString output is parsed as XML, so a log whose text is not
            // well-formed makes XElement.Parse throw. Because the Add comes after, the store then
            // gets no entry.
            new XDocument(new XElement("ActivityLogs", logs.Select(l => XElement.Parse(l.ToString())))).Save(log.FileName);
            passwordStore.Logs.Add(log);
        }

        public static AgentContractClient CreateServiceForAgent(PasswordStore passwordStore, Manager server)
        {
            // Same rule as Change.MachineName: the machine name if set, otherwise the IP address.
            string machineName = string.IsNullOrEmpty(server.MachineName) ? server.MachineIPAddress : server.MachineName;
            if (string.IsNullOrEmpty(machineName))
                throw new ArgumentException(string.Format("The server '{0}' has no machine name.", server.Name));
            return CreateServiceForAgent(passwordStore, machineName);
        }

        /// <summary>
        /// A new client of the agent at net.tcp://machine:port/AgentContract; the port is the
        /// container's AgentPort preference, else 9988.
        /// </summary>
        public static AgentContractClient CreateServiceForAgent(PasswordStore passwordStore, string machineName)
        {
            int port;
            if (passwordStore == null || passwordStore.Preference == null || !int.TryParse(passwordStore.Preference.AgentPort, out port))
                port = DefaultAgentPort;
            EndpointAddress address = new EndpointAddress(string.Format("net.tcp://{0}:{1}/AgentContract", machineName, port));
            // Every call builds a new client, and the caller must Close it; Run does so after its
            // single call.
            return new AgentContractClient(AgentContractClient.CreateBinding(), address);
        }

        public static AgentContractClient CreateServiceForLinkedServer(PasswordStore passwordStore, Manager manager)
        {
            // Resolves the manager's server through the store, then uses that server's machine
            // name or IP address.
            Manager server = passwordStore.FindServer(manager);
            if (server == null)
                throw new InvalidOperationException(string.Format("'{0}' is linked to no server.", manager.Name));
            return CreateServiceForAgent(passwordStore, server);
        }

        private List<ActivityLog> Run(Change change)
        {
            // Errors found by Resolve or Check become a single failure log, and no agent is
            // contacted.
            if (change.Error != null)
                return new List<ActivityLog> { CreateLog(OperationOf(change.Type), change.Type, change.Name, change.MachineName, change.Error) };
            try
            {
                // Any exception from building the client, from the call or from Close is caught
                // below, and its message becomes the failure log.
                AgentContractClient client = CreateServiceForAgent(m_PasswordStore, change.Server);
                // A change with a setting writes the password into a configuration file. Any other
                // change updates an account, with Parameters carrying the service name for service
                // accounts and an empty array otherwise.
                ActivityLog[] logs = change.Setting != null
                    ? client.UpdateConfigurationSetting(Extensions.EncryptManager(change.Manager), Extensions.EncryptManager(change.Account), Extensions.EncryptSetting(change.Setting), false)
                    : client.UpdateAccount(Extensions.EncryptManager(change.Server), Extensions.EncryptManager(change.Manager), Extensions.EncryptManager(change.Account), change.Parameters);
                client.Close();
                foreach (ActivityLog log in logs)
                {
                    // A server name the agent reported is kept. Type is always overwritten, so
                    // setting changes log as ConfigurationFileSetting.
                    log.Server = log.Server ?? change.MachineName;
                    log.Type = change.Type;
                }
                return logs.ToList();
            }
            catch (Exception ex)
            {
                return new List<ActivityLog> { CreateLog(OperationOf(change.Type), change.Type, change.Name, change.MachineName, ex.Message) };
            }
        }

        /// <summary>
        /// The changes that one group item stands for: a setting, each setting of a file, each
        /// machine of a common account, or one account on its server.
        /// </summary>
        private IEnumerable<Change> Resolve(GroupType item)
        {
            // For a setting item, ParentIdentifier names the file and LinksToIdentifier names the
            // setting inside it.
            if (item.Type == ManagerType.ConfigurationFileSetting)
            {
                Manager file = m_PasswordStore.FindManager(item.ParentIdentifier);
                if (file == null)
                    return new[] { new Change { Type = item.Type, Name = item.LinksToIdentifier, Error = "The setting's file is not in the container." } };
                return new[] { ResolveSetting(file, file.FindSetting(item.LinksToIdentifier), item.LinksToIdentifier) };
            }
            Manager manager = m_PasswordStore.FindManager(item.LinksToIdentifier);
            if (manager == null)
                return new[] { new Change { Type = item.Type, Name = item.LinksToIdentifier, Error = "The item links to nothing in the container." } };
            switch (manager.Type)
            {
                // These types are containers or credentials rather than targets, so they produce
                // no change and no error.
                case ManagerType.Server:
                case ManagerType.AccessAccount:
                case ManagerType.Group:
                case ManagerType.Job:
                    return new Change[0];
                case ManagerType.ConfigurationFile:
                    // Check leaves an existing Error in place, so this message reaches the log
                    // unchanged.
                    if (manager.Settings.Count == 0)
                        return new[] { Check(new Change { Manager = manager, Error = "The file has no settings." }) };
                    // ToList runs the lookups once, when Resolve is called, rather than each time
                    // the result is enumerated.
                    return manager.Settings.Select(s => ResolveSetting(manager, s, s.Identifier)).ToList();
                case ManagerType.ServiceAccount:
                    // LinksTo names the run-as account, and the server is looked up from that
                    // account rather than from the service entry. The service name is the only
                    // extra parameter.
                    Manager runAs = m_PasswordStore.FindManager(manager.LinksTo);
                    return new[] { Check(new Change { Manager = manager, Account = runAs, Server = runAs == null ? null : m_PasswordStore.FindServer(runAs), Parameters = new[] { manager.ServiceName } }) };
                case ManagerType.TaskScheduler:
                    // The server comes from the task entry itself, and the pushed password comes
                    // from LinksToServiceSchedulerAccount.
                    return new[] { Check(new Change { Manager = manager, Server = m_PasswordStore.FindServer(manager), Account = m_PasswordStore.FindManager(manager.LinksToServiceSchedulerAccount) }) };
                case ManagerType.CommonAccount:
                    // One change per listed machine, each machine's LinksToIdentifier being its
                    // server. ChangesPassword makes Check require the common account's own
                    // NewPassword.
                    return manager.Machines.Select(machine => Check(new Change { Manager = manager, ChangesPassword = true, Server = m_PasswordStore.FindManager(machine.LinksToIdentifier) })).ToList();
                default:
                    // The access account is the manager's own if it has one, otherwise its
                    // server's. Account holds it only for the agent's use, since ChangesPassword
                    // makes Check test Manager.
                    Manager server = m_PasswordStore.FindServer(manager);
                    Manager access = m_PasswordStore.FindManager(manager.LinksToAccessAccount)
                        ?? (server == null ? null : m_PasswordStore.FindManager(server.LinksToAccessAccount));
                    return new[] { Check(new Change { Manager = manager, Account = access, ChangesPassword = true, Server = server }) };
            }
        }

        private Change ResolveSetting(Manager file, ConfigurationFileSetting setting, string identifier)
        {
            // Type and Name are set explicitly because Manager is null in this case, as in
            // Resolve.
            if (setting == null)
                return new Change { Type = ManagerType.ConfigurationFileSetting, Name = identifier, Error = "The setting is not in its file." };
            // The password written into the setting belongs to the account named by
            // setting.LinksTo, and the agent is the one on the file's server.
            return Check(new Change { Manager = file, Setting = setting, Account = m_PasswordStore.FindManager(setting.LinksTo), Server = m_PasswordStore.FindServer(file) });
        }

        /// <summary>
        /// Marks a change that cannot be made: no server to reach, or no new password to apply.
        /// </summary>
        private static Change Check(Change change)
        {
            // When the change rotates the manager's own password, that manager must have a
            // NewPassword. Otherwise the linked account supplies the password to push.
            Manager passwordAccount = change.ChangesPassword ? change.Manager : change.Account;
            // The first error found wins; later checks do not overwrite it.
            if (change.Error != null)
                return change;
            // The checks run in order, so a change missing both its server and its account reports
            // only the server.
            if (change.Server == null || string.IsNullOrEmpty(change.MachineName))
                change.Error = "The item is on no server with a machine name.";
            else if (passwordAccount == null)
                change.Error = "The item's run-as or password account is not in the container.";
            else if (string.IsNullOrEmpty(passwordAccount.NewPassword))
                change.Error = string.Format("'{0}' has no new password.", passwordAccount.Name);
            return change;
        }

        /// <summary>
        /// Builds failure entries only: Result is always Failure and Severity is always Error.
        /// </summary>
        private static ActivityLog CreateLog(Operation operation, ManagerType type, string name, string server, string message)
        {
            return new ActivityLog { Operation = operation, Type = type, Name = name, Server = server, Message = message, Time = DateTime.Now, Result = ActivityResult.Failure, Severity = Severity.Error };
        }

        /// <summary>
        /// Picks the operation recorded in failure logs; types with no agent operation, such as
        /// Server, map to Unknown.
        /// </summary>
        private static Operation OperationOf(ManagerType type)
        {
            switch (type)
            {
                case ManagerType.WindowsAccount: return Operation.ChangeWindowsAccount;
                case ManagerType.ActiveDirectory: return Operation.ChangeActiveDirectoryAccount;
                case ManagerType.DatabaseAccount: return Operation.ChangeSqlServerAccount;
                case ManagerType.ServiceAccount: return Operation.ChangeServicePassword;
                case ManagerType.ConfigurationFile:
                case ManagerType.ConfigurationFileSetting: return Operation.UpdateConfigurationFile;
                case ManagerType.TaskScheduler: return Operation.ChangeTaskSchedulerPassword;
                case ManagerType.OracleAccount: return Operation.ChangeOracleAccount;
                case ManagerType.CommonAccount: return Operation.ChangeCommonAccount;
                default: return Operation.Unknown;
            }
        }

        private class Change
        {
            /// <summary>
            /// These override the derived Type and Name. They are set only for error changes that
            /// have no Manager or Setting.
            /// </summary>
            private ManagerType? m_Type;
            private string m_Name;

            public Manager Manager { get; set; }
            public Manager Server { get; set; }
            public Manager Account { get; set; }
            public ConfigurationFileSetting Setting { get; set; }
            public string[] Parameters { get; set; } = new string[0];
            public bool ChangesPassword { get; set; }
            public string Error { get; set; }

            public ManagerType Type
            {
                // A change with a setting reports ConfigurationFileSetting; otherwise it takes the
                // manager's type, so a service account change reports ServiceAccount.
                get { return m_Type ?? (Setting != null ? ManagerType.ConfigurationFileSetting : Manager.Type); }
                set { m_Type = value; }
            }

            public string Name
            {
                get { return m_Name ?? (Setting != null ? Setting.Name : Manager.Name); }
                set { m_Name = value; }
            }

            public string MachineName
            {
                // Null when there is no server, which Check reports as an error; otherwise the
                // machine name, or the IP address when the name is empty.
                get { return Server == null ? null : (string.IsNullOrEmpty(Server.MachineName) ? Server.MachineIPAddress : Server.MachineName); }
            }
        }
    }

    public class JobProcessingResult
    {
        /// <summary>
        /// Starts as an empty list, so Process can add logs without checking for null.
        /// </summary>
        public List<ActivityLog> Logs { get; set; } = new List<ActivityLog>();

        public ActivityResult Result { get; set; }
    }
}
