/*
 * Runs one pass of the job scheduler and exits at once if another process with the same name is
 * already running. It picks the jobs marked New whose start is today and falls in the window from
 * the last recorded run to now. It then saves the new run time before any job is processed. For
 * each job it loads the container, finds the target group, validates it, processes it and writes
 * activity logs into the store. Any failure marks the job as Error, and the job configuration is
 * saved after every job.
 */
using System;
using PasswordManager.Interfaces;
using PasswordManager.JobManager;
using System.Linq;
using System.Diagnostics;
using System.Collections.Generic;

namespace PasswordManager.ScheduleProcessor
{
    class Program
    {
        static void Main()
        {
            var name = Process.GetCurrentProcess().ProcessName;
            // The returned list includes this process, so a length above one means another
            // instance exists.
            if (Process.GetProcessesByName(name).Length > 1)
            {
                return;
            }

            Console.WriteLine(name);

            var currentTime = DateTime.Now;

            // For example, if the last run was 09:00 and now is 09:05, a New job starting today at
            // 09:03 is selected, provided BetweenMinute accepts that window.
            var jobs = APMSJob.Configuration.Jobs.Where(c => c.Status == JobStatus.New && c.Start.IsCurrentDay() && c.Start.BetweenMinute(SchedulerSetting.Configuration.LastExecutionTime, currentTime)).ToList();
            // The run time is saved before processing, so the next run's window starts from here
            // even if a job throws.
            SchedulerSetting.Configuration.LastExecutionTime = DateTime.Now;
            SchedulerSetting.Configuration.Save();

            foreach (var job in jobs)
            {
                Console.WriteLine("Job: {0} is going to process.", job.Name);
                try
                {
                    // If no container matches, pmContainer is null and LoadContainer throws on
                    // container.Key. The general catch then marks the job as Error.
                    var pmContainer = APMS.Configuration.Containers.FirstOrDefault(c => c.Identifier == job.ContainerIdentifier);
                    var passwordStore = LoadContainer(pmContainer);
                    var jobProcessor = new JobProcessor(passwordStore);
                    var group = passwordStore.Groups.FirstOrDefault(c => c.Identifier == job.GroupIdentifier);
                    var logMessages = new List<ActivityLog>();
                    if (group != null)
                    {
                        // On failure, the messages gathered during validation are stored together
                        // with a failure entry.
                        if (!jobProcessor.ValidateGroup(group, logMessages))
                        {
                            job.Status = JobStatus.Error;
                            job.Message = "Job begin failed.";
                            SaveFailedJobLog(passwordStore, job, job.Message, logMessages);
                        }
                        else
                        {
                            var result = jobProcessor.Process(group);
                            JobProcessor.SaveLog(passwordStore, group, job.Name, result);
                            LogWriter.WriteDebug("PasswordStore: {0} saved at {1}", pmContainer.Name, DateTime.Now);
                            job.Status = JobStatus.Complete;
                        }
                    }
                    else
                    {
                        job.Status = JobStatus.Error;
                        job.Message = "Job status: Group does not found.";
                        SaveFailedJobLog(passwordStore, job, job.Message, logMessages);
                    }
                    // The store is saved in both the failure and success branches, which persists
                    // the logs that SaveLog added.
                    passwordStore.Save();
                }
                catch (EncryptedContainerException ex)
                {
                    job.Message = ex.Message;
                    job.Status = JobStatus.Error;
                    LogWriter.WriteError(ex);
                }
                catch (Exception ex)
                {
                    job.Status = JobStatus.Error;
                    LogWriter.WriteError(ex);
                }

                Console.WriteLine("Job: {0} finished to process.", job.Name);
                LogWriter.WriteDebug("APMSJob saving.");
                // Saving after each job persists every status change before the next job starts.
                APMSJob.Configuration.Save();
            }
        }

        /// <summary>
        /// Appends a Warning-level failure entry to the gathered messages and stores them under the
        /// job name with a default group. The caller must still save the store.
        /// </summary>
        private static void SaveFailedJobLog(PasswordStore passwordStore, Job job, string message, List<ActivityLog> logMessages)
        {
            var activityLog = new ActivityLog()
            {
                Message = message,
                Operation = Operation.ExecuteJob,
                Time = DateTime.Now,
                Type = ManagerType.Server,
                Result = ActivityResult.Failure,
                Severity = Severity.Warning
            };

            logMessages.Add(activityLog);
            JobProcessor.SaveLog(passwordStore, default(Group), job.Name, new JobProcessingResult()
            {
                Logs = logMessages,
                Result = ActivityResult.Failure
            });
        }

        /// <summary>
        /// Rethrows a CryptographicException from CreateContainer as EncryptedContainerException so
        /// that Main records its message on the job. Other exceptions pass through unchanged.
        /// </summary>
        private static PasswordStore LoadContainer(Container container)
        {
            try
            {
                LogWriter.WriteDebug("PasswordStore Loading.");
                PasswordStore passwordStore = PasswordStore.CreateContainer(container.Key, true, container.Location);
                LogWriter.WriteDebug("PasswordStore Loaded.");
                return passwordStore;
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                throw new EncryptedContainerException("Auto process feature does not work for password protected container.");
            }
        }
    }
}
