/*
 * Reports an address that cannot be delivered to as a SOAP fault with the client fault code and a
 * fixed default text.
 */
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for PriraVikUndeliverableAddressException.
	/// </summary>
	public class PriraVikUndeliverableAddressException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static PriraVikUndeliverableAddressException()
		{
			_DEFAULT_MESSAGE = "The PriraVik delivery address is undeliverable.";
			_faultCode = SoapException.ClientFaultCode;
		}

		/// <summary>
		/// ExceptionHandler creates this type through this constructor, passing the fault it
		/// received.
		/// </summary>
		public PriraVikUndeliverableAddressException(SoapException soapException) : base(soapException)
		{
		}

		public PriraVikUndeliverableAddressException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public PriraVikUndeliverableAddressException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
