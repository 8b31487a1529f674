/*
 * Carries an invoicing failure as a SOAP fault with the client fault code and a generic default
 * text.
 */
using System.Xml;
using System.Web.Services.Protocols;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for InvoicingSoapException.
	/// </summary>
	public class InvoicingException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static InvoicingException()
		{
			_DEFAULT_MESSAGE = "Invoicing exception.";
			_faultCode = SoapException.ClientFaultCode;
		}

		public InvoicingException(SoapException soapException) : base(soapException)
		{
		}

		/// <summary>
		/// The base stores this text as the Message and in the fault's ExceptionDetails node.
		/// </summary>
		public InvoicingException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public InvoicingException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
