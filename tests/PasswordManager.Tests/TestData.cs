using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PasswordManager.Tests
{
    /// <summary>
    /// A scratch folder, where the SQL Server and Task Scheduler stand-ins keep their files, that is
    /// deleted afterwards; files of the APMS data folder that a test
    /// replaces are put back.
    /// </summary>
    public sealed class TestData : IDisposable
    {
        private readonly string m_Backup;

        public TestData()
        {
            // A new GUID for each instance keeps this folder apart from any left by earlier runs.
            Folder = Path.Combine(Path.GetTempPath(), "apms-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            m_Backup = Path.Combine(Folder, "backup");
            Directory.CreateDirectory(m_Backup);
            Environment.SetEnvironmentVariable("APMS_SQL_FOLDER", Folder);
            Environment.SetEnvironmentVariable("APMS_TASK_FOLDER", Folder);
            Directory.CreateDirectory(Interfaces.APMS.DataFilePath); // as the console's first start leaves it
            // A data file that is absent now gets no backup, and Dispose takes that as a sign to
            // delete the file.
            foreach (string file in DataFiles)
                if (File.Exists(file))
                    File.Copy(file, Path.Combine(m_Backup, Path.GetFileName(file)));
        }

        public string Folder { get; private set; }

        private static string[] DataFiles
        {
            get
            {
                string data = Interfaces.APMS.DataFilePath;
                return new[] { Path.Combine(data, "settings.xml"), Path.Combine(data, "APMSJob.xml"), Path.Combine(data, "SchedulerSetting.xml") };
            }
        }

        public string PathOf(string name)
        {
            return Path.Combine(Folder, name);
        }

        public void Dispose()
        {
            foreach (string file in DataFiles)
            {
                string saved = Path.Combine(m_Backup, Path.GetFileName(file));
                if (File.Exists(saved))
                    File.Copy(saved, file, true);
                else if (File.Exists(file))
                    File.Delete(file);
            }
            // Null removes the variable, so ServerConnection.Folder falls back to its default
            // folder.
            Environment.SetEnvironmentVariable("APMS_SQL_FOLDER", null);
            Environment.SetEnvironmentVariable("APMS_TASK_FOLDER", null);
            Directory.Delete(Folder, true);
        }
    }
}
