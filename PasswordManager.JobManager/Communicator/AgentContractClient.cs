/*
 * Wraps a WCF channel to an agent's IAgentContract so the job manager can call it over net.tcp.
 * Each synchronous operation, and each Begin/End pair, passes its arguments unchanged to
 * ClientBase's Channel and returns what the channel returns, so channel faults reach the caller as
 * exceptions. The parameterless constructor targets this machine at JobProcessor.DefaultAgentPort.
 * The other constructor takes any binding and address; JobProcessor.CreateServiceForAgent uses it
 * with CreateBinding and an address built from a machine name and port. A Begin call returns an
 * IAsyncResult that must be handed to the matching End call to get the result.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace PasswordManager.JobManager.Communicator
{
    /// <summary>
    /// The WCF client of an agent's IAgentContract; each operation is forwarded to the channel.
    /// </summary>
    public partial class AgentContractClient : ClientBase<IAgentContract>, IAgentContract
    {
        /// <summary>
        /// A client for the agent on this machine, at the default port; callers set Endpoint.Address.
        /// </summary>
        public AgentContractClient()
            : base(CreateBinding(), new EndpointAddress(string.Format("net.tcp://localhost:{0}/AgentContract", JobProcessor.DefaultAgentPort)))
        {
        }

        public AgentContractClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        /// <summary>
        /// The agents' binding: net.tcp without transport security, with quotas large enough for
        /// whole configuration files.
        /// </summary>
        public static NetTcpBinding CreateBinding()
        {
            // Both ends of a net.tcp channel must use the same security mode, so the agent's
            // endpoint has to be configured with SecurityMode.None as well, or the channel will
            // not open.
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);
            // The default receive limit is 65536 bytes. Raising it lets large replies through,
            // such as file text from GetExplorerItemContent or long activity log arrays. It only
            // governs messages this side receives; the agent's own binding governs what it
            // accepts.
            binding.MaxReceivedMessageSize = int.MaxValue;
            // The default reader quotas of 8192 characters per string and 16384 array elements
            // would reject long configuration strings and large result arrays.
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            return binding;
        }

        /// <summary>
        /// JobProcessor.Run passes the encrypted server, the account to change and the access
        /// account, plus extra parameters such as a service name. The returned logs get their
        /// Server and Type filled in by Run.
        /// </summary>
        public PasswordManager.Interfaces.ActivityLog[] UpdateAccount(string configurationString, string passwordAccountString, string accessAccountString, string[] additionalParameters)
        {
            return base.Channel.UpdateAccount(configurationString, passwordAccountString, accessAccountString, additionalParameters);
        }

        /// <summary>
        /// Asynchronous form of UpdateAccount; the logs come from EndUpdateAccount called with the
        /// returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginUpdateAccount(string configurationString, string passwordAccountString, string accessAccountString, string[] additionalParameters, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginUpdateAccount(configurationString, passwordAccountString, accessAccountString, additionalParameters, callback, asyncState);
        }

        public PasswordManager.Interfaces.ActivityLog[] EndUpdateAccount(System.IAsyncResult result)
        {
            return base.Channel.EndUpdateAccount(result);
        }

        /// <summary>
        /// Run passes the encrypted configuration file, the account whose password goes into the
        /// setting, the encrypted setting, and rollback set to false.
        /// </summary>
        public PasswordManager.Interfaces.ActivityLog[] UpdateConfigurationSetting(string configurationString, string passwordAccountString, string settingString, bool rollback)
        {
            return base.Channel.UpdateConfigurationSetting(configurationString, passwordAccountString, settingString, rollback);
        }

        public System.IAsyncResult BeginUpdateConfigurationSetting(string configurationString, string passwordAccountString, string settingString, bool rollback, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginUpdateConfigurationSetting(configurationString, passwordAccountString, settingString, rollback, callback, asyncState);
        }

        public PasswordManager.Interfaces.ActivityLog[] EndUpdateConfigurationSetting(System.IAsyncResult result)
        {
            return base.Channel.EndUpdateConfigurationSetting(result);
        }

        /// <summary>
        /// Returns the agent machine's drives as explorer items; GetExplorerItems is then called
        /// with an item to list what lies below it.
        /// </summary>
        public PasswordManager.Interfaces.ExplorerItem[] GetAvailableDrives()
        {
            return base.Channel.GetAvailableDrives();
        }

        public System.IAsyncResult BeginGetAvailableDrives(System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetAvailableDrives(callback, asyncState);
        }

        public PasswordManager.Interfaces.ExplorerItem[] EndGetAvailableDrives(System.IAsyncResult result)
        {
            return base.Channel.EndGetAvailableDrives(result);
        }

        public PasswordManager.Interfaces.ExplorerItem[] GetExplorerItems(PasswordManager.Interfaces.ExplorerItem explorerItem)
        {
            return base.Channel.GetExplorerItems(explorerItem);
        }

        public System.IAsyncResult BeginGetExplorerItems(PasswordManager.Interfaces.ExplorerItem explorerItem, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetExplorerItems(explorerItem, callback, asyncState);
        }

        public PasswordManager.Interfaces.ExplorerItem[] EndGetExplorerItems(System.IAsyncResult result)
        {
            return base.Channel.EndGetExplorerItems(result);
        }

        public PasswordManager.Interfaces.ServiceItem[] GetServices(PasswordManager.Interfaces.ServiceItem serviceItem)
        {
            return base.Channel.GetServices(serviceItem);
        }

        public System.IAsyncResult BeginGetServices(PasswordManager.Interfaces.ServiceItem serviceItem, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetServices(serviceItem, callback, asyncState);
        }

        public PasswordManager.Interfaces.ServiceItem[] EndGetServices(System.IAsyncResult result)
        {
            return base.Channel.EndGetServices(result);
        }

        public PasswordManager.Interfaces.ScheduledTaskItem[] GetScheduledTasks(PasswordManager.Interfaces.ScheduledTaskItem serviceItem)
        {
            return base.Channel.GetScheduledTasks(serviceItem);
        }

        public System.IAsyncResult BeginGetScheduledTasks(PasswordManager.Interfaces.ScheduledTaskItem serviceItem, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetScheduledTasks(serviceItem, callback, asyncState);
        }

        public PasswordManager.Interfaces.ScheduledTaskItem[] EndGetScheduledTasks(System.IAsyncResult result)
        {
            return base.Channel.EndGetScheduledTasks(result);
        }

        /// <summary>
        /// Returns the item's content as a string; SaveExplorerItemContent writes a string back and
        /// reports the outcome as a single ActivityLog.
        /// </summary>
        public string GetExplorerItemContent(PasswordManager.Interfaces.ExplorerItem explorerItem)
        {
            return base.Channel.GetExplorerItemContent(explorerItem);
        }

        public System.IAsyncResult BeginGetExplorerItemContent(PasswordManager.Interfaces.ExplorerItem explorerItem, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetExplorerItemContent(explorerItem, callback, asyncState);
        }

        public string EndGetExplorerItemContent(System.IAsyncResult result)
        {
            return base.Channel.EndGetExplorerItemContent(result);
        }

        public PasswordManager.Interfaces.ActivityLog SaveExplorerItemContent(PasswordManager.Interfaces.ExplorerItem explorerItem, string content)
        {
            return base.Channel.SaveExplorerItemContent(explorerItem, content);
        }

        public System.IAsyncResult BeginSaveExplorerItemContent(PasswordManager.Interfaces.ExplorerItem explorerItem, string content, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSaveExplorerItemContent(explorerItem, content, callback, asyncState);
        }

        public PasswordManager.Interfaces.ActivityLog EndSaveExplorerItemContent(System.IAsyncResult result)
        {
            return base.Channel.EndSaveExplorerItemContent(result);
        }

        /// <summary>
        /// Sends a message to the agent and returns its ConnectionTestResult, which shows whether a
        /// client built for a machine can reach an agent there.
        /// </summary>
        public PasswordManager.Interfaces.ConnectionTestResult TestConnection(string message)
        {
            return base.Channel.TestConnection(message);
        }

        public System.IAsyncResult BeginTestConnection(string message, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginTestConnection(message, callback, asyncState);
        }

        public PasswordManager.Interfaces.ConnectionTestResult EndTestConnection(System.IAsyncResult result)
        {
            return base.Channel.EndTestConnection(result);
        }
    }
}
