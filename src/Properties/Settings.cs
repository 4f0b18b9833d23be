/*
 * Per-user settings for the key path, the output folder and the sign-in fields.
 * ApplicationSettingsBase stores each value under its property name and persists it when Save is
 * called.
 */
using System.Configuration;

namespace Dalveria.LogClientApp.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single shared instance, so access from several threads is
        /// serialized.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Each setting starts as an empty string until a value is set or loaded.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string privatesrc
        {
            get { return (string)this["privatesrc"]; }
            set { this["privatesrc"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string destinationfolder
        {
            get { return (string)this["destinationfolder"]; }
            set { this["destinationfolder"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string username
        {
            get { return (string)this["username"]; }
            set { this["username"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string password
        {
            get { return (string)this["password"]; }
            set { this["password"] = value; }
        }
    }
}
