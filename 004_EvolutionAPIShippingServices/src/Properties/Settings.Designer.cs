namespace Evolution.API.ShippingServices.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0" +
        ".0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.endicia.com/ELS/ELSServices.cfc")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Evolution_API_ShippingServices_Endicia_ELSServices_ELSServicesService {
            get {
                return ((string)(this["Evolution_API_ShippingServices_Endicia_ELSServices_ELSServicesService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://gatewaybeta.fedex.com:443/web-services")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Evolution_API_ShippingServices_FedEx_ShipService_v5_ShipService {
            get {
                return ((string)(this["Evolution_API_ShippingServices_FedEx_ShipService_v5_ShipService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://gatewaybeta.fedex.com:443/web-services")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Evolution_API_ShippingServices_FedEx_RateService_v5_RateService {
            get {
                return ((string)(this["Evolution_API_ShippingServices_FedEx_RateService_v5_RateService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://devwebservices.purolator.com/EWS/V1/Estimating/EstimatingService.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Evolution_API_ShippingServices_Purolator_EstimatingService_v1_EstimatingService {
            get {
                return ((string)(this["Evolution_API_ShippingServices_Purolator_EstimatingService_v1_EstimatingService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://devwebservices.purolator.com/PWS/V1/Shipping/ShippingService.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Evolution_API_ShippingServices_Purolator_ShippingService_v1_ShippingService {
            get {
                return ((string)(this["Evolution_API_ShippingServices_Purolator_ShippingService_v1_ShippingService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://devwebservices.purolator.com/PWS/V1/ShippingDocuments/ShippingDocumentsSe" +
            "rvice.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Evolution_API_ShippingServices_Purolator_ShippingDocumentsService_v1_ShippingDocumentsService {
            get {
                return ((string)(this["Evolution_API_ShippingServices_Purolator_ShippingDocumentsService_v1_ShippingDocumentsService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.envmgr.com/LabelService/EwsLabelService.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Evolution_API_ShippingServices_Endicia_LabelService_EwsLabelService {
            get {
                return ((string)(this["Evolution_API_ShippingServices_Endicia_LabelService_EwsLabelService"]));
            }
        }
    }
}
