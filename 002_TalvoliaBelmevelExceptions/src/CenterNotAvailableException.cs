namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The chosen center cannot take the order.
	/// </summary>
	public class CenterNotAvailableException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("CNA");
		public CenterNotAvailableException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
