/*
 * Reports an unavailable center as a SOAP fault with the client fault code; null details fall back
 * to the fixed default text.
 */
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	public class CenterNotAvailableException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		/// <summary>
		/// Sets both fields before any instance constructor reads them in its base call.
		/// </summary>
		static CenterNotAvailableException()
		{
			_DEFAULT_MESSAGE = "Center not available exception.";
			_faultCode = SoapException.ClientFaultCode;
		}
        
		public CenterNotAvailableException(SoapException soapException) : base(soapException)
		{
		}

		public CenterNotAvailableException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public CenterNotAvailableException() : this(_DEFAULT_MESSAGE)
		{
		}		
	}
}
