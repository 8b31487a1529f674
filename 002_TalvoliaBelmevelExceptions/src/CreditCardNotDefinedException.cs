namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// No credit card type was chosen for the payment.
	/// </summary>
	public class CreditCardNotDefinedException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("CND");
		public CreditCardNotDefinedException():base(defaultMessage){}
	}
}
