namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The Talvolia card number is not valid.
	/// </summary>
	public class InvalidTalvoliaCardException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("ITC");
		public InvalidTalvoliaCardException():base(defaultMessage){}
		public InvalidTalvoliaCardException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
