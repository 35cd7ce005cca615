namespace FCEngine.VisualComponents.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Shortcuts {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Shortcuts() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("FCEngine.VisualComponents.Resources.Shortcuts", typeof(Shortcuts).Assembly);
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
        
        internal static string charactersimages_cutting_visible_shortcut {
            get {
                return ResourceManager.GetString("charactersimages_cutting_visible_shortcut", resourceCulture);
            }
        }
        
        internal static string confirm_all_shortcut {
            get {
                return ResourceManager.GetString("confirm_all_shortcut", resourceCulture);
            }
        }
        
        internal static string confirm_selected_shortcut {
            get {
                return ResourceManager.GetString("confirm_selected_shortcut", resourceCulture);
            }
        }
        
        internal static string copy_shortcut {
            get {
                return ResourceManager.GetString("copy_shortcut", resourceCulture);
            }
        }
        
        internal static string cut_shortcut {
            get {
                return ResourceManager.GetString("cut_shortcut", resourceCulture);
            }
        }
        
        internal static string delete_shortcut {
            get {
                return ResourceManager.GetString("delete_shortcut", resourceCulture);
            }
        }
        
        internal static string field_image_onbottom_shortcut {
            get {
                return ResourceManager.GetString("field_image_onbottom_shortcut", resourceCulture);
            }
        }
        
        internal static string field_image_ontop_shortcut {
            get {
                return ResourceManager.GetString("field_image_ontop_shortcut", resourceCulture);
            }
        }
        
        internal static string field_image_visible_shortcut {
            get {
                return ResourceManager.GetString("field_image_visible_shortcut", resourceCulture);
            }
        }
        
        internal static string full_screen_shortcut {
            get {
                return ResourceManager.GetString("full_screen_shortcut", resourceCulture);
            }
        }
        
        internal static string insert_linebreak_shortcut {
            get {
                return ResourceManager.GetString("insert_linebreak_shortcut", resourceCulture);
            }
        }
        
        internal static string merge_blocks_shortcut {
            get {
                return ResourceManager.GetString("merge_blocks_shortcut", resourceCulture);
            }
        }
        
        internal static string next_shortcut {
            get {
                return ResourceManager.GetString("next_shortcut", resourceCulture);
            }
        }
        
        internal static string next_unconfident_shortcut {
            get {
                return ResourceManager.GetString("next_unconfident_shortcut", resourceCulture);
            }
        }
        
        internal static string paste_shortcut {
            get {
                return ResourceManager.GetString("paste_shortcut", resourceCulture);
            }
        }
        
        internal static string postpone_all_shortcut {
            get {
                return ResourceManager.GetString("postpone_all_shortcut", resourceCulture);
            }
        }
        
        internal static string postpone_selected_shortcut {
            get {
                return ResourceManager.GetString("postpone_selected_shortcut", resourceCulture);
            }
        }
        
        internal static string previous_shortcut {
            get {
                return ResourceManager.GetString("previous_shortcut", resourceCulture);
            }
        }
        
        internal static string previous_unconfident_shortcut {
            get {
                return ResourceManager.GetString("previous_unconfident_shortcut", resourceCulture);
            }
        }
        
        internal static string redo_shortcut {
            get {
                return ResourceManager.GetString("redo_shortcut", resourceCulture);
            }
        }
        
        internal static string select_all_shortcut {
            get {
                return ResourceManager.GetString("select_all_shortcut", resourceCulture);
            }
        }
        
        internal static string toggle_shortcut {
            get {
                return ResourceManager.GetString("toggle_shortcut", resourceCulture);
            }
        }
        
        internal static string undo_shortcut {
            get {
                return ResourceManager.GetString("undo_shortcut", resourceCulture);
            }
        }
        
        internal static string zoomin_shortcut {
            get {
                return ResourceManager.GetString("zoomin_shortcut", resourceCulture);
            }
        }
        
        internal static string zoomout_shortcut {
            get {
                return ResourceManager.GetString("zoomout_shortcut", resourceCulture);
            }
        }
    }
}
