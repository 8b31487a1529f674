/*
 * Upload error whose message always begins with the FUE resource text.
 */
namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// A document could not be uploaded.
	/// </summary>
	public class FileUploadException : BaseApplicationException
	{
		private static string defaultMessage=ExceptionText.GetText("FUE");
		public FileUploadException():base(defaultMessage){}
		/// <summary>
		/// The inner message is appended with no separator.
		/// </summary>
		public FileUploadException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
		public FileUploadException(string message):base(defaultMessage+message){}
	}
}
