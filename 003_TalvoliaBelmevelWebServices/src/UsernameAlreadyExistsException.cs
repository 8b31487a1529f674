/*
 * Rejects a username that is already taken, as a SOAP fault with the client fault code and a fixed
 * default text for null details.
 */
using System.Xml;
using System.Web.Services.Protocols;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for UsernameAlreadyExistsSoapException.
	/// </summary>
	public class UsernameAlreadyExistsException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static UsernameAlreadyExistsException()
		{
			_DEFAULT_MESSAGE = "Username already exists.";
			_faultCode = SoapException.ClientFaultCode;
		}

		public UsernameAlreadyExistsException(SoapException soapException) : base(soapException)
		{
		}

		public UsernameAlreadyExistsException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		/// <summary>
		/// Chains through the string constructor, so the base writes the detail nodes with the
		/// default text.
		/// </summary>
		public UsernameAlreadyExistsException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
