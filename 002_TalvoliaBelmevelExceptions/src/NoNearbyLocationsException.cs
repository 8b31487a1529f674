namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The services found no location near the address.
	/// </summary>
	public class NoNearbyLocationsException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("NNL");
		public NoNearbyLocationsException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
