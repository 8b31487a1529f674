namespace Microsoft.MCS.Components
{
	using System;
	using System.Configuration;
	using System.Collections;
    using System.Collections.Specialized;
	using System.Diagnostics;
    using System.Text;

	/// <summary>
	/// MCSConfig.
	/// 
	/// Purpose: This is a wrapper class around System.Configuration.ConfigurationSettings class. This class provides 
	/// more functionality like providing default values and also more overloaded methods that reads specific settings 
	/// from the configuration file.
	/// 
	/// Configuration section handlers that read the settigns in the  web.config or <appName>.exe.config must implement 
	/// System.Collections.Specialized.NameValueCollection, System.Collections.IDictionary, System.Collections.Hashtable, 
	/// or System.Xml.XmlNode interface.
	/// 
	/// </summary>
    public class MCSConfig
    {
		/// <summary>
		/// Empty prefix, so section paths are used exactly as the caller gives them, and key-only
		/// overloads default to an empty string.
		/// </summary>
		private const string BASE_KEY = "";
        static MCSConfig()
        {
        }
        /// <summary>
        /// MCSConfig.GetSetting.
        /// 
        /// Gets the configuration settings for the application or service with empty string as the defualt value. The value 
        /// associated with the key is not encrypted and hence no decryption is required.
        /// 
        /// </summary>
        /// <param name="Path">The section name including the folder path in the configuration file.</param>
        /// <param name="Key">A key for which we want the corresponding value.</param>
        /// <returns>String containing the value associated with the key as defined in the configuration file.</returns>
        public static string GetSetting(string Path, string Key)
        {
			return GetSetting(Path, Key, BASE_KEY);
        }

        /// <summary>
        /// MCSConfig.GetSetting.
        /// 
        /// Gets the configuration settings for the application or service with empty string as the defualt value. The value 
        /// associated with the key may or may not be encrypted depending whether the flag <c>IsEncrypted</c> is set to true 
        /// or false. If the value isencrypted decryption is performed before it's returned. If the value is not encrypted 
        /// the value is return as is.
        /// 
        /// </summary>
        /// <param name="Path">The section name including the folder path in the configuration file.</param>
        /// <param name="Key">A key for which we want the corresponding value.</param>
        /// <param name="IsEncrypted">Flag to indicate whether the value is encrypted or not. If this value is set to true 
        /// decryption is performed on the value and returned. If this flag is set to false no decryption is done and the 
        /// value is returned.</param>
        /// <returns>String containing the value associated with the key as defined in the configuration file.</returns>
        public static string GetSetting(string Path, string Key, bool IsEncrypted)
        {
			return GetSetting(Path, Key, BASE_KEY, IsEncrypted);
        }

        /// <summary>
        /// MCSConfig.GetSetting.
        /// 
        /// Gets the configuration settings for the application or service with the supplied <c>Default</c> value. 
        /// The value associated with the key is not encrypted and hence no decryption is required.
        /// 
        /// </summary>
        /// <param name="Path">The section name including the folder path in the configuration file.</param>
        /// <param name="Key">A key for which we want the corresponding value.</param>
        /// <param name="Default">The default value to be returned in case the value for the key is null or empty 
        /// string.</param>
        /// <returns>String containing the value associated with the key as defined in the configuration file, 
        /// or the value defined for <c>Default</c> if the retrieved value for the key is null or empty.</returns>
        public static string GetSetting(string Path, string Key, string Default)
        {
            return GetSetting(Path, Key, Default, false);
        }

        /// <summary>
        /// MCSConfig.GetSetting.
        /// 
        /// Gets the configuration settings for the application or service with the supplied <c>Default</c> value. 
        /// The value associated with the key may or may not be encrypted depending whether the flag <c>IsEncrypted</c> 
        /// is set to true or false. If the value is encrypted decryption is performed before it's returned. If the 
        /// value is not encrypted the value is return as is.
        /// 
        /// </summary>
        /// <param name="Path">The section name including the folder path in the configuration file.</param>
        /// <param name="Key">A key for which we want the corresponding value.</param>
        /// <param name="Default">The default value to be returned in case the value for the key is null or empty 
        /// string.</param>
        /// <param name="IsEncrypted">Flag to indicate whether the value is encrypted or not. If this value is set to  
        /// true decryption is performed on the value and returned. If this flag is set to false no decryption is done 
        /// and the value is returned.</param>
        /// <returns>String containing the value associated with the key as defined in the configuration file, or the 
        /// value defined for <c>Default</c> if the retrieved value for the key is null or empty.</returns>
        public static string GetSetting(string Path, string Key, string Default, bool IsEncrypted)
        {

            string sRetVal = Default;
			object _configSection;

			// A null or empty key or path returns the default and never opens the configuration
			// file.
			if (Key == string.Empty || Key == null || Path == string.Empty || Path == null)
			{
				MCSDebug.WriteError("One of the parameters is null or empty, Path = '{0}', Key = '{1}'", Path, Key);
				return sRetVal;
			}
                
            try
            {
                // ConfigurationSettings.GetConfig is the obsolete .NET 1.x API, but it still
                // resolves sections through the standard config file.
                _configSection = ConfigurationSettings.GetConfig(BASE_KEY + Path);

                if (_configSection != null)
				{
					// Other section types leave sRetVal as the default; in an IDictionary a
					// missing key gives null, and ToString on it throws, so the catch returns the
					// default.
					if (_configSection is NameValueCollection )
						sRetVal = ((NameValueCollection)_configSection)[Key];
					else if (_configSection is IDictionary)
						sRetVal = ((IDictionary)_configSection)[Key].ToString();

					if (sRetVal == null || sRetVal == string.Empty )
					{
						MCSDebug.WriteWarning("Did not find key '{0}' in section '{1}'. Returning default value '{2}'", Key, (BASE_KEY + Path), Default );
						sRetVal = Default;
						return sRetVal;
					}
				}
				else
				{
					MCSDebug.WriteWarning("Section '{0}' was not found in the config file", (BASE_KEY + Path));
				}

                // Decoding runs only when a section was found, so for a missing section the
                // default is returned without decoding. If the key was missing, the default is
                // also returned without decoding.
                if (IsEncrypted && _configSection != null)
                    return MCSConfig.Decrypt(sRetVal);
                else
                    return sRetVal;
            }
            catch ( Exception Ex )
            {
                MCSDebug.WriteError("Unexpected exception '{0}' returned '{1}' . Returning default value '{2}'", Ex.GetType().FullName, Ex.Message, Default );
                return Default;
            }
        }
		/// <summary>
		/// MCSConfig.GetAllSettings()
		/// 
		/// Gets all the settings(key/value) written in the configuration file starting from the Path element 
		/// supplied in the argument.
		/// 
		/// </summary>
		/// <param name="Path">The section name including the folder path in the configuration file from where all the key value pairs should be returned.</param>
		/// <returns>A NameValueCollection containing all the key/value pairs present in the section defined by Path. 
		/// The function returns (null), if the given section/path is not found.</returns>
        public static NameValueCollection GetAllSettings(string Path)
        {
			// A leading "/" is removed, so "a/b" and "/a/b" name the same section as in
			// GetSetting.
			if (Path == string.Empty || Path == null)
			{
				MCSDebug.WriteError("Path is null or empty");
				return null;
			}
            
			if(Path.StartsWith("/")){
				Path = Path.Substring(1);
			}

			object obj = null;

			try
			{
                obj = ConfigurationSettings.GetConfig(BASE_KEY + Path);
				if (obj is IDictionary)
				{
					NameValueCollection nvCol = new NameValueCollection();
					IDictionary IDCol = (IDictionary)obj;

					foreach(object keyVal in IDCol.Keys)
					{
						// Every value is converted with ToString, so a null value in the
						// dictionary throws and the method returns null.
						nvCol.Add(keyVal.ToString(), IDCol[keyVal].ToString());
					}
					return nvCol;
				}
				else if (obj is NameValueCollection)
					return obj as NameValueCollection;
				else
				{
					MCSDebug.WriteWarning("Section '{0}' was not found in the config file", (BASE_KEY + Path));
					return null;
				}
			}
			catch(Exception Ex)
			{
				MCSDebug.WriteError("Unexpected exception '{0}' returned '{1}' . Returning null", Ex.GetType().FullName, Ex.Message);
				return null;
			}
        }

        /// <summary>
        /// Decrypt the given string
        /// </summary>
        public static string Decrypt(string Value)
        {
            // This is only Base64 plus UTF-8, not encryption; for example "SGk=" decodes to "Hi".
            try
            {
                byte[] ByteArr = Convert.FromBase64String(Value);
                string unencodedString = Encoding.UTF8.GetString(ByteArr);
                return unencodedString;
            }
            catch (FormatException e)
            {
                MCSDebug.WriteError("Unable to decrypt value. Error: {0}\nStack trace: {1}\n", e.Message, e.StackTrace);
                // Invalid Base64 gives an empty string, not the input, so callers cannot tell a
                // bad value from an empty one.
                return "";
            }
        }

        /// <summary>
        /// Encrypt the given string
        /// </summary>
        public static string Encrypt(string Value)
        {
            string rValue = string.Empty;
            try
            {
                // Each char is cut to its low byte (Latin-1 style), while Decrypt reads UTF-8, so
                // only ASCII text survives a round trip unchanged; for example "Hi" gives "SGk=".
                byte[] ByteArr = new byte[Value.Length];
                int i = 0;
                foreach (char ch in Value)
                    ByteArr[i++] = (byte)ch;

                rValue = Convert.ToBase64String(ByteArr, 0, Value.Length);
            }
            catch (Exception e)
            {
                // A null Value throws here and is logged, and the method returns an empty string.
                MCSDebug.WriteError("An exception occured during encryption. Error: {0}\n", e.Message);
            }
            return rValue;

        }
    }
}
