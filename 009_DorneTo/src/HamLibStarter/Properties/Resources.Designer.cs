namespace HamLibStarter.Properties {
    /// <summary>
    ///   The icon and images of HamLibStarter's windows and title bar (blank placeholders).
    /// </summary>
    public class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("HamLibStarter.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static System.Drawing.Icon satMed {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("satMed")));
            }
        }

        public static System.Drawing.Bitmap satSmall {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("satSmall")));
            }
        }

        public static System.Drawing.Bitmap image {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("image")));
            }
        }

        public static System.Drawing.Bitmap info {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("info")));
            }
        }

        public static System.Drawing.Bitmap menu {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("menu")));
            }
        }

        public static System.Drawing.Bitmap menuHover {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("menuHover")));
            }
        }

        public static System.Drawing.Bitmap mini {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("mini")));
            }
        }

        public static System.Drawing.Bitmap miniHover {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("miniHover")));
            }
        }

        public static System.Drawing.Bitmap maxi {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("maxi")));
            }
        }

        public static System.Drawing.Bitmap maxiHover {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("maxiHover")));
            }
        }

        public static System.Drawing.Bitmap closeX {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("closeX")));
            }
        }

        public static System.Drawing.Bitmap closeXHover {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("closeXHover")));
            }
        }
    }
}
