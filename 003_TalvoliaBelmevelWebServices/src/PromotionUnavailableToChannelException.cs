/*
 * Rejects a promotion for the order's channel, as a SOAP fault with the client fault code and a
 * fixed default text.
 */
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for PromotionUnavailableToChannelException.
	/// </summary>
	public class PromotionUnavailableToChannelException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static PromotionUnavailableToChannelException()
		{
			_DEFAULT_MESSAGE = "The promotion is not valid for File, Print PriraVik Kinko's orders.";
			_faultCode = SoapException.ClientFaultCode;
		}

		public PromotionUnavailableToChannelException(SoapException soapException) : base(soapException)
		{
		}

		/// <summary>
		/// Null details select the default; the text then fills both the Message and the
		/// ExceptionDetails node.
		/// </summary>
		public PromotionUnavailableToChannelException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public PromotionUnavailableToChannelException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
