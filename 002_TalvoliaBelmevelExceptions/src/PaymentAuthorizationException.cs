namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The payment was not authorized.
	/// </summary>
	public class PaymentAuthorizationException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("PAU");
		public PaymentAuthorizationException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
