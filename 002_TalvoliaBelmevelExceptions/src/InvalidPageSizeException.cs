namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// A page of the document has a size that cannot be printed.
	/// </summary>
	public class InvalidPageSizeException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("IPS");
		public InvalidPageSizeException():base(defaultMessage){}
	}
}
