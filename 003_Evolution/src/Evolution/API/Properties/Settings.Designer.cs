namespace Evolution.API.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("data source=database.example, 2433;initial catalog=demo;password=YOUR_PASSWORD;user " +
            "id=EvolutionUser;Connection Timeout=20; User Instance=False;MultipleActiveResul" +
            "tSets=true;Max Pool Size=500;")]
        public string DesignConnectionString {
            get {
                return ((string)(this["DesignConnectionString"]));
            }
        }
    }
}
