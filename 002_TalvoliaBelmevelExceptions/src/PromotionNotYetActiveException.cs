namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The promotion has not started yet.
	/// </summary>
	public class PromotionNotYetActiveException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("PNY");
		public PromotionNotYetActiveException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
