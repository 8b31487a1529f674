/*
 * Reports failed authentication as a SOAP fault with the client fault code, falling back to a
 * fixed text when the details are null.
 */
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	public class AuthenticationFailedException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static AuthenticationFailedException()
		{
			_DEFAULT_MESSAGE = "Authentication failed.";
			_faultCode = SoapException.ClientFaultCode;
		}

		public AuthenticationFailedException(SoapException soapException) : base(soapException)
		{
		}

		/// <summary>
		/// Only null selects the default; an empty string passes through as the message.
		/// </summary>
		public AuthenticationFailedException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public AuthenticationFailedException() : this(_DEFAULT_MESSAGE)
		{
		}		
	}
}
