namespace ManageabilityConnectorTool.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoConnection {
            get {
                return ((bool)(this["AutoConnection"]));
            }
            set {
                this["AutoConnection"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("120")]
        public int AutoConnectionTimeout {
            get {
                return ((int)(this["AutoConnectionTimeout"]));
            }
            set {
                this["AutoConnectionTimeout"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoDisconnect {
            get {
                return ((bool)(this["AutoDisconnect"]));
            }
            set {
                this["AutoDisconnect"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("120")]
        public int AutoDisconnectTimeout {
            get {
                return ((int)(this["AutoDisconnectTimeout"]));
            }
            set {
                this["AutoDisconnectTimeout"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LocalhostName {
            get {
                return ((string)(this["LocalhostName"]));
            }
            set {
                this["LocalhostName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ManagementServer {
            get {
                return ((string)(this["ManagementServer"]));
            }
            set {
                this["ManagementServer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ManagementServerPort {
            get {
                return ((int)(this["ManagementServerPort"]));
            }
            set {
                this["ManagementServerPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ManagementAccount {
            get {
                return ((string)(this["ManagementAccount"]));
            }
            set {
                this["ManagementAccount"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ManagementPassword {
            get {
                return ((string)(this["ManagementPassword"]));
            }
            set {
                this["ManagementPassword"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MeName {
            get {
                return ((string)(this["MeName"]));
            }
            set {
                this["MeName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MePassword {
            get {
                return ((string)(this["MePassword"]));
            }
            set {
                this["MePassword"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ManagementEnabled {
            get {
                return ((bool)(this["ManagementEnabled"]));
            }
            set {
                this["ManagementEnabled"] = value;
            }
        }
    }
}
