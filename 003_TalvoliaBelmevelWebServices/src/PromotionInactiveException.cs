/*
 * Reports a promotion that is not valid at this time, as a SOAP fault with the client fault code
 * and a default text for null details.
 */
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for PromotionInactiveException.
	/// </summary>
	public class PromotionInactiveException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static PromotionInactiveException()
		{
			_DEFAULT_MESSAGE = "The promotion is not valid at this time.";
			_faultCode = SoapException.ClientFaultCode;
		}

		/// <summary>
		/// Kept public with one SoapException parameter for ExceptionHandler's reflection call.
		/// </summary>
		public PromotionInactiveException(SoapException soapException) : base(soapException)
		{
		}

		public PromotionInactiveException(string errorDetails) : base
			(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails,
			_faultCode)
		{
		}

		public PromotionInactiveException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
