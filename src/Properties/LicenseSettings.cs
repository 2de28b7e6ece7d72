/*
 * Holds the license settings that PortableSettingsProvider stores beside the program, with one
 * synchronized instance shared through Default. ActivationKey defaults to an empty string.
 */
using System.Collections.Specialized;
using System.Configuration;

namespace NorbeZa.Clinic.Properties
{
    /// <summary>
    /// Ключи лицензий (шестнадцатеричные строки) в файле настроек рядом с программой
    /// </summary>
    [SettingsProvider(typeof(PortableSettingsProvider))]
    internal sealed class LicenseSettings : ApplicationSettingsBase
    {
        private static LicenseSettings defaultInstance = (LicenseSettings)Synchronized(new LicenseSettings());

        public static LicenseSettings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ActivationKey
        {
            get { return (string)this["ActivationKey"]; }
            set { this["ActivationKey"] = value; }
        }

        /// <summary>
        /// This default is an empty serialized string array, so with no element in the file the
        /// getter returns an empty list rather than null.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public StringCollection AdditionalLicenses
        {
            get { return (StringCollection)this["AdditionalLicenses"]; }
            set { this["AdditionalLicenses"] = value; }
        }
    }
}
