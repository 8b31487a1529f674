/*
 * Reports a selected service that is not available, using the client fault code, unlike
 * ServiceUnavailableException, which uses the server code.
 */
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for PriraVikServiceUnavailableException.
	/// </summary>
	public class PriraVikServiceUnavailableException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static PriraVikServiceUnavailableException()
		{
			_DEFAULT_MESSAGE = "The selected PriraVik service not available.";
			_faultCode = SoapException.ClientFaultCode;
		}

		public PriraVikServiceUnavailableException(SoapException soapException) : base(soapException)
		{
		}

		/// <summary>
		/// Null details pick the default text; any other string, even an empty one, is used as is.
		/// </summary>
		public PriraVikServiceUnavailableException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public PriraVikServiceUnavailableException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
