/*
 * Declares a keyboard hook record of five int fields and two delegates: a key event handler and a
 * hook callback.
 */
using System;
using System.Windows.Forms;

namespace hooks
{
    [Serializable]
    public struct KeyboardHookData
    {
        public int vkCode;
        public int scanCode;
        public int flags;
        public int time;
        public int dwExtraInfo;
    };
    public delegate void KeyboardHookEvent(int wParam, KeyboardHookData lParam, KeyEventArgs kea);
    /// <summary>
    /// The callback takes the record by ref, not as a copy.
    /// </summary>
    public delegate int keyboardHookProc(int code, int wParam, ref KeyboardHookData lParam);
}
