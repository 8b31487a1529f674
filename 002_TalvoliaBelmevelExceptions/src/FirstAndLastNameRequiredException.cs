namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// A name lacks its first or its last part.
	/// </summary>
	public class FirstAndLastNameRequiredException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("FLN");
		public FirstAndLastNameRequiredException():base(defaultMessage){}
	}
}
