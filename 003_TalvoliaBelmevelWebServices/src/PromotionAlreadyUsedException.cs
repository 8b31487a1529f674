/*
 * Rejects a promotion code that was already used, as a SOAP fault with the client fault code and a
 * fixed default text for null details.
 */
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for PromotionAlreadyUsedSoapException.
	/// </summary>
	public class PromotionAlreadyUsedException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static PromotionAlreadyUsedException()
		{
			_DEFAULT_MESSAGE = "This promotion code has already been used and cannot be used again.";
			_faultCode = SoapException.ClientFaultCode;
		}

		public PromotionAlreadyUsedException(SoapException soapException) : base(soapException)
		{
		}
        
		public PromotionAlreadyUsedException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		/// <summary>
		/// Goes through the string constructor so the detail nodes hold the default text.
		/// </summary>
		public PromotionAlreadyUsedException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
