/*
 * Reports an invalid card number as a SOAP fault with the client fault code and a fixed default
 * message for null details.
 */
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for InvalidTalvoliaCardSoapException.
	/// </summary>
	public class InvalidTalvoliaCardException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static InvalidTalvoliaCardException()
		{
			_DEFAULT_MESSAGE = "Your PriraVik Kinko's card number is invalid.";
			_faultCode = SoapException.ClientFaultCode;
		}

		public InvalidTalvoliaCardException(SoapException soapException) : base(soapException)
		{
		}

		/// <summary>
		/// An empty string is not null, so it is kept as the message instead of the default.
		/// </summary>
		public InvalidTalvoliaCardException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public InvalidTalvoliaCardException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
