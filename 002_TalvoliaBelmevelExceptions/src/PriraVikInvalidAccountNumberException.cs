namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The PriraVik account number is not valid.
	/// </summary>
	public class PriraVikInvalidAccountNumberException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("PIA");
		public PriraVikInvalidAccountNumberException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
