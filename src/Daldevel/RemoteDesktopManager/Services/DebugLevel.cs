/*
 * Categories for debug messages; LogService writes the chosen name as the trace category.
 */
namespace Daldevel.RemoteDesktopManager.Services
{
    public enum DebugLevel
    {
        Kernel
    }
}
