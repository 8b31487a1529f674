using System;

namespace Talvolia.Belmevel.Mapping
{
	/// <summary>
	/// The store locator's per-user settings, kept through UserSettings.
	/// </summary>
	[Serializable]
	public struct Preferences
	{
		public string LastLocatorZipCode;
	}
}
