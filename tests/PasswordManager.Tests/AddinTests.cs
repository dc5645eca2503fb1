/*
 * Runs the SQL login add-in and the Task Scheduler add-in inside a TestData folder. For a request
 * that succeeds and one that fails, it checks the logins file or task file each one writes and the
 * ActivityLog each one returns.
 */
using System;
using System.IO;
using Microsoft.SqlServer.Management.Common;
using PasswordManager.Interfaces;
using PasswordManager.SqlAccountAddin;
using PasswordManager.TaskSchedulerAddin;
using Xunit;

namespace PasswordManager.Tests
{
    public class AddinTests
    {
        [Fact]
        public void SqlAddinChangesALoginPasswordAndReportsAWrongOne()
        {
            using (var data = new TestData())
            {
                // GetLoginsFile turns dbhost\SALES into dbhost$SALES.logins, so the add-in is
                // expected to join the server's MachineName and the login's InstanceName into that
                // instance.
                File.WriteAllText(ServerConnection.GetLoginsFile("dbhost\\SALES"), "app\told-secret\n");
                var server = new Manager { MachineName = "dbhost" };
                var login = new Manager { Name = "App login", AccountName = "app", InstanceName = "SALES", CurrentPassword = "old-secret", NewPassword = "new-secret" };

                ActivityLog changed = new ManageSqlServerAccount().ChangePassword(server, login, null);
                Assert.Equal(ActivityResult.Success, changed.Result);
                Assert.Equal("app\tnew-secret", File.ReadAllLines(ServerConnection.GetLoginsFile("dbhost\\SALES"))[0]);

                // The login still carries old-secret while the file now holds new-secret, so the
                // same change is refused with the Login failed message.
                ActivityLog refused = new ManageSqlServerAccount().ChangePassword(server, login, null);
                Assert.Equal(ActivityResult.Failure, refused.Result);
                Assert.Equal(Severity.Error, refused.Severity);
                Assert.Contains("Login failed", refused.Message);
            }
        }

        [Fact]
        public void TaskAddinSetsTheRunAsAccountAndReportsAMissingTask()
        {
            using (var data = new TestData())
            {
                // The task file is written through data.PathOf, so that path must be where the
                // add-in opens the task named by ServiceName.
                File.WriteAllText(data.PathOf("Backup.task"), "RunAs=nobody\n");
                var task = new Manager { Name = "Backup task", ServiceName = "Backup" };
                var local = new Manager { Type = ManagerType.WindowsAccount, AccountName = "runner", NewPassword = "p1" };
                var domain = new Manager { Type = ManagerType.ActiveDirectory, Domain = "CORP", AccountName = "runner", NewPassword = "p2" };

                Assert.Equal(ActivityResult.Success, new ManageTaskScheduler().ChangePassword(null, task, local).Result);
                // A Windows account is expected as machine name\runner and a directory account as
                // Domain\runner; Save rewrites every line from the keys, so each RunAs replaces
                // the previous one.
                Assert.Contains("RunAs=" + Environment.MachineName + "\\runner", File.ReadAllLines(data.PathOf("Backup.task")));
                Assert.Equal(ActivityResult.Success, new ManageTaskScheduler().ChangePassword(null, task, domain).Result);
                Assert.Contains("RunAs=CORP\\runner", File.ReadAllLines(data.PathOf("Backup.task")));
                Assert.Contains("Password=p2", File.ReadAllLines(data.PathOf("Backup.task")));

                task.ServiceName = "Missing";
                ActivityLog missing = new ManageTaskScheduler().ChangePassword(null, task, local);
                Assert.Equal(ActivityResult.Failure, missing.Result);
                Assert.Contains("Missing", missing.Message);
            }
        }
    }
}
