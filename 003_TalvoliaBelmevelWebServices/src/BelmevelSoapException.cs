/*
 * Serves as the general-purpose SOAP fault of this set, raised with the server fault code and a
 * generic default text.
 */
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	//
	// BelmevelSoapException: General belmevel exception.
	//
	public class BelmevelSoapException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static BelmevelSoapException()
		{
			_DEFAULT_MESSAGE = "An error has occurred.";
			_faultCode = SoapException.ServerFaultCode;
		}

		/// <summary>
		/// Rebuilds the fault from a received SoapException, copying its Message and Code instead
		/// of this class's defaults.
		/// </summary>
		public BelmevelSoapException(SoapException soapException) : base(soapException)
		{
		}

		public BelmevelSoapException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public BelmevelSoapException() : this(_DEFAULT_MESSAGE)
		{
		}
	}	
}
