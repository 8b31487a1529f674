namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The order is below the promotion's minimum.
	/// </summary>
	public class PromotionMinimumOrderAmountNotMetException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("PMO");
		public PromotionMinimumOrderAmountNotMetException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
