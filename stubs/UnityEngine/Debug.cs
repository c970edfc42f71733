// Stand-in for Unity's Debug: logs are kept in Engine.Logs, errors go to Engine.Errors.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Logs.Add(message == null ? "Null" : message.ToString());
        }

        public static void LogWarning(object message)
        {
            Log(message);
        }

        public static void LogError(object message)
        {
            Engine.ReportError(message == null ? "Null" : message.ToString());
        }

        public static void LogException(Exception exception)
        {
            Engine.ReportException(exception);
        }
    }
}
