namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The document has no name.
	/// </summary>
	public class UnnamedDocumentException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("UND");
		public UnnamedDocumentException():base(defaultMessage){}
	}
}
