namespace Talvolia.Belmevel.GUI
{
	/// <summary>
	/// Summary description for ApplicationUIConstants.
	/// </summary>
	public class ApplicationUIConstants
	{
		/// <summary>
		/// String constants used for single and double sided options.
		/// </summary>
		public const string DOUBLE = "Double";
		public const string SINGLE = "Single";
	}
}
