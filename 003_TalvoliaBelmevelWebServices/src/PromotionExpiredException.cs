/*
 * Reports a promotion whose period has ended as a SOAP fault with the client fault code and a
 * fixed fallback text.
 */
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for PromotionExpiredSoapException.
	/// </summary>
	public class PromotionExpiredException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static PromotionExpiredException()
		{
			_DEFAULT_MESSAGE = "The promotion period has expired.";
			_faultCode = SoapException.ClientFaultCode;
		}

		public PromotionExpiredException(SoapException soapException) : base(soapException)
		{
		}
        
		/// <summary>
		/// The chosen text becomes the Message and the content of the ExceptionDetails node.
		/// </summary>
		public PromotionExpiredException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public PromotionExpiredException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
