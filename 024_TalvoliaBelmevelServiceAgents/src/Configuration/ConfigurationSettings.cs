namespace Talvolia.Belmevel.ServiceAgents.Configuration {
	using System;
    using System.Configuration;

	/// <summary>
	/// Configuration settings for the Belmevel service agents.
	/// </summary>
	/// <remarks>
    /// The following configuration settings control various options for this component (the specifics of the setting based on whether the setting
    /// connects to a dev/stag/prod environment):
    /// <list type="bullet">
    /// <listheader>
    /// <term>Field</term>
    /// <description>Description</description>
    /// </listheader>
    /// <item>
    /// <term>agentKUU</term>
    /// <description>The upload URL for files (typically, an 'upload' web service web end point).</description>
    /// </item>
    /// <item>
    /// <term>agentKLU</term>
    /// <description>The Belmevel SecurityServices web end point.</description>
    /// </item>
    /// <item>
    /// <term>agentKOU</term>
    /// <description>The Belmevel OrderServices web end point.</description>
    /// </item>
    /// <item>
    /// <term>agentKMU</term>
    /// <description>The Microsoft MapPoint web end point.</description>
    /// </item>
    /// <item>
    /// <term>FPKPrinter</term>
    /// <description>The name of the FPK print to use (for all FPK print jobs).</description>
    /// </item>
    /// 
    /// </list>
	/// </remarks>
	internal class ConfigurationSettings {

        /// <summary>
        /// Get a value indicating whether we're in debug mode.
        /// </summary>
        /// <remarks>
        /// In debug mode, certain pieces of functionality, e.g., DocuTronic integration, will be skipped.
        /// </remarks>
        internal static bool InDebugMode {
            // This is true only when the "mode" setting is "DEBUG" in any letter case. For example
            // "debug" gives true, while "debug " or a missing setting gives false.
            get {
                string sDebugMode = LoadValue("mode", "");
                if (sDebugMode.ToUpper()=="DEBUG") {
                    return true;
                }
                return false;
            }
        }

        #region FileUploadAgent settings
        /// <summary>
        /// Every URL and printer setting falls back to its default when the key is missing or
        /// empty.
        /// </summary>
        private const string TALVOLIA_UPLOAD_URL_SETTING = "agentKUU";
        private const string TALVOLIA_UPLOAD_URL_DEFAULT = "https://upload.example:443/wsupload";
        internal static string FileUploadUrl {
            get {
                return LoadValue(TALVOLIA_UPLOAD_URL_SETTING, TALVOLIA_UPLOAD_URL_DEFAULT);
            }
        }

        /// <summary>
        /// The boundary is fixed and not read from configuration. Every upload uses the same
        /// separator.
        /// </summary>
        private static string _contentBoundary = "---------------------------------7d22a63810058e";
        /// <summary>
        /// The size is fixed at 1024 and cannot be overridden in configuration.
        /// </summary>
        internal static int FileBufferSize {
            get {
                return _bufferSize;
            }
        }
        private static int _bufferSize = 1024;

        internal static string FileUploadContentBoundary {
            get {
                return _contentBoundary;
            }
        }
        #endregion FileUploadAgent settings

        #region FPKAgent settings
        private const string TALVOLIA_FPK_PRINTER_NAME_SETTING = "FPKPrinter";
        private const string TALVOLIA_FPK_PRINTER_NAME_DEFAULT = "File Print PriraVik Evnezo's";
        internal static string FPKPrinter {
            get {
                return LoadValue(TALVOLIA_FPK_PRINTER_NAME_SETTING, TALVOLIA_FPK_PRINTER_NAME_DEFAULT);
            }
        }
        #endregion FPKAgent settings

        #region MappointAgent settings
        private const string TALVOLIA_MAPPOINT_URL_SETTING = "agentKMU";
        private const string TALVOLIA_MAPPOINT__URL_DEFAULT = "http://webhost.example/MapPointServices/MappingServices.asmx";
        internal static string MappointServiceUrl {
            get {
                return LoadValue(TALVOLIA_MAPPOINT_URL_SETTING, TALVOLIA_MAPPOINT__URL_DEFAULT);
            }
        }

        #endregion MappointAgent settings

        #region BelmevelAgent settings
        private const string TALVOLIA_LOGIN_URL_SETTING = "agentKLU";
        private const string TALVOLIA_LOGIN__URL_DEFAULT = "http://webhost.example/BelmevelWebServices/SecurityServices.asmx";
        internal static string LoginServiceUrl {
            get {
                return LoadValue(TALVOLIA_LOGIN_URL_SETTING, TALVOLIA_LOGIN__URL_DEFAULT);
            }
        }
        private const string TALVOLIA_ORDER_URL_SETTING = "agentKOU";
        private const string TALVOLIA_ORDER__URL_DEFAULT = "http://webhost.example/BelmevelWebServices/OrderServices.asmx";
        internal static string OrderServiceUrl {
            get {
                return LoadValue(TALVOLIA_ORDER_URL_SETTING, TALVOLIA_ORDER__URL_DEFAULT);
            }
        }
        #endregion BelmevelAgent settings

        #region Helper functions
        /// <summary>
        /// This returns defaultValue when the key is absent (null) or set to "". Any other value,
        /// including whitespace, is returned unchanged. Settings are read again on every property
        /// access, not cached here.
        /// </summary>
        private static string LoadValue(string settingName, string defaultValue)
        {
            String settingValue = defaultValue;
            // Read from the program's own .config: under Mono, once a web service proxy exists,
            // AppSettings answers from System.Web's configuration instead.
            KeyValueConfigurationElement setting = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[settingName];
            if (setting != null && setting.Value != "")
            {
                settingValue = setting.Value;
            }
            
            return settingValue;
        }
        #endregion Helper functions
    }
}
