namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The payment needs a reference number that was not given.
	/// </summary>
	public class ReferenceNumberRequiredException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("RNR");
		public ReferenceNumberRequiredException():base(defaultMessage){}
	}
}
