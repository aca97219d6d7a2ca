namespace VehicleManager.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.1.0.0")]
    internal sealed partial class RoamingSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static RoamingSettings defaultInstance = ((RoamingSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new RoamingSettings())));
        
        public static RoamingSettings Default {
            get {
                return defaultInstance;
            }
        }
    }
}
