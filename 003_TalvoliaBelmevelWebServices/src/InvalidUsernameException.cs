/*
 * Reports an invalid username as a SOAP fault with the client fault code and a fixed fallback text
 * for null details.
 */
using System.Xml;
using System.Web.Services.Protocols;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for InvalidUsernameSoapException.
	/// </summary>
	public class InvalidUsernameException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static InvalidUsernameException()
		{
			_DEFAULT_MESSAGE = "Invalid username.";
			_faultCode = SoapException.ClientFaultCode;
		}

		/// <summary>
		/// Reflection in ExceptionHandler depends on this public constructor taking exactly one
		/// SoapException.
		/// </summary>
		public InvalidUsernameException(SoapException soapException) : base(soapException)
		{
		}

		public InvalidUsernameException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public InvalidUsernameException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
