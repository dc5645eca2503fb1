using System.Runtime.InteropServices;
using System.Diagnostics;


namespace PasswordManager.Interfaces
{
    using System.Xml.Serialization;

    /// <summary>
    /// Sends categorized messages to Trace or Debug listeners, using the one-letter categories I,
    /// W, E and D.
    /// </summary>
    public class LogWriter
    {
        /// <summary>
        /// Writes the warning.
        /// </summary>
        /// <param name="message">The message.</param>
        public static void WriteWarning(object message)
        {
            // Passing the message through "{0}" keeps braces inside the message text from being
            // parsed as format placeholders.
            WriteWarning("{0}", message);
        }

        /// <summary>
        /// Writes the warning.
        /// </summary>
        /// <param name="format">The format string.</param>
        /// <param name="args">The format arguments.</param>
        public static void WriteWarning(string format, params object[] args)
        {
            WriteLine(LogLevel.Warning, format, args);
        }

        /// <summary>
        /// Writes the debug.
        /// </summary>
        /// <param name="message">The message.</param>
        public static void WriteDebug(object message)
        {
            WriteDebug("{0}", message);
        }

        /// <summary>
        /// Writes the debug.
        /// </summary>
        /// <param name="format">The format string.</param>
        /// <param name="args">The format arguments.</param>
        public static void WriteDebug(string format, params object[] args)
        {
            WriteLine(LogLevel.Debug, format, args);
        }

        /// <summary>
        /// Writes the info.
        /// </summary>
        /// <param name="message">The message.</param>
        public static void WriteInfo(object message)
        {
            WriteInfo("{0}", message);
        }

        /// <summary>
        /// Writes the info.
        /// </summary>
        /// <param name="format">The format string.</param>
        /// <param name="args">The format arguments.</param>
        public static void WriteInfo(string format, params object[] args)
        {
            WriteLine(LogLevel.Info, format, args);
        }

        /// <summary>
        /// Writes the error.
        /// </summary>
        /// <param name="message">The message.</param>
        public static void WriteError(object message)
        {
            WriteError("{0}", message);
        }

        /// <summary>
        /// Writes the error.
        /// </summary>
        /// <param name="format">The format string.</param>
        /// <param name="args">The format arguments.</param>
        public static void WriteError(string format, params object[] args)
        {
            WriteLine(LogLevel.Error, format, args);
        }


        /// <summary>
        /// Writes the line.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <param name="format">The format string</param>
        /// <param name="args">The format arguments.</param>
        public static void WriteLine(LogLevel level, string format, params object[] args)
        {
           // A level not matched below falls through the switch and writes nothing.
           switch (level)
            {
                case LogLevel.Info:

                    // string.Format throws FormatException when the format's placeholders exceed
                    // the supplied arguments, so callers must match them.
                    Trace.WriteLine(string.Format(format, args), "I");

                    break;

                case LogLevel.Warning:

                    Trace.WriteLine(string.Format(format, args), "W");


                    // Warnings reach listeners twice, once as a "W" line and once as a warning
                    // trace event.
                    Trace.TraceWarning(format, args);

                    break;

                case LogLevel.Error:

                    // Errors only go out as an "E" line, with no separate TraceError event.
                    Trace.WriteLine(string.Format(format, args), "E");


                    break;


                case LogLevel.Debug:

                    // Debug.WriteLine is conditional on the DEBUG symbol, so debug messages vanish
                    // from builds without it.
                    Debug.WriteLine(string.Format(format, args), "D");

                    break;



            }



        }

    }
}


#region APMSPInvoke

namespace NativeStatus
{
    internal class NativeStatusCodes
    {
        /// <summary>
        /// The status and error values each run consecutively, one apart, so keep that sequence
        /// when adding entries.
        /// </summary>
        public const int SCHED_S_TASK_READY = 267008;
        public const int SCHED_S_TASK_RUNNING = 267009;
        public const int SCHED_S_TASK_DISABLED = 267010;
        public const int SCHED_S_TASK_HAS_NOT_RUN = 267011;
        public const int SCHED_S_TASK_NO_MORE_RUNS = 267012;
        public const int SCHED_S_TASK_NOT_SCHEDULED = 267013;
        public const int SCHED_S_TASK_TERMINATED = 267014;
        public const int SCHED_S_TASK_NO_VALID_TRIGGERS = 267015;
        public const int SCHED_S_EVENT_TRIGGER = 267016;
        public const int SCHED_E_TRIGGER_NOT_FOUND = -2147216631;
        public const int SCHED_E_TASK_NOT_READY = -2147216630;
        public const int SCHED_E_TASK_NOT_RUNNING = -2147216629;
        public const int SCHED_E_SERVICE_NOT_INSTALLED = -2147216628;
        public const int SCHED_E_CANNOT_OPEN_TASK = -2147216627;
        public const int SCHED_E_INVALID_TASK = -2147216626;
        public const int SCHED_E_ACCOUNT_INFORMATION_NOT_SET = -2147216625;
        public const int SCHED_E_ACCOUNT_NAME_NOT_FOUND = -2147216624;
        public const int SCHED_E_ACCOUNT_DBASE_CORRUPT = -2147216623;
        public const int SCHED_E_NO_SECURITY_SERVICES = -2147216622;
        public const int SCHED_E_UNKNOWN_OBJECT_VERSION = -2147216621;
        public const int SCHED_E_UNSUPPORTED_ACCOUNT_OPTION = -2147216620;
        public const int SCHED_E_SERVICE_NOT_RUNNING = -2147216619;
        public const int SCHED_E_UNEXPECTEDNODE = -2147216618;
    }
}


#endregion


#region Service Management Functions (WINAPI)


namespace Interop
{
    /// <summary>
    /// PropertySheet takes the block by reference, so the native call receives a pointer to the
    /// caller's structure.
    /// </summary>
    internal class ComCtl32Methods
    {
        /// <summary>
        /// Creates a modeless or modal property sheet.
        /// </summary>
        [DllImport("comctl32.dll", EntryPoint = "PropertySheet")]
        public static extern int PropertySheet([In, MarshalAs(UnmanagedType.Struct)] ref HandleLayouts.HandleBlock peps);
    }

    internal static class HandleLayouts
    {
        /// <summary>
        /// The property sheet header block that PropertySheet receives; nothing fills it yet.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct HandleBlock
        {
        }
    }
}

#endregion
