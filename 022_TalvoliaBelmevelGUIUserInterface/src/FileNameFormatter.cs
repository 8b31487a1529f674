using System;
using System.IO;

namespace Talvolia.Belmevel.GUI.UserInterface.Formatting
{
	/// <summary>
	/// Turns the document name a printing program hands on into a plain file name.
	/// </summary>
	public class FileNameFormatter
	{
		/// <summary>
		/// Drops surrounding quotes and any folder part, and removes the characters a file
		/// name can't hold.
		/// </summary>
		public static string FormatFileName(string rawName)
		{
			string name = rawName.Trim().Trim('"').Trim();
			int folderEnd = name.LastIndexOfAny(new char[] {'\\', '/'});
			if (folderEnd >= 0)
			{
				name = name.Substring(folderEnd + 1);
			}
			foreach (char invalid in Path.GetInvalidFileNameChars())
			{
				name = name.Replace(invalid.ToString(), String.Empty);
			}
			return name;
		}
	}
}
