namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// Root of the client's own exceptions; Message is the text shown to the user.
	/// </summary>
	public class BaseException : System.ApplicationException
	{
		public BaseException(string message):base(message){}
		public BaseException(string message, System.Exception inner):base(message, inner){}
	}
}
