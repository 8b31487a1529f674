namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The promotion code is not valid.
	/// </summary>
	public class InvalidPromotionCodeException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("IPC");
		public InvalidPromotionCodeException():base(defaultMessage){}
		public InvalidPromotionCodeException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
