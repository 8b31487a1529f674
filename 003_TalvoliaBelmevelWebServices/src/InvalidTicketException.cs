/*
 * Signals an invalid security ticket as a SOAP fault with the client fault code and a default text
 * used when details are null.
 */
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for InvalidTicketSoapException.
	/// </summary>
	public class InvalidTicketException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static InvalidTicketException()
		{
			_DEFAULT_MESSAGE = "Invalid security ticket.";
			_faultCode = SoapException.ClientFaultCode;
		}

		public InvalidTicketException(SoapException soapException) : base(soapException)
		{
		}
        
		public InvalidTicketException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		/// <summary>
		/// Chains to the string constructor, so the base still writes the ExceptionClass and
		/// ExceptionDetails nodes.
		/// </summary>
		public InvalidTicketException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
