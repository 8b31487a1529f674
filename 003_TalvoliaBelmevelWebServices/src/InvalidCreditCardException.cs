/*
 * Represents a rejected credit card as a SOAP fault with the client fault code and a fixed text
 * when no details are passed.
 */
using System.Xml;
using System.Web.Services.Protocols;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for InvalidCreditCardSoapException.
	/// </summary>
	public class InvalidCreditCardException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		/// <summary>
		/// Runs once before the type is first used, so the base calls in the instance constructors
		/// see both fields set.
		/// </summary>
		static InvalidCreditCardException()
		{
			_DEFAULT_MESSAGE = "Invalid credit card.";
			_faultCode = SoapException.ClientFaultCode;
		}

		public InvalidCreditCardException(SoapException soapException) : base(soapException)
		{
		}
        
		public InvalidCreditCardException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public InvalidCreditCardException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
