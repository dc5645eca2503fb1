/*
 * Holds the fixed texts and paths that the user interface shows or builds when it deploys an
 * agent, removes it, tests a connection or marks a tab as changed. The values are grouped into
 * static classes by use: deployment texts and paths, message box bodies, message box titles, tab
 * labels and a marker. Texts with {0}, {1} or {2} are format strings, and callers must supply that
 * many arguments or string.Format throws a FormatException.
 */
namespace PasswordManager.UserInterface
{
    /// <summary>
    /// Texts and paths used when the agent is deployed to or removed from a server.
    /// </summary>
    public static class MessageConstants
    {
        public const string ACCESS_URL_TEMPLATE = "net.tcp://{0}:9988/AgentContract";

        public const string CM_CAPTION = "Agent deployment";

        // Deployment paths: the agent binaries are copied from SYSTEM_ROOT_DEPLOY to
        // \\machine\SERVICE_ROOT_DEFAULT, which the machine itself sees as SERVICE_ROOT_LOCAL.
        // A null account makes the service run as LocalSystem.
        public const string SYSTEM_ROOT_DEPLOY = "Agent";
        /// <summary>
        /// This is the UNC prefix. Joined with a machine name and SERVICE_ROOT_DEFAULT it gives
        /// \\srv01\C$\Program Files\APMS\Agent, which uses the C$ administrative share.
        /// </summary>
        public const string SYSTEM_ROOT_DEPLOY_UNC = @"\\";
        public const string SERVICE_ROOT_DEFAULT = @"C$\Program Files\APMS\Agent";
        /// <summary>
        /// Unlike SERVICE_ROOT_DEFAULT, this path ends with a backslash, so adding
        /// SERVICE_BINARY_EXE gives C:\Program Files\APMS\Agent\PasswordManager.Agent.exe.
        /// </summary>
        public const string SERVICE_ROOT_LOCAL = @"C:\Program Files\APMS\Agent\";
        public const string SERVICE_BINARY_EXE = "PasswordManager.Agent.exe";
        public const string SERVICE_DESCRIPTION = "Password Manager agent";
        public const string SERVICE_DEFAULT_ACCOUNT = null;

        public const string S_DEPLOY_START = "Deploying the agent for server {0}.";
        public const string S_IMPERSONATE_START = "Impersonating {0} on {1}.";
        public const string S_IMPERSONATE_FAILED = "Impersonation failed.";
        public const string S_IMPERSONATE_UNDO = "Impersonation ended.";
        public const string S_BINARY_FILE_COPY = "Copying the agent files.";
        public const string S_BINARY_INSTALL = "Installing the agent service.";
        public const string S_INSTALL_WINDOWS_AGENT_FAILED = "The agent service could not be installed.";
        public const string S_INSTALL_WINDOWS_AGENT_SUCCEEDED = "The agent service was installed.";
        public const string S_START_SERVICE = "Starting the agent service.";
        public const string S_DEPLOY_SUCCESS = "The agent was deployed to {0}.";
        public const string S_FAILED_READY_SERVICE = "The agent service could not be started.";
        public const string S_DEPLOY_PARTIAL_SUCCESS = "The agent was installed on {0}, but its service could not be started.";
        public const string S_DEPLOY_END = "Agent deployment finished.";
        public const string S_UNDEPLOY_START = "Removing the agent from server {0}.";
        public const string S_DEL_ALREADY_INSTALLED_SERVICE = "Removing the agent service.";
        public const string S_DEL_ALREADY_INSTALLED_BIN = "Deleting the agent files.";
        public const string S_UNDEPLOY_SUCCESS = "The agent was removed from {0}.";
        public const string S_UNINSTALL_AGENT_FAILED = "The agent service could not be removed.";
        public const string S_UNDEPLOY_END = "Agent removal finished.";
    }

    /// <summary>
    /// Inside this namespace the simple name Message resolves to this class and not to
    /// System.Windows.Forms.Message, because types in the enclosing namespace take precedence over
    /// imported ones.
    /// </summary>
    public static class Message
    {
        public const string AgentAlreadyDeployed = "The agent is already deployed on this server. Deploy it again?";
        public const string DeployAgent_Failed = "The agent could not be deployed: {0}";
        /// <summary>
        /// This text needs three arguments: the machine, the time and the version. The \r\n pairs
        /// put each of them on its own line in a message box.
        /// </summary>
        public const string ConnectionSuccess = "Connected to the agent on {0}.\r\nTime: {1}\r\nVersion: {2}";
        public const string ConnectionFailed = "Could not connect to the agent: {0}";
        public const string AgentNotDeployed = "The agent is not deployed on this server.";
        public const string AgentUninstallWarning = "Remove the agent from {0}?";
        public const string AgentUninstallFailed = "The agent could not be removed: {0}";
        public const string ScheduledTimeCannotBePassed = "The scheduled time cannot be in the past.";
        public const string SelectGroup = "Select a group for the job.";
    }

    public static class MessageBoxTitle
    {
        public const string DeployAgent = "Deploy agent";
        public const string ConnectionSucess = "Connection succeeded";
        public const string TestConnection = "Test connection";
        public const string Uninstall_Agent = "Uninstall agent";
        public const string ScheduledForm = "Scheduled job";
    }

    /// <summary>
    /// Inside this namespace the simple name Label means this class and not the WinForms Label
    /// control.
    /// </summary>
    public static class Label
    {
        public const string TabConfigureJob = "{0}";
        /// <summary>
        /// This takes the title in {0} and a second value in {1}. Formatted with CHANGEDMARKER, the
        /// title "Job1" becomes "Job1 *".
        /// </summary>
        public const string TabConfigureJobHasChanged = "{0} {1}";
    }

    public static class Utilities
    {
        /// <summary>
        /// Appended to a tab title while its editor has unsaved changes.
        /// </summary>
        public const string CHANGEDMARKER = "*";
    }
}
