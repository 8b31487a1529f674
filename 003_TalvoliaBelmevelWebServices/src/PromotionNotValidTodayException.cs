/*
 * Rejects a promotion for orders placed today, as a SOAP fault with the client fault code and a
 * fixed default text.
 */
using System.Xml;
using System.Web.Services.Protocols;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for PromotionNotValidTodaySoapException.
	/// </summary>
	public class PromotionNotValidTodayException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static PromotionNotValidTodayException()
		{
			_DEFAULT_MESSAGE = "The promotion is not valid for orders placed today.";
			_faultCode = SoapException.ClientFaultCode;
		}

		/// <summary>
		/// The received fault's Message and Code are reused, so the sender's text reaches the
		/// caller unchanged.
		/// </summary>
		public PromotionNotValidTodayException(SoapException soapException) : base(soapException)
		{
		}
        
		public PromotionNotValidTodayException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public PromotionNotValidTodayException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
