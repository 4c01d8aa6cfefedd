/*
 * Traces an exception either in full, stack trace included, or as just its type and message.
 */
using System;
using System.Diagnostics;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public static class LogManager
    {
        public static void LogDebug(Exception exception, bool includeStackTrace)
        {
            Trace.WriteLine(includeStackTrace ? exception.ToString() : $"{exception.GetType()}: {exception.Message}");
        }
    }
}
