/*
 * Holds the window title and tray menu labels that Form1 writes over its designer texts when it is
 * constructed.
 */
using SelvaRa;
using CyneRel;
using System.Windows.Forms;

namespace BrimeNix
{
    public static class ConfigurationFormText
    {
        #region texty        
        public static string PROGRAM_TITLE = "hub message UDP 2 ports";
        public static string TRAY_MENU_SETTINGS = "Ustawienia";
        public static string TRAY_MENU_EXIT = "Zamknij";

        #endregion
    }

}
