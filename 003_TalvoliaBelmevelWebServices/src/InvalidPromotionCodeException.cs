/*
 * Rejects a promotion code that is not valid, as a SOAP fault with the client fault code and a
 * fixed default text.
 */
using System.Xml;
using System.Web.Services.Protocols;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for InvalidPromotionCodeSoapException.
	/// </summary>
	public class InvalidPromotionCodeException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static InvalidPromotionCodeException()
		{
			_DEFAULT_MESSAGE = "The promotion code entered was not a valid promotion code.";
			_faultCode = SoapException.ClientFaultCode;
		}

		/// <summary>
		/// Message and Code come from the received fault, so a receiver sees the sender's text, not
		/// this class's default.
		/// </summary>
		public InvalidPromotionCodeException(SoapException soapException) : base(soapException)
		{
		}
        
		public InvalidPromotionCodeException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public InvalidPromotionCodeException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
