namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The address given is not enough to search by.
	/// </summary>
	public class InvalidAddressSearchCriteria : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("IAS");
		public InvalidAddressSearchCriteria():base(defaultMessage){}
	}
}
