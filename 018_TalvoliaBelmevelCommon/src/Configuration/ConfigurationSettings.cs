using System;
using System.IO;

namespace Talvolia.Belmevel.Configuration
{
    /// <summary>
    /// Settings of this client install: the kind of install, its version and identity, and the
    /// user's folders where orders, lists, prices and settings are kept.
    /// </summary>
    /// <remarks>
    /// Values come from the program's .config file through AppSettings. The user's folder is
    /// "UserAppDataRelPath" under the user's application data folder (the same key Diagnostics
    /// uses), or that path itself when it is rooted; it is made when missing. Every folder path
    /// ends with a separator, since callers append file names directly.
    /// </remarks>
    public class ConfigurationSettings
    {
        private ConfigurationSettings()
        {
        }

        # region Install.

        /// <summary>
        /// A private install (one user's own machine) keeps orders, recent lists and card details
        /// between sessions; a public one does not.
        /// </summary>
        public static bool IsPrivateInstall
        {
            get
            {
                return AppSettings.GetBooleanAppSetting("IsPrivateInstall", true);
            }
        }

        public static string InstallSource
        {
            get
            {
                return AppSettings.GetAppSetting("InstallSource", string.Empty);
            }
        }

        public static string GetAffiliateCode()
        {
            return AppSettings.GetAppSetting("AffiliateCode", string.Empty);
        }

        /// <summary>
        /// The client's version as sent to the services.
        /// </summary>
        public static string ClientVersion
        {
            get
            {
                return typeof(ConfigurationSettings).Assembly.GetName().Version.ToString();
            }
        }

        /// <summary>
        /// Identifies this client to the services; made once and kept in the user's folder.
        /// </summary>
        public static Guid UpdaterIniGuid
        {
            get
            {
                if (_updaterIniGuid == Guid.Empty)
                {
                    string fileName = UserBaseSavePath + UPDATER_GUID_FILE_NAME;
                    if (File.Exists(fileName))
                    {
                        _updaterIniGuid = new Guid(File.ReadAllText(fileName).Trim());
                    }
                    else
                    {
                        Guid newGuid = Guid.NewGuid();
                        File.WriteAllText(fileName, newGuid.ToString());
                        _updaterIniGuid = newGuid;
                    }
                }
                return _updaterIniGuid;
            }
        }

        private const string UPDATER_GUID_FILE_NAME = "ClientId.txt";
        private static Guid _updaterIniGuid = Guid.Empty;

        /// <summary>
        /// Resolution at which documents are ripped.
        /// </summary>
        public static int DPI
        {
            get
            {
                return (int)AppSettings.GetIntegerAppSetting("DPI", 96);
            }
        }

        # endregion

        # region User folders and files.

        public static string UserBaseSavePath
        {
            get
            {
                string strPath = AppSettings.GetAppSetting("UserAppDataRelPath", Path.Combine("Talvolia", "Belmevel"));
                strPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), strPath);
                Directory.CreateDirectory(strPath);
                return strPath + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// Folder of the documents spooled for printing.
        /// </summary>
        public static string UserKDFStoragePath
        {
            get
            {
                return UserBaseSavePath + "KDF" + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// Folder of the encrypted copies of the spooled documents, as they are uploaded.
        /// </summary>
        public static string UserEncKDFStoragePath
        {
            get
            {
                return UserBaseSavePath + "EncKDF" + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// Name of the offline pricing file kept in the user's folder.
        /// </summary>
        public static string PricingGridFileName
        {
            get
            {
                return "PricingGrid.xml";
            }
        }

        # endregion
    }
}
