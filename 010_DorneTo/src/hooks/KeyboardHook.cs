using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace hooks
{
    /// <summary>
    /// Global low-level keyboard hook (user32 SetWindowsHookEx, WH_KEYBOARD_LL): KeyDown and KeyUp
    /// see keys pressed in any program. Where user32 is missing (Mono on Linux) hook() logs the
    /// failure and no global key arrives; the windows' own key handlers still work.
    /// </summary>
    public class KeyboardHook
    {
        private const int WH_KEYBOARD_LL = 13;
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_SYSKEYUP = 0x105;

        public event KeyboardHookEvent KeyDown;
        public event KeyboardHookEvent KeyUp;

        private IntPtr hhook = IntPtr.Zero;
        // Kept in a field so the garbage collector does not free the callback while hooked.
        private keyboardHookProc hookProcDelegate;

        public KeyboardHook(bool hookNow)
        {
            hookProcDelegate = hookProc;
            if (hookNow) hook();
        }

        ~KeyboardHook()
        {
            unhook();
        }

        public bool hook()
        {
            try
            {
                IntPtr hInstance = LoadLibrary("User32");
                hhook = SetWindowsHookEx(WH_KEYBOARD_LL, hookProcDelegate, hInstance, 0);
                return hhook != IntPtr.Zero;
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return false;
            }
        }

        public void unhook()
        {
            try
            {
                if (hhook != IntPtr.Zero) UnhookWindowsHookEx(hhook);
            }
            catch { }
            hhook = IntPtr.Zero;
        }

        private int hookProc(int code, int wParam, ref KeyboardHookData lParam)
        {
            if (code >= 0)
            {
                KeyEventArgs kea = new KeyEventArgs((Keys)lParam.vkCode | Control.ModifierKeys);
                if ((wParam == WM_KEYDOWN || wParam == WM_SYSKEYDOWN) && KeyDown != null)
                    KeyDown(wParam, lParam, kea);
                else if ((wParam == WM_KEYUP || wParam == WM_SYSKEYUP) && KeyUp != null)
                    KeyUp(wParam, lParam, kea);
            }
            return CallNextHookEx(hhook, code, wParam, ref lParam);
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, keyboardHookProc callback, IntPtr hInstance, uint threadId);

        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr hInstance);

        [DllImport("user32.dll")]
        private static extern int CallNextHookEx(IntPtr idHook, int nCode, int wParam, ref KeyboardHookData lParam);

        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibrary(string lpFileName);
    }
}
