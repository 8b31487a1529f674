namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The services could not find the address.
	/// </summary>
	public class UnresolvableAddressException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("UAD");
		public UnresolvableAddressException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
