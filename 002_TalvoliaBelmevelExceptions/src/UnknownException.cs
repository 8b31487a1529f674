namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// Wraps an error that has no message of its own for the user.
	/// </summary>
	public class UnknownException : BaseApplicationException
	{
		private static string defaultMessage=ExceptionText.GetText("UNE");
		public UnknownException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
