/*
 * Reports a promotion code that could not be found as a SOAP fault with the client fault code and
 * a default text for null details.
 */
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for PromotionNotFoundSoapException.
	/// </summary>
	public class PromotionNotFoundException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static PromotionNotFoundException()
		{
			_DEFAULT_MESSAGE = "The promotion code entered was not not found.";
			_faultCode = SoapException.ClientFaultCode;
		}

		public PromotionNotFoundException(SoapException soapException) : base(soapException)
		{
		}
        
		public PromotionNotFoundException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		/// <summary>
		/// Delegates to the string constructor with the default text, so the fault detail is still
		/// populated.
		/// </summary>
		public PromotionNotFoundException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
