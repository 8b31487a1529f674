namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// An error of the application that the user cannot put right.
	/// </summary>
	public class BaseApplicationException : BaseException
	{
		public BaseApplicationException(string message):base(message){}
		public BaseApplicationException(string message, System.Exception inner):base(message, inner){}
	}
}
