namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The card requires a purchase order number.
	/// </summary>
	public class CASPORequiredException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("CPO");
		public CASPORequiredException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
