using System.Configuration;

namespace Dups_Sharp.Properties
{
    /// <summary>
    /// User settings of the program. LogLevel is the log level Form1 starts with.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int LogLevel
        {
            get { return (int)this["LogLevel"]; }
            set { this["LogLevel"] = value; }
        }
    }
}
