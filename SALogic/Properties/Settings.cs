namespace SALogic.Properties {

    /// <summary>
    /// User settings of the screen logic: ColorEnableDisable turns the colour indicators of the
    /// screen names on.
    /// </summary>
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ColorEnableDisable {
            get {
                return ((bool)(this["ColorEnableDisable"]));
            }
            set {
                this["ColorEnableDisable"] = value;
            }
        }
    }
}
