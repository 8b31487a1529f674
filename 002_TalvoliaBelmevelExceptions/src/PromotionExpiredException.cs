/*
 * Promotion-expired error whose message is the PEX resource text followed directly by the inner
 * exception's message.
 */
namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The promotion has expired.
	/// </summary>
	public class PromotionExpiredException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("PEX");
		public PromotionExpiredException(System.Exception inner):base(defaultMessage+inner.Message, inner){}
	}
}
