namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// No valid pickup time was chosen.
	/// </summary>
	public class InvalidPickupTimeException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("IPT");
		public InvalidPickupTimeException():base(defaultMessage){}
	}
}
