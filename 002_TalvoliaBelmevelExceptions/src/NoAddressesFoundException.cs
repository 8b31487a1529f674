namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// No location matched the address searched for.
	/// </summary>
	public class NoAddressesFoundException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("NAF");
		public NoAddressesFoundException():base(defaultMessage){}
	}
}
