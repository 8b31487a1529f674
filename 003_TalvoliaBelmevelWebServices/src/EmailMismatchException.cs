/*
 * Reports an e-mail that differs from the one on file as a SOAP fault with the client fault code.
 */
using System.Xml;
using System.Web.Services.Protocols;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for EmailMismatchSoapException.
	/// </summary>
	public class EmailMismatchException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static EmailMismatchException()
		{
			_DEFAULT_MESSAGE = "E-mail does not match that on file.";
			_faultCode = SoapException.ClientFaultCode;
		}

		public EmailMismatchException(SoapException soapException) : base(soapException)
		{
		}

		public EmailMismatchException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		/// <summary>
		/// Chains through the string constructor, so the detail nodes are still written.
		/// </summary>
		public EmailMismatchException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
