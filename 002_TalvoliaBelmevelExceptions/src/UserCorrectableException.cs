namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// An error the user can put right by changing what was entered or chosen; the message says how.
	/// </summary>
	public class UserCorrectableException : BaseApplicationException
	{
		public UserCorrectableException(string message):base(message){}
		public UserCorrectableException(string message, System.Exception inner):base(message, inner){}
	}
}
