using System;
using System.Configuration;

namespace Talvolia.Belmevel.Configuration
{
    /// <summary>
    /// Reads the appSettings of the program's .config file (FPKMain.exe.config for the main program).
    /// </summary>
    /// <remarks>
    /// A key that is missing, empty or not of the asked type gives the caller's default.
    /// </remarks>
    public class AppSettings
    {
        private AppSettings()
        {
        }

        # region Network connection detection.

        private const string NET_CONN_DETECT_URI_SETTING = "NetConnDetectUri";
        private const string NET_CONN_DETECT_URI_DEFAULT = "http://webhost.example/BelmevelWebServices/SecurityServices.asmx";
        private const string NET_CONN_DETECT_INTERVAL_SETTING = "NetConnDetectInterval";
        private const long NET_CONN_DETECT_INTERVAL_DEFAULT = 30;

        /// <summary>
        /// The address whose reachability tells whether the services are online.
        /// </summary>
        public static Uri NetConnDetectUri
        {
            get
            {
                return new Uri(GetAppSetting(NET_CONN_DETECT_URI_SETTING, NET_CONN_DETECT_URI_DEFAULT));
            }
        }

        /// <summary>
        /// How often the connection is checked again; the setting is in seconds.
        /// </summary>
        public static TimeSpan NetConnDetectInterval
        {
            get
            {
                return TimeSpan.FromSeconds(GetIntegerAppSetting(NET_CONN_DETECT_INTERVAL_SETTING, NET_CONN_DETECT_INTERVAL_DEFAULT));
            }
        }

        # endregion

        # region Typed setting access.

        public static string GetAppSetting(string key, string defaultValue)
        {
            // Read from the program's own .config: under Mono, once a web service proxy exists,
            // ConfigurationManager.AppSettings answers from System.Web's configuration instead.
            KeyValueConfigurationElement setting = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key];
            string value = setting == null ? null : setting.Value;
            if (value == null || value.Trim() == string.Empty)
            {
                return defaultValue;
            }
            return value.Trim();
        }

        public static bool GetBooleanAppSetting(string key, bool defaultValue)
        {
            bool value;
            if (!bool.TryParse(GetAppSetting(key, null), out value))
            {
                return defaultValue;
            }
            return value;
        }

        public static long GetIntegerAppSetting(string key, long defaultValue)
        {
            long value;
            if (!long.TryParse(GetAppSetting(key, null), out value))
            {
                return defaultValue;
            }
            return value;
        }

        # endregion
    }
}
