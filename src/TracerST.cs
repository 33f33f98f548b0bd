using System;
using System.Globalization;
using System.IO;

namespace Tracing
{
    /// <summary>
    /// The installer's log: time-stamped lines appended to DiscInstaller.log in the temp folder. There
    /// is one tracer per process, and the background workers may call it at any time.
    /// </summary>
    public sealed class TracerST
    {
        private static readonly TracerST _instance = new TracerST();
        private readonly object _lock = new object();
        private readonly string _logFile = Path.Combine(Path.GetTempPath(), "DiscInstaller.log");

        private TracerST()
        {
        }

        public static TracerST Instance
        {
            get { return _instance; }
        }

        public void LogMsg(string msg)
        {
            Write("INFO ", msg);
        }

        public void LogError(string msg)
        {
            Write("ERROR", msg);
        }

        /// <summary>
        /// Logs the exception's type and message, and with fStackTrace its whole stack trace too.
        /// </summary>
        public void LogException(Exception ex, bool fStackTrace)
        {
            Write("ERROR", fStackTrace ? ex.ToString() : ex.GetType().Name + ": " + ex.Message);
        }

        private void Write(string level, string msg)
        {
            lock (_lock)
            {
                File.AppendAllText(_logFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + level + " " + msg + Environment.NewLine);
            }
        }
    }
}
