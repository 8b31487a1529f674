namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// PriraVik cannot deliver to the address.
	/// </summary>
	public class PriraVikUndeliverableAddressException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("PUA");
		public PriraVikUndeliverableAddressException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
