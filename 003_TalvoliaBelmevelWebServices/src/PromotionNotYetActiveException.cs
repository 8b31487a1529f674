/*
 * Signals a promotion not yet in effect as a SOAP fault with the client fault code; null details
 * fall back to a fixed text.
 */
using System.Xml;
using System.Web.Services.Protocols;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for PromotionNotYetActiveSoapException.
	/// </summary>
	public class PromotionNotYetActiveException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static PromotionNotYetActiveException()
		{
			_DEFAULT_MESSAGE = "This promotion is not yet in effect.";
			_faultCode = SoapException.ClientFaultCode;
		}

		public PromotionNotYetActiveException(SoapException soapException) : base(soapException)
		{
		}
        
		/// <summary>
		/// Only null is replaced; the base also writes this class's assembly-qualified name next to
		/// the text.
		/// </summary>
		public PromotionNotYetActiveException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public PromotionNotYetActiveException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
