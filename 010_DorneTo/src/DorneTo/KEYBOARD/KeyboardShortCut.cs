using System.Windows.Forms;

namespace DorneTo.KEYBOARD
{
    /// <summary>
    /// The TX key: one key with optional Alt/Ctrl/Shift, set in FormKeyboardConfig and kept in
    /// section "KEYBOARD". Local shortcuts come from the program's own windows; with globalHook the
    /// key also arrives through the global keyboard hook from other programs.
    /// </summary>
    public static class KeyboardShortCut
    {
        public const string sect = "KEYBOARD";

        public static bool enabled = false;
        public static bool globalHook = false;
        /// <summary>
        /// True: TX while the key is held. False: each press toggles TX.
        /// </summary>
        public static bool txOnPressed = true;
        public static Keys key = Keys.None;
        public static bool alt = false;
        public static bool ctrl = false;
        public static bool shift = false;

        public static void LOAD_HOTKEY(Form f)
        {
            enabled = Config.ReadBoolValue(sect, "enabled", false);
            globalHook = Config.ReadBoolValue(sect, "globalHook", false);
            txOnPressed = Config.ReadBoolValue(sect, "txOnPressed", true);
            key = (Keys)Config.ReadIntValue(sect, "key", (int)Keys.None);
            alt = Config.ReadBoolValue(sect, "alt", false);
            ctrl = Config.ReadBoolValue(sect, "ctrl", false);
            shift = Config.ReadBoolValue(sect, "shift", false);
            // The form must see keys before its controls do.
            if (f != null) f.KeyPreview = true;
        }

        public static void SAVE()
        {
            Config.WriteValue(sect, "enabled", enabled);
            Config.WriteValue(sect, "globalHook", globalHook);
            Config.WriteValue(sect, "txOnPressed", txOnPressed);
            Config.WriteValue(sect, "key", (int)key);
            Config.WriteValue(sect, "alt", alt);
            Config.WriteValue(sect, "ctrl", ctrl);
            Config.WriteValue(sect, "shift", shift);
            Config.WriteConfig();
        }

        public static bool proccedLocalKeyboardShortcut(bool Alt, bool Control, bool Shift, Keys keyCode)
        {
            return enabled && key != Keys.None && keyCode == key && Alt == alt && Control == ctrl && Shift == shift;
        }

        public static bool proccedGlobalKeyboardShortcut(KeyEventArgs kea)
        {
            return globalHook && proccedLocalKeyboardShortcut(kea.Alt, kea.Control, kea.Shift, kea.KeyCode);
        }
    }
}
