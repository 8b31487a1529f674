namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The order could not be invoiced.
	/// </summary>
	public class InvoicingException : BaseApplicationException
	{
		private static string defaultMessage=ExceptionText.GetText("INV");
		public InvoicingException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
