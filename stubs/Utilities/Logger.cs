// Stand-in for the Utilities library (SafeTech utilities): message logger. Not the real library.
using System.Collections.Generic;

namespace Utilities
{
    /// <summary>Level of a log message; the aliases name the same level.</summary>
    public enum eErrorType
    {
        MESSAGE,
        TEST,
        INFO,
        Information = INFO,
        ERR_INFO = INFO,
        LOG_INFO = INFO,
        ertINFO = INFO,
        Logic = INFO,
        WARNING,
        Warning = WARNING,
        ERR_WARNING = WARNING,
        LOG_WARNING = WARNING,
        ERROR,
        Error = ERROR,
        ERR_CRITICAL = ERROR,
        LOG_ERROR = ERROR,
        ertERROR = ERROR,
        FATAL,
        EXCEPTION,
        EXTERNAL
    }

    /// <summary>One queued log message</summary>
    public class LogMessage
    {
        public eErrorType m_type;
        public string m_msg;

        public LogMessage(eErrorType type, string msg)
        {
            m_type = type;
            m_msg = msg;
        }
    }

    /// <summary>Thread-safe message queue that the main dialog empties in its timer.</summary>
    public static class CLogger
    {
        private static readonly Queue<LogMessage> s_queue = new Queue<LogMessage>();

        public static void logMessageExt(eErrorType type, string msg)
        {
            lock (s_queue)
            {
                s_queue.Enqueue(new LogMessage(type, msg ?? string.Empty));
            }
        }

        /// <summary>Next queued message, or null when the queue is empty.</summary>
        public static LogMessage dequeNextMessage()
        {
            lock (s_queue)
            {
                return s_queue.Count > 0 ? s_queue.Dequeue() : null;
            }
        }
    }
}
