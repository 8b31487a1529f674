/*
 * Rejects an order below the promotion's minimum amount, as a SOAP fault with the client fault
 * code and a fixed default text when details are null.
 */
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for PromotionMinimumOrderAmountNotMetSoapException.
	/// </summary>
	public class PromotionMinimumOrderAmountNotMetException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		/// <summary>
		/// Runs before any instance constructor, so the base call in the string constructor never
		/// sees these fields unset.
		/// </summary>
		static PromotionMinimumOrderAmountNotMetException()
		{
			_DEFAULT_MESSAGE = "The order amount does not meet the minimum order amount required for the promotion to be valid.";
			_faultCode = SoapException.ClientFaultCode;
		}

		public PromotionMinimumOrderAmountNotMetException(SoapException soapException) : base(soapException)
		{
		}
        
		public PromotionMinimumOrderAmountNotMetException(string errorDetails) : base
			(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails,
			_faultCode)
		{
		}

		public PromotionMinimumOrderAmountNotMetException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
