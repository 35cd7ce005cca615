/*
 * Keeps four user-scoped values in one shared instance. Each property reads and writes the base
 * class's store under a key equal to its own name. Until a user value is saved, a property returns
 * the value from its DefaultSettingValue attribute, converted to the property's type.
 */
using System.Configuration;

namespace Sample.Properties
{
    /// <summary>
    /// What the wizard keeps from one run to the next (the user's settings, saved by closeSession).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance, so reads and writes through Default can come
        /// from several threads.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool SimplifiedUI
        {
            get { return (bool)this["SimplifiedUI"]; }
            set { this["SimplifiedUI"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool TutorialMode
        {
            get { return (bool)this["TutorialMode"]; }
            set { this["TutorialMode"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string CustomImageFolder
        {
            get { return (string)this["CustomImageFolder"]; }
            set { this["CustomImageFolder"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("English")]
        public string Language
        {
            get { return (string)this["Language"]; }
            set { this["Language"] = value; }
        }
    }
}
