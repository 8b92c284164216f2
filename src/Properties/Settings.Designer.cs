namespace DraviLio.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.7.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("api/Security/ValidateToken")]
        public string API_SECURITY_VALIDATE_TOKEN {
            get {
                return ((string)(this["API_SECURITY_VALIDATE_TOKEN"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("api/Agent/ValidateAgent")]
        public string API_AGENT_VALIDATE_AGENT {
            get {
                return ((string)(this["API_AGENT_VALIDATE_AGENT"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("api/Agent/RegisterAgent")]
        public string API_AGENT_REGISTER_AGENT {
            get {
                return ((string)(this["API_AGENT_REGISTER_AGENT"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("api/Data/GetProductList")]
        public string API_DATA_GET_PRODUCT_LIST {
            get {
                return ((string)(this["API_DATA_GET_PRODUCT_LIST"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("api/Service/Purchase")]
        public string API_SERVICE_PURCHASE {
            get {
                return ((string)(this["API_SERVICE_PURCHASE"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("YOUR_API_TOKEN")]
        public string API_TOKEN_DEV {
            get {
                return ((string)(this["API_TOKEN_DEV"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://api.dev.example/")]
        public string API_BASE_URL_DEV {
            get {
                return ((string)(this["API_BASE_URL_DEV"]));
            }
        }
        

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("YOUR_API_TOKEN")]
        public string API_TOKEN_STG {
            get {
                return ((string)(this["API_TOKEN_STG"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string API_TOKEN_PROD {
            get {
                return ((string)(this["API_TOKEN_PROD"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string API_BASE_URL_PROD {
            get {
                return ((string)(this["API_BASE_URL_PROD"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("STG")]
        public string LANRIRIX_ENVIRONMENT_CODE {
            get {
                return ((string)(this["LANRIRIX_ENVIRONMENT_CODE"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://helpdesk.staging.example/")]
        public string API_BASE_URL_STG {
            get {
                return ((string)(this["API_BASE_URL_STG"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("en-US")]
        public string UI_LANGUAGE {
            get {
                return ((string)(this["UI_LANGUAGE"]));
            }
            set {
                this["UI_LANGUAGE"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("api/Agent/SaveSettings")]
        public string API_SAVE_SETTINGS {
            get {
                return ((string)(this["API_SAVE_SETTINGS"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("api/Agent/UpdateAgent")]
        public string API_AGENT_UPDATE_AGENT {
            get {
                return ((string)(this["API_AGENT_UPDATE_AGENT"]));
            }
            set {
                this["API_AGENT_UPDATE_AGENT"] = value;
            }
        }
    }
}
