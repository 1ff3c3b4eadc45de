using System;
using System.IO;

namespace LanleTro.Log
{
    /// <summary>
    /// Appends one line per message to the application's log file in the temp folder.
    /// </summary>
    public class ManagerLog
    {
        private static ManagerLog m_current;

        private readonly string m_logFile;

        private readonly object m_lock = new object();

        private ManagerLog()
        {
            m_logFile = Path.Combine(Path.GetTempPath(), Global.m_ApplicationName + ".log");
        }

        public static ManagerLog Current
        {
            get
            {
                if (m_current == null)
                    m_current = new ManagerLog();
                return m_current;
            }
        }

        public void WriteLogMessage(string message, LogState state = LogState.Info, string method = null, int line = 0)
        {
            lock (m_lock)
            {
                try
                {
                    File.AppendAllText(m_logFile, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2}({3}) : {4}{5}", DateTime.Now, state, method, line, message, Environment.NewLine));
                }
                catch (IOException)
                {
                    // The log has no place to report its own failure; the message is dropped.
                }
            }
        }
    }
}
