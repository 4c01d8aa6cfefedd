// Stand-in for the operating system's keyboard, which cannot be driven here: KeyDown writes
// "KeyDown <key>" to standard output instead of pressing the key.
using System;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public class KeyboardSimulator
    {
        public void KeyDown(VirtualKeyCode keyCode)
        {
            Console.WriteLine($"KeyDown {keyCode}");
        }
    }
}
