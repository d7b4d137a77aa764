namespace GraphicObjects.Properties {
    
    
    /// <summary>
    /// The older, non-roaming store of print settings; Document copies it once into
    /// RoamingPrintSettings.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class DocumentPrintSettings : global::System.Configuration.ApplicationSettingsBase {
        
        public static DocumentPrintSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PrintSettings {
            get {
                return ((string)(this["PrintSettings"]));
            }
            set {
                this["PrintSettings"] = value;
            }
        }

		private static DocumentPrintSettings defaultInstance = ((DocumentPrintSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new DocumentPrintSettings())));
    }
}
