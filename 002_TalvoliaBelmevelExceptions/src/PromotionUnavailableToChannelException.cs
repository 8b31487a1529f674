namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The promotion cannot be used from this program.
	/// </summary>
	public class PromotionUnavailableToChannelException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("PUC");
		public PromotionUnavailableToChannelException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
