namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The promotion has been used already.
	/// </summary>
	public class PromotionAlreadyUsedException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("PAL");
		public PromotionAlreadyUsedException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
