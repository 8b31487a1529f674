namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The PriraVik account cannot be used.
	/// </summary>
	public class PriraVikAccountUnusableException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("PAC");
		public PriraVikAccountUnusableException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
