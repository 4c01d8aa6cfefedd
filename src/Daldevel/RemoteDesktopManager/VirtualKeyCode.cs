/*
 * Keys that KeyboardSimulator.KeyDown accepts; NOOP is zero, the default of an unset value.
 */
namespace Daldevel.RemoteDesktopManager
{
    public enum VirtualKeyCode
    {
        NOOP,
        BACK, CAPITAL, DELETE, DOWN, END, RETURN, ESCAPE, HOME, INSERT, LEFT, RIGHT, TAB, UP,
        F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15, F16,
        ADD, SUBTRACT, MULTIPLY, DIVIDE
    }
}
