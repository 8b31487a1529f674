using System;

namespace Talvolia.Belmevel.GUI.UserInterface
{

	/// <summary>
	/// Summary description for ApplicationUIConstants.
	/// </summary>
	public class ApplicationUIConstants
	{
		public const string DOUBLE = "Double";
		public const string SINGLE = "Single";

		public ApplicationUIConstants()
		{
		}
	}
}
