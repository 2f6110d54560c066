namespace AutoMate.Properties {
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = (Settings)System.Configuration.SettingsBase.Synchronized(new Settings());

        public Settings() {
        }

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Configuration.SpecialSetting(System.Configuration.SpecialSetting.WebServiceUrl)]
        [System.Configuration.DefaultSettingValue("https://www.licensing-one.example:443/webservice/licserver.php")]
        public string Auto_Mate_Pro_com_quaroro_www_pgxwsdl {
            get {
                return (string)this["Auto_Mate_Pro_com_quaroro_www_pgxwsdl"];
            }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Configuration.SpecialSetting(System.Configuration.SpecialSetting.WebServiceUrl)]
        [System.Configuration.DefaultSettingValue("https://www.licensing-two.example:443/webservice/licserver.php")]
        public string Auto_Mate_com_quarorosoftware_www_pgxwsdl {
            get {
                return (string)this["Auto_Mate_com_quarorosoftware_www_pgxwsdl"];
            }
        }
    }
}
