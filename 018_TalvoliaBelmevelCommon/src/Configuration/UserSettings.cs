using System;
using System.IO;
using System.Xml.Serialization;

namespace Talvolia.Belmevel.Configuration
{
    /// <summary>
    /// Per-user settings objects, each kept in its own XML file under the user's folder.
    /// </summary>
    /// <remarks>
    /// The file is named by the type's full name, so settings types of the same short name
    /// (Mapping.Preferences, GUI.Queue.Preferences) do not overwrite each other.
    /// </remarks>
    public class UserSettings
    {
        private UserSettings()
        {
        }

        public static UserSettings Instance
        {
            get
            {
                return _instance;
            }
        }

        private static UserSettings _instance = new UserSettings();

        /// <summary>
        /// Returns the saved settings of the type, or a new default instance when none are
        /// saved or the saved file cannot be read.
        /// </summary>
        public object Load(Type settingsType)
        {
            string fileName = GetFileName(settingsType);
            if (File.Exists(fileName))
            {
                try
                {
                    using (FileStream stream = File.OpenRead(fileName))
                    {
                        return new XmlSerializer(settingsType).Deserialize(stream);
                    }
                }
                catch (InvalidOperationException)
                {
                    // An unreadable file counts as nothing saved.
                }
            }
            return Activator.CreateInstance(settingsType);
        }

        public void Save(object settings)
        {
            string fileName = GetFileName(settings.GetType());
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            using (FileStream stream = File.Create(fileName))
            {
                new XmlSerializer(settings.GetType()).Serialize(stream, settings);
            }
        }

        private static string GetFileName(Type settingsType)
        {
            return Path.Combine(ConfigurationSettings.UserBaseSavePath + USER_SETTINGS_FOLDER, settingsType.FullName + ".xml");
        }

        private const string USER_SETTINGS_FOLDER = "UserSettings";
    }
}
