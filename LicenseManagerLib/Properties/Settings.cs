/*
 * Exposes two read-only application-scoped settings through one shared instance. Each getter reads
 * its value by key from the settings base, which returns the default value attribute when the
 * configuration file gives none.
 */
namespace LicenseManagerLib.Properties {

    /// <summary>
    /// Application settings of the licence library. days holds the trial length in days (30),
    /// encrypted by EncDec with SecurityKey.
    /// </summary>
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Built once, on first use of the class, and wrapped by Synchronized so several threads
        /// can read it.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Licence trial key 4.1")]
        public string SecurityKey {
            get {
                // The key must match the property name exactly, since the base throws when it
                // finds no setting by that name.
                return ((string)(this["SecurityKey"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("29bDEISvn6g=")]
        public string days {
            get {
                return ((string)(this["days"]));
            }
        }
    }
}
