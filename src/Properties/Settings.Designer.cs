namespace RC.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-100")]
        public float ErrorTempNegative {
            get {
                return ((float)(this["ErrorTempNegative"]));
            }
            set {
                this["ErrorTempNegative"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-101")]
        public float USBTemp {
            get {
                return ((float)(this["USBTemp"]));
            }
            set {
                this["USBTemp"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public float ErrorTempPositive {
            get {
                return ((float)(this["ErrorTempPositive"]));
            }
            set {
                this["ErrorTempPositive"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("111")]
        public float LOW {
            get {
                return ((float)(this["LOW"]));
            }
            set {
                this["LOW"] = value;
            }
        }
        
        /// <summary>
        /// A device file used as the logger instead of searching USB by VID/PID: a hidraw node,
        /// or the pseudo-terminal of the stand-in logger (stubs/logger). Empty: search USB.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LoggerDevice {
            get {
                return ((string)(this["LoggerDevice"]));
            }
        }
    }
}
