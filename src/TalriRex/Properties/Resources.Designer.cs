namespace TalriRex.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("TalriRex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap checkmark {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("checkmark", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap stop {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("stop", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap warning {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("warning", resourceCulture)));
            }
        }
    }
}
