namespace BelbeRel.Properties {


    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Уважаемые пациенты! Результат лабораторного исследования не является диагнозом. В соответст" +
            "вии с ч.2 ст.70 Федерального закона № 323 - ФЗ от 21 ноября 2011г.  \"Об основах охра" +
            "ны здоровья граждан в Российской Федерации\" рекомендации по результатам данного и" +
            "сследования Вы можете получить у своего лечащего врача.")]
        public string disclaimer {
            get {
                return ((string)(this["disclaimer"]));
            }
            set {
                this["disclaimer"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection SavedSolutions {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["SavedSolutions"]));
            }
            set {
                this["SavedSolutions"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection PatientsData {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["PatientsData"]));
            }
            set {
                this["PatientsData"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ConclusionLastPath {
            get {
                return ((string)(this["ConclusionLastPath"]));
            }
            set {
                this["ConclusionLastPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CSVLastPath {
            get {
                return ((string)(this["CSVLastPath"]));
            }
            set {
                this["CSVLastPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection PatientsIDs {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["PatientsIDs"]));
            }
            set {
                this["PatientsIDs"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection resultsTableSettings {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["resultsTableSettings"]));
            }
            set {
                this["resultsTableSettings"] = value;
            }
        }

        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }

        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}
