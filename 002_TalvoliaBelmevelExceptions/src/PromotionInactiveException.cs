namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The promotion is not active.
	/// </summary>
	public class PromotionInactiveException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("PIN");
		public PromotionInactiveException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
