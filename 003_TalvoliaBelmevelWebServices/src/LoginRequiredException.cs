/*
 * Tells the caller that the action needs a login, as a SOAP fault with the client fault code and a
 * default text.
 */
using System.Xml;
using System.Web.Services.Protocols;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for LoginRequiredSoapException.
	/// </summary>
	public class LoginRequiredException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static LoginRequiredException()
		{
			_DEFAULT_MESSAGE = "A login is required to perform this action.";
			_faultCode = SoapException.ClientFaultCode;
		}

		/// <summary>
		/// Copies Message and Code from the received fault; the default text is not applied on this
		/// path.
		/// </summary>
		public LoginRequiredException(SoapException soapException) : base(soapException)
		{
		}

		public LoginRequiredException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public LoginRequiredException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
