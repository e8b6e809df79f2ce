namespace ClassLibraryCommon.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0" +
        ".0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=127.0.0.1;Initial Catalog=SCBE00V2008;Integrated Security=true;")]
        public string DatabaseConnectionSetting {
            get {
                return ((string)(this["DatabaseConnectionSetting"]));
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("http://192.168.1.88/SCBE00V2008Service/ServiceUser.asmx")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string ClassLibraryCommon_ServiceUser_ServiceUser {
            get {
                return ((string)(this["ClassLibraryCommon_ServiceUser_ServiceUser"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=127.0.0.1;Initial Catalog=SCBE00V2008UserDataSnap;Integrated Security=tr" +
            "ue;")]
        public string BackupDatabaseConnection {
            get {
                return ((string)(this["BackupDatabaseConnection"]));
            }
        }
    }
}
