/*
 * Exposes one KeyboardSimulator shared by all callers through a static property.
 */
namespace Daldevel.RemoteDesktopManager.Managers
{
    public static class SendKeyManager
    {
        public static KeyboardSimulator KeyboardSimulator { get; } = new KeyboardSimulator();
    }
}
