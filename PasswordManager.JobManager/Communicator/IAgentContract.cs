namespace PasswordManager.JobManager.Communicator {
    using System;
    using System.ServiceModel;
    
    
    /// <summary>
    ///The service contract for an active agent service.
    ///</summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://schemas.brirelio.org", ConfigurationName="Communicator.IAgentContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface IAgentContract {
        
        /// <summary>
        ///Attempts to update the account password associated with the specified credentials.
        ///</summary>
        /// <param name="configurationString">The configuration required for the connection to remote host.</param>
        /// <param name="passwordAccountString">The account and password.</param>
        /// <param name="accessAccountString">The account to use for accessing the agent.</param>
        /// <param name="additionalParameters">The additional parameters.</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.brirelio.org/IAgentContract/UpdateAccount", ReplyAction="http://schemas.brirelio.org/IAgentContract/UpdateAccountResponse")]
        PasswordManager.Interfaces.ActivityLog[] UpdateAccount(string configurationString, string passwordAccountString, string accessAccountString, string[] additionalParameters);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://schemas.brirelio.org/IAgentContract/UpdateAccount", ReplyAction="http://schemas.brirelio.org/IAgentContract/UpdateAccountResponse")]
        System.IAsyncResult BeginUpdateAccount(string configurationString, string passwordAccountString, string accessAccountString, string[] additionalParameters, System.AsyncCallback callback, object asyncState);
        
        PasswordManager.Interfaces.ActivityLog[] EndUpdateAccount(System.IAsyncResult result);
        
        /// <summary>
        ///Attempts to update the specified configuration setting.
        ///</summary>
        /// <param name="configurationString">The configuration required for the connection to remote host.</param>
        /// <param name="passwordAccountString">The account and password.</param>
        /// <param name="settingString">The setting to update.</param>
        /// <param name="rollback">True if this will perform a rollback operation.</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.brirelio.org/IAgentContract/UpdateConfigurationSetting", ReplyAction="http://schemas.brirelio.org/IAgentContract/UpdateConfigurationSettingResponse")]
        PasswordManager.Interfaces.ActivityLog[] UpdateConfigurationSetting(string configurationString, string passwordAccountString, string settingString, bool rollback);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://schemas.brirelio.org/IAgentContract/UpdateConfigurationSetting", ReplyAction="http://schemas.brirelio.org/IAgentContract/UpdateConfigurationSettingResponse")]
        System.IAsyncResult BeginUpdateConfigurationSetting(string configurationString, string passwordAccountString, string settingString, bool rollback, System.AsyncCallback callback, object asyncState);
        
        PasswordManager.Interfaces.ActivityLog[] EndUpdateConfigurationSetting(System.IAsyncResult result);
        
        /// <summary>
        ///Gets available drives on the server.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.brirelio.org/IAgentContract/GetAvailableDrives", ReplyAction="http://schemas.brirelio.org/IAgentContract/GetAvailableDrivesResponse")]
        PasswordManager.Interfaces.ExplorerItem[] GetAvailableDrives();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://schemas.brirelio.org/IAgentContract/GetAvailableDrives", ReplyAction="http://schemas.brirelio.org/IAgentContract/GetAvailableDrivesResponse")]
        System.IAsyncResult BeginGetAvailableDrives(System.AsyncCallback callback, object asyncState);
        
        PasswordManager.Interfaces.ExplorerItem[] EndGetAvailableDrives(System.IAsyncResult result);
        
        /// <summary>
        ///Gets explorer items.
        ///</summary>
        /// <param name="explorerItem">The parent explorer item with content.</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.brirelio.org/IAgentContract/GetExplorerItems", ReplyAction="http://schemas.brirelio.org/IAgentContract/GetExplorerItemsResponse")]
        PasswordManager.Interfaces.ExplorerItem[] GetExplorerItems(PasswordManager.Interfaces.ExplorerItem explorerItem);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://schemas.brirelio.org/IAgentContract/GetExplorerItems", ReplyAction="http://schemas.brirelio.org/IAgentContract/GetExplorerItemsResponse")]
        System.IAsyncResult BeginGetExplorerItems(PasswordManager.Interfaces.ExplorerItem explorerItem, System.AsyncCallback callback, object asyncState);
        
        PasswordManager.Interfaces.ExplorerItem[] EndGetExplorerItems(System.IAsyncResult result);
        
        /// <summary>
        ///Gets available services on the server.
        ///</summary>
        /// <param name="serviceItem">The serviceItem.</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.brirelio.org/IAgentContract/GetServices", ReplyAction="http://schemas.brirelio.org/IAgentContract/GetServicesResponse")]
        PasswordManager.Interfaces.ServiceItem[] GetServices(PasswordManager.Interfaces.ServiceItem serviceItem);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://schemas.brirelio.org/IAgentContract/GetServices", ReplyAction="http://schemas.brirelio.org/IAgentContract/GetServicesResponse")]
        System.IAsyncResult BeginGetServices(PasswordManager.Interfaces.ServiceItem serviceItem, System.AsyncCallback callback, object asyncState);
        
        PasswordManager.Interfaces.ServiceItem[] EndGetServices(System.IAsyncResult result);
        
        /// <summary>
        ///Gets available tasks on the server.
        ///</summary>
        /// <param name="serviceItem">The serviceItem.</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.brirelio.org/IAgentContract/GetScheduledTasks", ReplyAction="http://schemas.brirelio.org/IAgentContract/GetScheduledTasksResponse")]
        PasswordManager.Interfaces.ScheduledTaskItem[] GetScheduledTasks(PasswordManager.Interfaces.ScheduledTaskItem serviceItem);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://schemas.brirelio.org/IAgentContract/GetScheduledTasks", ReplyAction="http://schemas.brirelio.org/IAgentContract/GetScheduledTasksResponse")]
        System.IAsyncResult BeginGetScheduledTasks(PasswordManager.Interfaces.ScheduledTaskItem serviceItem, System.AsyncCallback callback, object asyncState);
        
        PasswordManager.Interfaces.ScheduledTaskItem[] EndGetScheduledTasks(System.IAsyncResult result);
        
        /// <summary>
        ///Gets explorer item content.
        ///</summary>
        /// <param name="explorerItem">The parent explorer item with content.</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.brirelio.org/IAgentContract/GetExplorerItemContent", ReplyAction="http://schemas.brirelio.org/IAgentContract/GetExplorerItemContentResponse")]
        string GetExplorerItemContent(PasswordManager.Interfaces.ExplorerItem explorerItem);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://schemas.brirelio.org/IAgentContract/GetExplorerItemContent", ReplyAction="http://schemas.brirelio.org/IAgentContract/GetExplorerItemContentResponse")]
        System.IAsyncResult BeginGetExplorerItemContent(PasswordManager.Interfaces.ExplorerItem explorerItem, System.AsyncCallback callback, object asyncState);
        
        string EndGetExplorerItemContent(System.IAsyncResult result);
        
        /// <summary>
        ///Saves the explorer item content.
        ///</summary>
        /// <param name="explorerItem">The parent explorer item with content.</param>
        /// <param name="content">The content to be saved.</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.brirelio.org/IAgentContract/SaveExplorerItemContent", ReplyAction="http://schemas.brirelio.org/IAgentContract/SaveExplorerItemContentResponse")]
        PasswordManager.Interfaces.ActivityLog SaveExplorerItemContent(PasswordManager.Interfaces.ExplorerItem explorerItem, string content);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://schemas.brirelio.org/IAgentContract/SaveExplorerItemContent", ReplyAction="http://schemas.brirelio.org/IAgentContract/SaveExplorerItemContentResponse")]
        System.IAsyncResult BeginSaveExplorerItemContent(PasswordManager.Interfaces.ExplorerItem explorerItem, string content, System.AsyncCallback callback, object asyncState);
        
        PasswordManager.Interfaces.ActivityLog EndSaveExplorerItemContent(System.IAsyncResult result);
        
        /// <summary>
        ///Tests connection with a remote host.
        ///</summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.brirelio.org/IAgentContract/TestConnection", ReplyAction="http://schemas.brirelio.org/IAgentContract/TestConnectionResponse")]
        PasswordManager.Interfaces.ConnectionTestResult TestConnection(string message);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://schemas.brirelio.org/IAgentContract/TestConnection", ReplyAction="http://schemas.brirelio.org/IAgentContract/TestConnectionResponse")]
        System.IAsyncResult BeginTestConnection(string message, System.AsyncCallback callback, object asyncState);
        
        PasswordManager.Interfaces.ConnectionTestResult EndTestConnection(System.IAsyncResult result);
    }
}
