using System;
using System.Resources;

namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The texts of the exceptions' messages; they reside in the .resx file.
	/// </summary>
	public class ExceptionText
	{
		/// <summary>
		/// Returns the text stored under the key.
		/// </summary>
		public static string GetText(string key)
		{
			return _manager.GetString(key);
		}

		private static ResourceManager _manager = new ResourceManager(typeof(ExceptionText));
	}
}
