namespace PelvaLio.Properties {
    /// <summary>
    ///   The images of the message boxes and the crash dialog (blank placeholders).
    /// </summary>
    public class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PelvaLio.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static System.Drawing.Bitmap Symbol_Error {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Symbol_Error")));
            }
        }

        public static System.Drawing.Bitmap Very_Small_Symbol_Check {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Very_Small_Symbol_Check")));
            }
        }

        public static System.Drawing.Bitmap Very_Small_Symbol_Delete {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Very_Small_Symbol_Delete")));
            }
        }

        public static System.Drawing.Bitmap Very_Small_Symbol_Exclamati {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Very_Small_Symbol_Exclamati")));
            }
        }
    }
}
