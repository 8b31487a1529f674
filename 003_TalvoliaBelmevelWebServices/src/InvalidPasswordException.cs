/*
 * Reports a wrong password as a SOAP fault with the client fault code and a default text used when
 * the details are null.
 */
using System.Xml;
using System.Web.Services.Protocols;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for InvalidPasswordSoapException.
	/// </summary>
	public class InvalidPasswordException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static InvalidPasswordException()
		{
			_DEFAULT_MESSAGE = "Invalid password.";
			_faultCode = SoapException.ClientFaultCode;
		}

		public InvalidPasswordException(SoapException soapException) : base(soapException)
		{
		}
        
		/// <summary>
		/// The text given here becomes both the fault Message and the ExceptionDetails node.
		/// </summary>
		public InvalidPasswordException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public InvalidPasswordException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
