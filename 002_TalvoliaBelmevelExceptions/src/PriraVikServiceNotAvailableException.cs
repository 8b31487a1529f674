namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The PriraVik service is not available.
	/// </summary>
	public class PriraVikServiceNotAvailableException : BaseApplicationException
	{
		private static string defaultMessage=ExceptionText.GetText("PSN");
		public PriraVikServiceNotAvailableException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
