/*
 * Exposes a single LogService shared by all callers in the process.
 */
using Daldevel.RemoteDesktopManager.Services;

namespace Daldevel.RemoteDesktopManager
{
    public static class Kernel
    {
        public static LogService LogService { get; } = new LogService();
    }
}
