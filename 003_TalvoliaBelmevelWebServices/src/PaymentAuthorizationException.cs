/*
 * Represents a payment authorization failure as a SOAP fault with the client fault code and a
 * default text for null details.
 */
using System.Xml;
using System.Web.Services.Protocols;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for PaymentAuthorizationSoapException.
	/// </summary>
	public class PaymentAuthorizationException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static PaymentAuthorizationException()
		{
			_DEFAULT_MESSAGE = "Invalid credit card.";
			_faultCode = SoapException.ClientFaultCode;
		}

		/// <summary>
		/// ExceptionHandler needs this constructor, which it finds by reflection when it rebuilds
		/// the fault from its class name.
		/// </summary>
		public PaymentAuthorizationException(SoapException soapException) : base(soapException)
		{
		}

		public PaymentAuthorizationException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public PaymentAuthorizationException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
