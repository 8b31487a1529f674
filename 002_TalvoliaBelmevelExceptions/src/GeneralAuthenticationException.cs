namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The client could not sign in to the services.
	/// </summary>
	public class GeneralAuthenticationException : BaseApplicationException
	{
		private static string defaultMessage=ExceptionText.GetText("GAU");
		public GeneralAuthenticationException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
