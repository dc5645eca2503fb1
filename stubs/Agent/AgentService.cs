// Stand-in for the remote agent service: does each operation on this machine. Accounts are handed
// to the plug-ins in this tree by type; scheduled tasks come from the Task Scheduler stand-in and
// services are the scripts in /etc/init.d.
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using PasswordManager.Interfaces;
using PasswordManager.JobManager.Communicator;
using PasswordManager.SqlAccountAddin;
using PasswordManager.TaskSchedulerAddin;

namespace PasswordManager.Agent
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, IncludeExceptionDetailInFaults = true)]
    public class AgentService : IAgentContract
    {
        private const string ServicesFolder = "/etc/init.d";

        public ActivityLog[] UpdateAccount(string configurationString, string passwordAccountString, string accessAccountString, string[] additionalParameters)
        {
            Manager server = Extensions.DecryptManager(configurationString);
            Manager account = Extensions.DecryptManager(passwordAccountString);
            Manager access = Extensions.DecryptManager(accessAccountString);
            IPasswordAccount plugin = null;
            if (account.Type == ManagerType.DatabaseAccount || account.Type == ManagerType.OracleAccount)
                plugin = new ManageSqlServerAccount();
            else if (account.Type == ManagerType.TaskScheduler)
                plugin = new ManageTaskScheduler();
            if (plugin == null)
                return new[] { CreateLog(account.Name, Operation.Unknown, ActivityResult.Failure, string.Format("This agent has no plug-in for {0}.", account.Type)) };
            return new[] { plugin.ChangePassword(server, account, access) };
        }

        /// <summary>
        /// Puts the account's new password (its current one on a rollback) between the setting's
        /// start and end markers in the file at the file's Path.
        /// </summary>
        public ActivityLog[] UpdateConfigurationSetting(string configurationString, string passwordAccountString, string settingString, bool rollback)
        {
            Manager file = Extensions.DecryptManager(configurationString);
            Manager account = Extensions.DecryptManager(passwordAccountString);
            ConfigurationFileSetting setting = Extensions.DecryptSetting(settingString);
            try
            {
                string content = File.ReadAllText(file.Path);
                string startMarker = string.Format(PasswordStore.StartMarkerFormat, setting.MarkerIndex);
                string endMarker = string.Format(PasswordStore.EndMarkerFormat, setting.MarkerIndex);
                int start = content.IndexOf(startMarker, StringComparison.Ordinal);
                int end = start < 0 ? -1 : content.IndexOf(endMarker, start + startMarker.Length, StringComparison.Ordinal);
                if (end < 0)
                    throw new InvalidOperationException(string.Format("The markers of setting {0} are not in {1}.", setting.MarkerIndex, file.Path));
                start += startMarker.Length;
                string password = rollback ? account.CurrentPassword : account.NewPassword;
                File.WriteAllText(file.Path, content.Substring(0, start) + password + content.Substring(end));
                return new[] { CreateLog(setting.Name, Operation.UpdateConfigurationFile, ActivityResult.Success, "The setting was updated.") };
            }
            catch (Exception ex)
            {
                return new[] { CreateLog(setting.Name, Operation.UpdateConfigurationFile, ActivityResult.Failure, ex.Message) };
            }
        }

        public ExplorerItem[] GetAvailableDrives()
        {
            return DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Fixed).Select(d => new ExplorerItem { Name = d.Name, Type = "Drive" }).ToArray();
        }

        public ExplorerItem[] GetExplorerItems(ExplorerItem explorerItem)
        {
            return Directory.GetDirectories(explorerItem.Name).OrderBy(n => n).Select(n => new ExplorerItem { Name = n, Type = "Folder" })
                .Concat(Directory.GetFiles(explorerItem.Name).OrderBy(n => n).Select(n => new ExplorerItem { Name = n, Type = "File" })).ToArray();
        }

        public ServiceItem[] GetServices(ServiceItem serviceItem)
        {
            if (serviceItem != null || !Directory.Exists(ServicesFolder))
                return new ServiceItem[0];
            return Directory.GetFiles(ServicesFolder).Select(Path.GetFileName).OrderBy(n => n)
                .Select(n => new ServiceItem { Name = n, DisplayName = n, Type = "Service" }).ToArray();
        }

        public ScheduledTaskItem[] GetScheduledTasks(ScheduledTaskItem serviceItem)
        {
            if (serviceItem != null)
                return new ScheduledTaskItem[0];
            using (ScheduledTasks tasks = new ScheduledTasks())
                return tasks.GetTaskNames().Select(n => new ScheduledTaskItem { Name = n, DisplayName = n, Type = "Task" }).ToArray();
        }

        public string GetExplorerItemContent(ExplorerItem explorerItem)
        {
            return File.ReadAllText(explorerItem.Name);
        }

        public ActivityLog SaveExplorerItemContent(ExplorerItem explorerItem, string content)
        {
            File.WriteAllText(explorerItem.Name, content);
            return CreateLog(explorerItem.Name, Operation.UpdateConfigurationFile, ActivityResult.Success, "The file was saved.");
        }

        public ConnectionTestResult TestConnection(string message)
        {
            return new ConnectionTestResult { IncomingMessage = message, TimeStamp = DateTime.Now };
        }

        private static ActivityLog CreateLog(string name, Operation operation, ActivityResult result, string message)
        {
            return new ActivityLog
            {
                Name = name,
                Operation = operation,
                Result = result,
                Severity = result == ActivityResult.Success ? Severity.Information : Severity.Error,
                Message = message,
                Time = DateTime.Now,
                Server = Environment.MachineName
            };
        }

        // The asynchronous forms belong to the client's side of the contract; this agent answers
        // every call through the synchronous operations above.
        public IAsyncResult BeginUpdateAccount(string configurationString, string passwordAccountString, string accessAccountString, string[] additionalParameters, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public ActivityLog[] EndUpdateAccount(IAsyncResult result) { throw new NotSupportedException(); }
        public IAsyncResult BeginUpdateConfigurationSetting(string configurationString, string passwordAccountString, string settingString, bool rollback, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public ActivityLog[] EndUpdateConfigurationSetting(IAsyncResult result) { throw new NotSupportedException(); }
        public IAsyncResult BeginGetAvailableDrives(AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public ExplorerItem[] EndGetAvailableDrives(IAsyncResult result) { throw new NotSupportedException(); }
        public IAsyncResult BeginGetExplorerItems(ExplorerItem explorerItem, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public ExplorerItem[] EndGetExplorerItems(IAsyncResult result) { throw new NotSupportedException(); }
        public IAsyncResult BeginGetServices(ServiceItem serviceItem, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public ServiceItem[] EndGetServices(IAsyncResult result) { throw new NotSupportedException(); }
        public IAsyncResult BeginGetScheduledTasks(ScheduledTaskItem serviceItem, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public ScheduledTaskItem[] EndGetScheduledTasks(IAsyncResult result) { throw new NotSupportedException(); }
        public IAsyncResult BeginGetExplorerItemContent(ExplorerItem explorerItem, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public string EndGetExplorerItemContent(IAsyncResult result) { throw new NotSupportedException(); }
        public IAsyncResult BeginSaveExplorerItemContent(ExplorerItem explorerItem, string content, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public ActivityLog EndSaveExplorerItemContent(IAsyncResult result) { throw new NotSupportedException(); }
        public IAsyncResult BeginTestConnection(string message, AsyncCallback callback, object asyncState) { throw new NotSupportedException(); }
        public ConnectionTestResult EndTestConnection(IAsyncResult result) { throw new NotSupportedException(); }
    }
}
