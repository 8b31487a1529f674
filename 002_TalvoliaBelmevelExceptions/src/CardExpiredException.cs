namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The credit card's expiration date has passed.
	/// </summary>
	public class CardExpiredException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("CEX");
		public CardExpiredException():base(defaultMessage){}
	}
}
