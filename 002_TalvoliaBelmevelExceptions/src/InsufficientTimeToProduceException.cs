namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The order cannot be produced by the time asked for.
	/// </summary>
	public class InsufficientTimeToProduceException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("ITP");
		public InsufficientTimeToProduceException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
