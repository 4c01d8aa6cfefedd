/*
 * Traces a message prefixed by its level name, as in "Kernel: started".
 */
using System.Diagnostics;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class LogService
    {
        public void LogDebug(string message, DebugLevel debugLevel)
        {
            Trace.WriteLine(message, debugLevel.ToString());
        }
    }
}
