//------------------------------------------------------------------------------
// Settings of Evolution.Web.Services. A program overrides the update service's URL in its
// configuration file: <applicationSettings><Evolution.Web.Services.Properties.Settings>
// <setting name="Evolution_Web_Services_wsUpdate_EvolutionUpdate" serializeAs="String">
// <value>URL</value></setting></Evolution.Web.Services.Properties.Settings></applicationSettings>
//------------------------------------------------------------------------------

namespace Evolution.Web.Services.Properties {
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://updates.vendor-platform.example/evolutionupdate.asmx")]
        public string Evolution_Web_Services_wsUpdate_EvolutionUpdate {
            get {
                return ((string)(this["Evolution_Web_Services_wsUpdate_EvolutionUpdate"]));
            }
        }
    }
}
