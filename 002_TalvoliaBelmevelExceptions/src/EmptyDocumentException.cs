namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The document has no pages.
	/// </summary>
	public class EmptyDocumentException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("EDC");
		public EmptyDocumentException():base(defaultMessage){}
	}
}
