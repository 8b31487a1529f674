/*
 * Defines a user-correctable exception whose message comes from a static text lookup, optionally
 * followed by an inner exception's message.
 */
namespace Talvolia.Belmevel.Exceptions
{
	public class PriceCannotBeUnderADollar : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("PUD");
		public PriceCannotBeUnderADollar():base(defaultMessage){}
		/// <summary>
		/// Appends inner.Message right after the default text with no separator; a null inner
		/// throws NullReferenceException here.
		/// </summary>
		public PriceCannotBeUnderADollar(System.Exception inner):base(defaultMessage+inner.Message, inner){}

	}
}
