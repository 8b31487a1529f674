/*
 * Signals an expired security ticket as a SOAP fault with the client fault code and a default text
 * for null details.
 */
using System.Xml;
using System.Web.Services.Protocols;

namespace Talvolia.Belmevel.Web.Services
{
	public class TicketExpiredException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static TicketExpiredException()
		{
			_DEFAULT_MESSAGE = "Security ticket has expired.";
			_faultCode = SoapException.ClientFaultCode;
		}

		/// <summary>
		/// ExceptionHandler's reflection uses this to rebuild the type from a received fault.
		/// </summary>
		public TicketExpiredException(SoapException soapException) : base(soapException)
		{
		}

		public TicketExpiredException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public TicketExpiredException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
