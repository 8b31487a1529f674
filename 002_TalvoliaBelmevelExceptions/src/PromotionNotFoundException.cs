namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// No promotion has the code given.
	/// </summary>
	public class PromotionNotFoundException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("PNF");
		public PromotionNotFoundException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
