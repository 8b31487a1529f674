namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The discount could not be worked out.
	/// </summary>
	public class DiscountCalculationException : BaseApplicationException
	{
		private static string defaultMessage=ExceptionText.GetText("DCE");
		public DiscountCalculationException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
