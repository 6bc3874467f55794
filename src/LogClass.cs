using System;
using System.IO;

namespace SelleTra
{
    /// <summary>
    /// Writes the run's log to the file that the main form rotates at its start.
    /// </summary>
    public class LogClass
    {
        private static readonly object LogLock = new object();
        private static string _logFile;

        public LogClass(DatahubMainForm datahubMainForm)
        {
            var vars = datahubMainForm.Vars;
            _logFile = vars.OutputDirectory + vars.UserName + "_" + vars.Pn + ".log";
        }

        /// <summary>
        /// Appends one timestamped line; the searches call it from worker threads too. Before a
        /// form has started the log, as when a caller uses the controller alone, nothing is written.
        /// </summary>
        public static void Logger(string message)
        {
            if (_logFile == null)
            {
                return;
            }

            lock (LogLock)
            {
                File.AppendAllText(_logFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
        }
    }
}
