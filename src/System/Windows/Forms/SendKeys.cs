using System;
using System.Linq;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Services;
using Managers = Daldevel.RemoteDesktopManager.Managers;
#if XAMMAC
using AppKit;
#else
using System.Windows.Forms;
#endif
namespace System.Windows.Forms
{
    public class SendKeys
    {
        public static void Send(string keys)
        {
            var filteredKeys = keys.Where(c => !new char[] { '{', '}' }.Contains(c));
            var keyString = new string(filteredKeys.ToArray());
            keyString = keyString.ToUpper();

            var virtualKeyCode = VirtualKeyCode.NOOP;

            switch (keyString)
            {
                case "BS":
                case "BACKSPACE":
                    virtualKeyCode = VirtualKeyCode.BACK;
                    break;
                case "CAPSLOCK":
                    virtualKeyCode = VirtualKeyCode.CAPITAL;
                    break;
                case "DEL":
                case "DELETE":
                    virtualKeyCode = VirtualKeyCode.DELETE;
                    break;
                case "DOWN":
                    virtualKeyCode = VirtualKeyCode.DOWN;
                    break;
                case "END":
                    virtualKeyCode = VirtualKeyCode.END;
                    break;
                case "ENTER":
                    virtualKeyCode = VirtualKeyCode.RETURN;
                    break;
                case "ESC":
                    virtualKeyCode = VirtualKeyCode.ESCAPE;
                    break;
                case "HOME":
                    virtualKeyCode = VirtualKeyCode.HOME;
                    break;
                case "INS":
                case "INSERT":
                    virtualKeyCode = VirtualKeyCode.INSERT;
                    break;
                case "LEFT":
                    virtualKeyCode = VirtualKeyCode.LEFT;
                    break;
                case "RIGHT":
                    virtualKeyCode = VirtualKeyCode.RIGHT;
                    break;
                case "TAB":
                    virtualKeyCode = VirtualKeyCode.TAB;
                    break;
                case "UP":
                    virtualKeyCode = VirtualKeyCode.UP;
                    break;
                case "F1":
                    virtualKeyCode = VirtualKeyCode.F1;
                    break;
                case "F2":
                    virtualKeyCode = VirtualKeyCode.F2;
                    break;
                case "F3":
                    virtualKeyCode = VirtualKeyCode.F3;
                    break;
                case "F4":
                    virtualKeyCode = VirtualKeyCode.F4;
                    break;
                case "F5":
                    virtualKeyCode = VirtualKeyCode.F5;
                    break;
                case "F6":
                    virtualKeyCode = VirtualKeyCode.F6;
                    break;
                case "F7":
                    virtualKeyCode = VirtualKeyCode.F7;
                    break;
                case "F8":
                    virtualKeyCode = VirtualKeyCode.F8;
                    break;
                case "F9":
                    virtualKeyCode = VirtualKeyCode.F9;
                    break;
                case "F10":
                    virtualKeyCode = VirtualKeyCode.F10;
                    break;
                case "F11":
                    virtualKeyCode = VirtualKeyCode.F11;
                    break;
                case "F12":
                    virtualKeyCode = VirtualKeyCode.F12;
                    break;
                case "F13":
                    virtualKeyCode = VirtualKeyCode.F13;
                    break;
                case "F14":
                    virtualKeyCode = VirtualKeyCode.F14;
                    break;
                case "F15":
                    virtualKeyCode = VirtualKeyCode.F15;
                    break;
                case "F16":
                    virtualKeyCode = VirtualKeyCode.F16;
                    break;
                case "ADD":
                    virtualKeyCode = VirtualKeyCode.ADD;
                    break;
                case "SUBTRACT":
                    virtualKeyCode = VirtualKeyCode.SUBTRACT;
                    break;
                case "MULTIPLY":
                    virtualKeyCode = VirtualKeyCode.MULTIPLY;
                    break;
                case "DIVIDE":
                    virtualKeyCode = VirtualKeyCode.DIVIDE;
                    break;
            }


            if (virtualKeyCode != VirtualKeyCode.NOOP)
            {
                var keyboardSimulator = Managers.SendKeyManager.KeyboardSimulator;
                keyboardSimulator.KeyDown(virtualKeyCode);
            }
            else
            {
                Kernel.LogService.LogDebug($"[SendKeys.Send] {keys} not supported", DebugLevel.Kernel);
            }
        }
    }
}
