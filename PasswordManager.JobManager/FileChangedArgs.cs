using System;
using System.IO;

namespace PasswordManager.JobManager
{
    /// <summary>
    /// The path, name and change type of a file that a FileMonitor saw change.
    /// </summary>
    public class FileChangedArgs : EventArgs
    {
        public string FullPath { get; set; }

        public string FileName { get; set; }

        public WatcherChangeTypes Operation { get; set; }
    }
}
