namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The card number fails the checks of its card type.
	/// </summary>
	public class InvalidCardNumberException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("ICN");
		public InvalidCardNumberException():base(defaultMessage){}
	}
}
