/*
 * Holds the five install-folder strings that Program passes to FilePathSettingsForm as one array
 * and that the form writes back on Apply. Each property reads and writes the base class's value
 * store under a key equal to its own name. Each one is an empty string until a user value is
 * saved.
 */
using System.Configuration;

namespace mentesdotnet.Properties
{
    /// <summary>
    /// User-scoped settings: the install folders of the five programs.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single shared instance so that the getters and setters below can
        /// be used from more than one thread. Every caller reaches it through Default.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string kontirPath
        {
            get { return (string)this["kontirPath"]; }
            set { this["kontirPath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string hpPath
        {
            get { return (string)this["hpPath"]; }
            set { this["hpPath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string berPath
        {
            get { return (string)this["berPath"]; }
            set { this["berPath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string kalmarPath
        {
            get { return (string)this["kalmarPath"]; }
            set { this["kalmarPath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string naploPath
        {
            get { return (string)this["naploPath"]; }
            set { this["naploPath"] = value; }
        }
    }
}
