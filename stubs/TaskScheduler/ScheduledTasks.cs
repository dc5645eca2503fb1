// Stand-in for the Windows Task Scheduler, which these machines lack: each task is a plain file
// "<name>.task" of "key=value" lines (RunAs, Password, ...) in the folder that the environment
// setting APMS_TASK_FOLDER names (default: the Tasks folder beside the APMS data files).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PasswordManager.Interfaces
{
    public class ScheduledTasks : IDisposable
    {
        public static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("APMS_TASK_FOLDER");
                return string.IsNullOrEmpty(folder) ? Path.Combine(APMS.DataFilePath, "Tasks") : folder;
            }
        }

        public string[] GetTaskNames()
        {
            if (!Directory.Exists(Folder))
                return new string[0];
            return Directory.GetFiles(Folder, "*.task").Select(Path.GetFileNameWithoutExtension).OrderBy(n => n).ToArray();
        }

        public Task OpenTask(string name)
        {
            string path = Path.Combine(Folder, name + ".task");
            if (string.IsNullOrEmpty(name) || !File.Exists(path))
                throw new ArgumentException(string.Format("The scheduled task '{0}' does not exist.", name));
            return new Task(path);
        }

        public void Dispose()
        {
        }
    }

    public class Task : IDisposable
    {
        private readonly string m_Path;
        private readonly Dictionary<string, string> m_Values = new Dictionary<string, string>();

        internal Task(string path)
        {
            m_Path = path;
            foreach (string line in File.ReadAllLines(path))
            {
                int index = line.IndexOf('=');
                if (index > 0)
                    m_Values[line.Substring(0, index)] = line.Substring(index + 1);
            }
        }

        public void SetAccountInformation(string accountName, string password)
        {
            m_Values["RunAs"] = accountName;
            m_Values["Password"] = password;
        }

        public void Save()
        {
            File.WriteAllLines(m_Path, m_Values.Select(v => v.Key + "=" + v.Value).ToArray());
        }

        public void Dispose()
        {
        }
    }
}
