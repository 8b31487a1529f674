namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// A service could not be called.
	/// </summary>
	public class WebServiceCallException : BaseApplicationException
	{
		private static string defaultMessage=ExceptionText.GetText("WSC");
		public WebServiceCallException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
