/*
 * Changes the run-as account and password of a named scheduled task and reports the outcome as an
 * activity log entry. It opens the task named by the password account's ServiceName, prefixes the
 * scheduler account name with the machine name or the domain, sets the new password and saves. Any
 * exception becomes a failure entry holding the exception text instead of propagating.
 */
using System;
using PasswordManager.Interfaces;

namespace PasswordManager.TaskSchedulerAddin
{
    public class ManageTaskScheduler : IPasswordAccount
    {
        public ActivityLog ChangePassword(Manager server, Manager passwordAccount, Manager serviceSchedulerAccount)
        {
            ActivityLog activityLog = new ActivityLog()
                                          {
                                              Operation = Operation.ChangeTaskSchedulerPassword,
                                              Name = passwordAccount.Name
                                          };
            try
            {
                using (ScheduledTasks tasks = new ScheduledTasks())
                {
                    using (Task task = tasks.OpenTask(passwordAccount.ServiceName))
                    {
                        // The name is rewritten on the caller's object itself, so a second call
                        // with the same object prefixes again, e.g. "svc" becomes "HOST\svc", then
                        // "HOST\HOST\svc".
                        if (serviceSchedulerAccount.Type != ManagerType.ActiveDirectory)
                            serviceSchedulerAccount.AccountName =
                                String.Format(@"{0}\{1}", Environment.MachineName, serviceSchedulerAccount.AccountName);
                        else
                            serviceSchedulerAccount.AccountName = String.Format(@"{0}\{1}", serviceSchedulerAccount.Domain,
                                                                           serviceSchedulerAccount.AccountName);
                        task.SetAccountInformation(serviceSchedulerAccount.AccountName, serviceSchedulerAccount.NewPassword);
                        task.Save();
                        // Success is recorded only after Save returns without throwing.
                        activityLog.Time = DateTime.Now;
                        activityLog.Result = ActivityResult.Success;
                        activityLog.Message = "Task scheduler account was changed";
                        activityLog.Severity = Severity.Information;
                    }
                }
            }
            catch (Exception ex)
            {
                activityLog.Time = DateTime.Now;
                activityLog.Result = ActivityResult.Failure;
                activityLog.Severity = Severity.Error;
                // The full exception text, including its stack trace, becomes the message.
                activityLog.Message = ex.ToString();
            }
            return activityLog;
        }
    }
}
