namespace SelvaRa.Properties {
    /// <summary>
    ///   فئة ربط مقيدة بالنوع لموارد البحث والترجمة وغير ذلك.
    /// </summary>
    // تم إنشاء هذه الفئة تلقائيًا بواسطة أداة الفئة StronglyTypedResourceBuilder
    // من خلال أداة مثل ResGen أو Visual Studio.
    // لإضافة أو إزالة عضو، حرر ملف .ResX ثم شغل ResGen
    // باستخدام /str أو أعد إنشاء مشروع VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   إرجاع مثيل ResourceManager المُخزن مؤقتا المُستخدم بواسطة هذه الفئة.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SelvaRa.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   تجاوز خاصية CurrentUICulture الخاصة بمؤشر الترابط الحالي لجميع
        ///   عمليات البحث في الموارد باستخدام فئة الربط المقيدة بالنوع هذه.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap B_LED_not_avail {
            get {
                object obj = ResourceManager.GetObject("B_LED_not_avail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap B_LED_OFF {
            get {
                object obj = ResourceManager.GetObject("B_LED_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap B_LED_ON {
            get {
                object obj = ResourceManager.GetObject("B_LED_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap check {
            get {
                object obj = ResourceManager.GetObject("check", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap check_gray {
            get {
                object obj = ResourceManager.GetObject("check_gray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap check_grayRadio {
            get {
                object obj = ResourceManager.GetObject("check_grayRadio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap checkRadio {
            get {
                object obj = ResourceManager.GetObject("checkRadio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap G_LED_OFF {
            get {
                object obj = ResourceManager.GetObject("G_LED_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap G_LED_ON {
            get {
                object obj = ResourceManager.GetObject("G_LED_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GRAY_LED_OFF {
            get {
                object obj = ResourceManager.GetObject("GRAY_LED_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GRAY_LED_ON {
            get {
                object obj = ResourceManager.GetObject("GRAY_LED_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap LightButton_OFF {
            get {
                object obj = ResourceManager.GetObject("LightButton_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap LightButton_ON {
            get {
                object obj = ResourceManager.GetObject("LightButton_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap R_LED_OFF {
            get {
                object obj = ResourceManager.GetObject("R_LED_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap R_LED_ON {
            get {
                object obj = ResourceManager.GetObject("R_LED_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap uncheck {
            get {
                object obj = ResourceManager.GetObject("uncheck", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap uncheck_gray {
            get {
                object obj = ResourceManager.GetObject("uncheck_gray", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap uncheck_grayRadio {
            get {
                object obj = ResourceManager.GetObject("uncheck_grayRadio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap uncheckRadio {
            get {
                object obj = ResourceManager.GetObject("uncheckRadio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Y_LED_OFF {
            get {
                object obj = ResourceManager.GetObject("Y_LED_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   بحث عن مورد مترجم من نوع System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Y_LED_ON {
            get {
                object obj = ResourceManager.GetObject("Y_LED_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
