namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// There are no further locations near the address.
	/// </summary>
	public class NoMoreNearbyResultsException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("NMR");
		public NoMoreNearbyResultsException():base(defaultMessage){}
	}
}
