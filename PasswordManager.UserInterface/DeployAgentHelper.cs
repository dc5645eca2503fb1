/*
 * Installs or removes the agent as a Windows service on the machine described by a server Manager,
 * acting as the access account that server links to. Deploy and UnInstall both look up that
 * account in the password store and impersonate it through LogonUser. They then drive the service
 * through WMI, record IsDeployed on the server, save through the parent form and undo the
 * impersonation. Deploy also copies the agent binaries to the machine over a network path, then
 * installs and starts the service. The impersonation context is the only state shared between
 * calls, and TerminateImpersonation clears it so repeated calls do nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;
using System.Security.Principal;
using PasswordManager.Interfaces;
using System.Linq;

namespace PasswordManager.UserInterface
{
    /// <summary>
    /// For deploying the agent to production box
    /// </summary>
    public class DeployAgentHelper : IDisposable
    {
        internal const int AccessDenied = 2;
        internal const int DependentServicesRunning = 3;
        internal const int InvalidServiceControl = 4;
        internal const int ServiceCannotAcceptControl = 5;
        internal const int ServiceRequestTimeout = 7;
        internal const int UnknownFailure = 8;
        internal const int PathNotFound = 9;
        internal const int Succeeded = 0;

        /// <summary>
        /// Logon method that uses the user string and password.
        /// Returns 1 if successfull
        /// </summary>
        [DllImport("advapi32.dll")]
        public static extern int LogonUser(string lpszUserName, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, ref IntPtr phToken);

        /// <summary>
        /// Duplicates an access token.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public extern static int DuplicateToken(System.IntPtr hToken, int impersonationLevel, ref IntPtr hNewToken);

        /// <summary>
        /// Reverts all permissions
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern bool RevertToSelf();

        /// <summary>
        /// This method is used to close the handle after all operations have been completed.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern bool CloseHandle(IntPtr handle);

        private readonly PasswordStore passwordContainer;
        private readonly Manager server;
        private readonly MainForm parentForm;
        /// <summary>
        /// Set by InitializeImpersonation and cleared by TerminateImpersonation; non-null exactly
        /// while the access account is being impersonated.
        /// </summary>
        private WindowsImpersonationContext impersonationContext;

        /// <summary>
        /// Initializes an instance of DeployAgentHelper
        /// </summary>
        /// <param name="passwordContainer">PasswordStore object</param>
        /// <param name="server">Manager object</param>
        /// <param name="parentForm">MainForm object</param>
        public DeployAgentHelper(PasswordStore passwordContainer, Manager server, MainForm parentForm)
        {
            this.passwordContainer = passwordContainer;
            this.server = server;
            this.parentForm = parentForm;
        }

        /// <summary>
        /// Deploy the agent. Uses Windows Managment Instrumentation to deploy the agent, set credentials as required.
        /// </summary>
        /// <returns>True on success. No validation currently.</returns>
        public bool Deploy()
        {
            LogWriter.WriteDebug(MessageConstants.S_DEPLOY_START, server.Name);
            // The access account is the stored Manager whose Identifier equals the server's
            // LinksToAccessAccount; its name and password are used both to log on and for remote
            // WMI.
            Manager access = passwordContainer.ConfigurationObjects.FirstOrDefault(
                                                delegate(Manager manager)
                                                {
                                                    return manager.Identifier == server.LinksToAccessAccount;
                                                });

            LogWriter.WriteDebug(MessageConstants.S_IMPERSONATE_START, access.Name, server.MachineName);


            // The target machine name is passed as the logon domain, so the account name is
            // qualified by that machine.
            bool isSuccess = InitializeImpersonation(access.AccountName, server.MachineName, access.CurrentPassword);

            // On a failed logon nothing has changed yet, so the method returns before the try
            // block and there is no impersonation to undo.
            if (!isSuccess)
            {
                LogWriter.WriteDebug(MessageConstants.S_IMPERSONATE_FAILED);
                return false;
            }

            try
            {
                WmiService serviceController;

                // A case-insensitive match with the local computer name means the service is
                // local, so WMI gets null credentials and runs as the current identity.
                if (string.Compare(server.MachineName, Environment.MachineName, true) == 0)
                {
                    serviceController = new WmiService(new WmiAccess(null, null));
                }
                else
                {
                    serviceController = new WmiService(new WmiAccess(access.AccountName, access.CurrentPassword));
                }
                string serviceDescription = MessageConstants.SERVICE_DESCRIPTION;
                string serviceName = @"PasswordManager_QJ";
                string serviceBinaryPath = System.IO.Path.Combine(MessageConstants.SYSTEM_ROOT_DEPLOY_UNC + server.MachineName, MessageConstants.SERVICE_ROOT_DEFAULT);

                // Any existing copy of the service is stopped and removed first; errors there are
                // swallowed so that a first deployment, with no service present, still proceeds.
                UnInstallAgent(serviceController, serviceName);

                LogWriter.WriteDebug(MessageConstants.S_BINARY_FILE_COPY);

                // The target folder is reached through the UNC prefix plus the machine name and is
                // created if absent before the local deploy folder is copied into it.
                if (!Directory.Exists(serviceBinaryPath))
                {
                    Directory.CreateDirectory(serviceBinaryPath);
                }

                //binaries are available in the local disk, directly copy from there.
                TCopyDirectory.Copy(MessageConstants.SYSTEM_ROOT_DEPLOY, serviceBinaryPath);
                var serviceBinaryName = MessageConstants.SERVICE_BINARY_EXE;
                var serviceAccountName = MessageConstants.SERVICE_DEFAULT_ACCOUNT;
                var servicePassword = string.Empty;

                // By default the service runs under the default account with an empty password; a
                // server not set to UseLocalSystem supplies its own account name and current
                // password instead.
                if (!server.UseLocalSystem)
                {
                    serviceAccountName = server.AccountName;
                    servicePassword = server.CurrentPassword;
                }

                LogWriter.WriteDebug(MessageConstants.S_BINARY_INSTALL);
                // The service is registered for automatic start with a path built from
                // SERVICE_ROOT_LOCAL and the exe name, not with the UNC copy path.
                ServiceReturnCode installStatus = serviceController.Install(server.MachineName, serviceName, serviceDescription, MessageConstants.SERVICE_ROOT_LOCAL + serviceBinaryName, ServiceStartMode.Automatic, serviceAccountName, servicePassword, null);
                // An install failure returns false; the finally block still undoes the
                // impersonation.
                if (installStatus != ServiceReturnCode.Success)
                {
                    LogWriter.WriteDebug(MessageConstants.S_INSTALL_WINDOWS_AGENT_FAILED);
                    return false;
                }
                LogWriter.WriteDebug(MessageConstants.S_INSTALL_WINDOWS_AGENT_SUCCEEDED);

                // Deployment is recorded and saved before the start attempt, so a service that
                // installs but fails to start still counts as deployed, and Deploy returns true
                // after showing the partial-success message.
                server.IsDeployed = true;
                server.LastModifiedDate = DateTime.Now;
                parentForm.Save();

                LogWriter.WriteDebug(MessageConstants.S_START_SERVICE);
                var scStartStatus = serviceController.Start(server.MachineName, serviceName);

                string messageBoxText = string.Format(MessageConstants.S_DEPLOY_SUCCESS, server.MachineName);
                MessageBoxIcon icon = MessageBoxIcon.Information;

                if (scStartStatus != ServiceReturnCode.Success)
                {
                    LogWriter.WriteDebug(MessageConstants.S_FAILED_READY_SERVICE);
                    messageBoxText = string.Format(MessageConstants.S_DEPLOY_PARTIAL_SUCCESS, server.MachineName);
                    icon = MessageBoxIcon.Stop;
                }
                else
                {
                    LogWriter.WriteDebug(messageBoxText);

                }

                MessageBox.Show(messageBoxText, MessageConstants.CM_CAPTION, MessageBoxButtons.OK, icon);
            }
            finally
            {
                LogWriter.WriteDebug(MessageConstants.S_IMPERSONATE_UNDO);

                TerminateImpersonation();
            }

            LogWriter.WriteDebug(MessageConstants.S_DEPLOY_END);

            return true;
        }

        /// <summary>
        /// Stops, then uninstalls, the named service and ignores every exception, so Deploy works
        /// whether or not an earlier install exists.
        /// </summary>
        private void UnInstallAgent(WmiService serviceController, string serviceName)
        {
            try
            {
                serviceController.Stop(server.MachineName, serviceName);
                serviceController.Uninstall(server.MachineName, serviceName);
            }
            catch { }
        }

        /// <summary>
        /// Uninstalls the agent from the agent box.
        /// <returns>True if uninstall succeeds; False otherwise.</returns>
        /// </summary>
        public bool UnInstall()
        {
            LogWriter.WriteDebug(MessageConstants.S_UNDEPLOY_START, server.Name);
            Manager access = passwordContainer.ConfigurationObjects.FirstOrDefault(
                                                delegate(Manager manager)
                                                {
                                                    return manager.Identifier == server.LinksToAccessAccount;
                                                });

            LogWriter.WriteDebug(MessageConstants.S_IMPERSONATE_START, access.Name, server.MachineName);
            bool isSuccess = InitializeImpersonation(access.AccountName, server.MachineName, access.CurrentPassword);


            if (!isSuccess)
            {
                LogWriter.WriteDebug(MessageConstants.S_IMPERSONATE_FAILED);
                return false;
            }

            WmiService serviceController;
            if (string.Compare(server.MachineName, Environment.MachineName, true) == 0)
            {
                serviceController = new WmiService(new WmiAccess(null, null));
            }
            else
            {
                serviceController = new WmiService(new WmiAccess(access.AccountName, access.CurrentPassword));
            }

            string serviceName = @"PasswordManager_QJ";
            string serviceBinaryPath = System.IO.Path.Combine(MessageConstants.SYSTEM_ROOT_DEPLOY_UNC + server.MachineName, MessageConstants.SERVICE_ROOT_DEFAULT);

            // Exceptions from Stop or Uninstall here propagate to the caller; Dispose undoes any
            // impersonation still active.
            LogWriter.WriteDebug(MessageConstants.S_DEL_ALREADY_INSTALLED_SERVICE);
			serviceController.Stop(server.MachineName, serviceName);
			ServiceReturnCode unInstallStatus = serviceController.Uninstall(server.MachineName, serviceName);

            var messageBoxIcon = MessageBoxIcon.Information;
            string messageBoxText;

            if (unInstallStatus == ServiceReturnCode.Success)
			{
                LogWriter.WriteDebug(MessageConstants.S_DEL_ALREADY_INSTALLED_BIN);
                // The binaries are deleted only after a successful uninstall, and IsDeployed is
                // cleared and saved in the same branch.
                if (Directory.Exists(serviceBinaryPath)) // incase the service has been manually uninstalled
                {
                    Directory.Delete(serviceBinaryPath, true);
                }
                server.IsDeployed = false;
                parentForm.Save();
                messageBoxText = string.Format(MessageConstants.S_UNDEPLOY_SUCCESS, server.MachineName);
                LogWriter.WriteDebug(messageBoxText);
            }
			else
			{
				// On failure the binary folder and the IsDeployed flag are left as they were.
				messageBoxText = MessageConstants.S_UNINSTALL_AGENT_FAILED;
				messageBoxIcon = MessageBoxIcon.Stop;
                LogWriter.WriteDebug(messageBoxText);
			}

            MessageBox.Show(messageBoxText, MessageConstants.CM_CAPTION, MessageBoxButtons.OK, messageBoxIcon);

            LogWriter.WriteDebug(MessageConstants.S_IMPERSONATE_UNDO);
            TerminateImpersonation();

            LogWriter.WriteDebug(MessageConstants.S_UNDEPLOY_END);

            // An uninstall failure is reported through the message box and the result.
            return unInstallStatus == ServiceReturnCode.Success;
        }

        /// <summary>
        /// Cleanup
        /// </summary>
        public void Dispose()
        {
            // Undoes any impersonation still active and does nothing otherwise, because
            // TerminateImpersonation checks the context for null.
            TerminateImpersonation();
        }

        private bool InitializeImpersonation(string userName, string domain, string password)
        {
            IntPtr tokenHandle = IntPtr.Zero;

            // Get handle to token
            if (LogonUser(userName, domain, password, 9, 0, ref tokenHandle) != 0)
            {
                WindowsIdentity tempWindowsIdentity = new WindowsIdentity(tokenHandle);
                // Impersonate applies the token to the current thread, and the returned context is
                // kept so TerminateImpersonation can revert it.
                impersonationContext = tempWindowsIdentity.Impersonate();
                if (impersonationContext != null)
                {
                    return true;
                }
            }

            // Reached only when logon or impersonation failed; the handle is closed if LogonUser
            // produced one, and false is returned.
            if (tokenHandle != IntPtr.Zero)
            {
                CloseHandle(tokenHandle);
            }

            return false;
        }

        private void TerminateImpersonation()
        {
            // Undo reverts the thread to its own identity, and nulling the field makes a second
            // call, such as from Deploy's finally block and then from Dispose, harmless.
            if (impersonationContext != null)
            {
                impersonationContext.Undo();
                impersonationContext.Dispose();

                impersonationContext = null;
            }
        }
    }
}
