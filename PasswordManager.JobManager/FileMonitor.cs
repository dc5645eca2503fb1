using System;
using System.IO;

namespace PasswordManager.JobManager
{
    /// <summary>
    /// Funnels the watcher's create, change, rename and delete notifications into the single
    /// FileChanged event; Dispose releases the watcher.
    /// </summary>
    public class FileMonitor : IDisposable
    {
        private readonly FileSystemWatcher _fileSystemWatcher;

        public event EventHandler<FileChangedArgs> FileChanged;

        /// <summary>
        /// The "*" filter watches every file in location.
        /// </summary>
        public FileMonitor(string location) : this(location, "*")
        {
        }

        public FileMonitor(string location, string filter)
        {
            _fileSystemWatcher = new FileSystemWatcher(location, filter);
            _fileSystemWatcher.Created += _fileSystemWatcher_Changed;
            _fileSystemWatcher.Changed += _fileSystemWatcher_Changed;
            // A rename passes the new path and name; the old name is not forwarded.
            _fileSystemWatcher.Renamed += _fileSystemWatcher_Changed;
            _fileSystemWatcher.Deleted += _fileSystemWatcher_Changed;
            // Handlers are attached before this so no notification arrives unhandled; monitoring
            // starts at construction.
            _fileSystemWatcher.EnableRaisingEvents = true;
        }

        public bool EnableEvents
        {
            get { return _fileSystemWatcher.EnableRaisingEvents; }
            // Setting false pauses notifications without dropping subscribers.
            set { _fileSystemWatcher.EnableRaisingEvents = value; }
        }

        public void Dispose()
        {
            _fileSystemWatcher.Dispose();
        }

        void _fileSystemWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            OnFileChanged(e);
        }

        void OnFileChanged(FileSystemEventArgs e)
        {
            // Raised on the watcher's thread, not the caller's; the handlers are read once, so a
            // subscriber leaving on another thread cannot empty them between the check and the call.
            var handler = FileChanged;
            if (handler != null)
            {
                // Operation keeps the watcher's ChangeType, so subscribers can tell the four kinds
                // apart.
                handler(this, new FileChangedArgs {FullPath = e.FullPath, FileName = e.Name, Operation = e.ChangeType});
            }
        }
    }
    
}
