/*
 * Reports a username with no matching user as a SOAP fault with the client fault code and a fixed
 * default text.
 */
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for UnknownUserSoapException.
	/// </summary>
	public class UnknownUserException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static UnknownUserException()
		{
			_DEFAULT_MESSAGE = "Unknown username.";
			_faultCode = SoapException.ClientFaultCode;
		}

		public UnknownUserException(SoapException soapException) : base(soapException)
		{
		}

		/// <summary>
		/// An empty string is kept; only null brings in the default text.
		/// </summary>
		public UnknownUserException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public UnknownUserException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
