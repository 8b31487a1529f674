namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// A service reported an error.
	/// </summary>
	public class WebServiceServerException : BaseApplicationException
	{
		private static string defaultMessage=ExceptionText.GetText("WSS");
		public WebServiceServerException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
