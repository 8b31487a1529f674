namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The promotion is not valid today.
	/// </summary>
	public class PromotionNotValidTodayException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("PNT");
		public PromotionNotValidTodayException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
