/*
 * Changes a SQL Server login's password by connecting as that login with its current password and
 * having the SMO ServerConnection set the new one; the outcome goes into the returned ActivityLog
 * instead of being thrown.
 */
using System;
using System.Data.SqlClient;
using PasswordManager.Interfaces;
using Microsoft.SqlServer.Management.Common;

namespace PasswordManager.SqlAccountAddin
{
    public class ManageSqlServerAccount : IPasswordAccount
    {
        public ActivityLog ChangePassword(Manager server, Manager passwordAccount, Manager accessAccount)
        {
            ActivityLog activityLog = new ActivityLog();
            activityLog.Name = passwordAccount.Name;
            activityLog.Operation = Operation.ChangeSqlServerAccount;

            string machineName = server.MachineName;
            // Named instances are addressed as machine\instance, so "DB01" with instance
            // "SQLEXPRESS" becomes "DB01\SQLEXPRESS"; a null or empty instance targets the default
            // instance.
            if (!string.IsNullOrEmpty(passwordAccount.InstanceName))
            { machineName = machineName + "\\" + passwordAccount.InstanceName; }

            // The connection authenticates as the account being changed, using its current
            // password.
            ServerConnection con = new ServerConnection(machineName, passwordAccount.AccountName, passwordAccount.CurrentPassword);

            try
            {
                con.ChangePassword(passwordAccount.NewPassword);
                activityLog.Time = DateTime.Now;
                activityLog.Result = ActivityResult.Success;
                activityLog.Message = @"Password resetted successfully";
                activityLog.Severity = Severity.Information;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed login, is turned into a Failure entry carrying
                // the exception message.
                activityLog.Time = DateTime.Now;
                activityLog.Result = ActivityResult.Failure;
                activityLog.Severity = Severity.Error;
                activityLog.Message = ex.Message;
            }
            finally { con.SqlConnectionObject.Close(); }

            return activityLog;
        }
    }
}
