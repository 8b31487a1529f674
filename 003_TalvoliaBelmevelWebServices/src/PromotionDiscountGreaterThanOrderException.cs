/*
 * Signals a promotion discount larger than the order total as a SOAP fault with the client fault
 * code and a default text when details are null.
 */
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for PromotionDiscountGreaterThanOrderSoapException.
	/// </summary>
	public class PromotionDiscountGreaterThanOrderException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static PromotionDiscountGreaterThanOrderException()
		{
			_DEFAULT_MESSAGE = "The amount of the promotion discount is greater than the order total amount.";
			_faultCode = SoapException.ClientFaultCode;
		}

		/// <summary>
		/// On this path Message and Code are copied from the received fault, and no detail nodes
		/// are added.
		/// </summary>
		public PromotionDiscountGreaterThanOrderException(SoapException soapException) : base(soapException)
		{
		}

		public PromotionDiscountGreaterThanOrderException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public PromotionDiscountGreaterThanOrderException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
