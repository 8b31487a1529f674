namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The pages of the document are not all of one size.
	/// </summary>
	public class MultiplePageDimensionsException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("MPD");
		public MultiplePageDimensionsException():base(defaultMessage){}
	}
}
