namespace FCEngine.VisualComponents.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Localizer {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Localizer() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("FCEngine.VisualComponents.Resources.Localizer", typeof(Localizer).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AnnexPage {
            get {
                return ResourceManager.GetString("AnnexPage", resourceCulture);
            }
        }
        
        internal static string DocumentNotOpenedWrite {
            get {
                return ResourceManager.GetString("DocumentNotOpenedWrite", resourceCulture);
            }
        }
        
        internal static string DocumentNull {
            get {
                return ResourceManager.GetString("DocumentNull", resourceCulture);
            }
        }
        
        internal static string DocumentViewEmptyText {
            get {
                return ResourceManager.GetString("DocumentViewEmptyText", resourceCulture);
            }
        }
        
        internal static string EngineNull {
            get {
                return ResourceManager.GetString("EngineNull", resourceCulture);
            }
        }
        
        internal static string Error_ArgumentNullException {
            get {
                return ResourceManager.GetString("Error_ArgumentNullException", resourceCulture);
            }
        }
        
        internal static string Error_CommandNotSupported {
            get {
                return ResourceManager.GetString("Error_CommandNotSupported", resourceCulture);
            }
        }
        
        internal static string Error_ThumbnailSizeNotSupported {
            get {
                return ResourceManager.GetString("Error_ThumbnailSizeNotSupported", resourceCulture);
            }
        }
        
        internal static string InvalidName {
            get {
                return ResourceManager.GetString("InvalidName", resourceCulture);
            }
        }
        
        internal static string PageIsNotFromCurrentDocument {
            get {
                return ResourceManager.GetString("PageIsNotFromCurrentDocument", resourceCulture);
            }
        }
        
        internal static string UnableCreateComponentName {
            get {
                return ResourceManager.GetString("UnableCreateComponentName", resourceCulture);
            }
        }
        
        internal static string VOS_Confirmed {
            get {
                return ResourceManager.GetString("VOS_Confirmed", resourceCulture);
            }
        }
        
        internal static string VOS_Corrected {
            get {
                return ResourceManager.GetString("VOS_Corrected", resourceCulture);
            }
        }
        
        internal static string VOS_Initial {
            get {
                return ResourceManager.GetString("VOS_Initial", resourceCulture);
            }
        }
        
        internal static string VOS_Uncertain {
            get {
                return ResourceManager.GetString("VOS_Uncertain", resourceCulture);
            }
        }
        
        internal static string VerificationViewEmptyText {
            get {
                return ResourceManager.GetString("VerificationViewEmptyText", resourceCulture);
            }
        }
    }
}
