/*
 * Loads each PNG in the FlagsCache folder under PROCKI.exePathB into a shared bitmap array, once,
 * and maps each file name without its extension, ignoring case, to its array slot. LOAD must run
 * before images or flagsIDX are read.
 */
using SelvaRa;
using System;
using System.Collections.Generic;
using System.IO;

namespace DorneTo.LOGBOOK
{
    class Flags
    {
        public static System.Drawing.Bitmap[] images = null;
        public static Dictionary<string, int> flagsIDX = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        public static bool loaded = false;
        static public void LOAD()
        {
            if (loaded) return;
            try
            {
                string fld = PROCKI.exePathB + "FlagsCache";
                if (Directory.Exists(fld))
                {
                    string[] files = Directory.GetFiles(fld, "*.png");
                    images = new System.Drawing.Bitmap[files.Length];
                    for (int i = 0; i < files.Length; i++)
                    {
                        try
                        {
                            images[i] = new System.Drawing.Bitmap(files[i]);
                            flagsIDX.Add(Path.GetFileNameWithoutExtension(files[i]), i);
                        }
                        catch
                        {
                            // A file that fails to load keeps a null slot and gets no name entry,
                            // so the remaining entries still point at the right slots.
                            images[i] = null;
                        }
                    }
                }
                // This is also set when the folder is missing, which leaves images null.
                loaded = true;
            }
            catch
            {
                loaded = false;
                images = null;
                flagsIDX.Clear();
            }
        }
    }
}
