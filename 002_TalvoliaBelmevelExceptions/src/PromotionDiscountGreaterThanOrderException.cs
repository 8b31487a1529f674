namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The promotion's discount is more than the order.
	/// </summary>
	public class PromotionDiscountGreaterThanOrderException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("PDG");
		public PromotionDiscountGreaterThanOrderException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
