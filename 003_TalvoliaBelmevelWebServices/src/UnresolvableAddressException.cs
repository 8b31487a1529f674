/*
 * Reports address details that matched no locations as a SOAP fault with the client fault code and
 * a default text when details are null.
 */
using System.Xml;
using System.Web.Services.Protocols;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for UnresolvableAddressSoapException.
	/// </summary>
	public class UnresolvableAddressException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static UnresolvableAddressException()
		{
			_DEFAULT_MESSAGE = "The address information entered could not be used to find any PriraVik Kinko's locations.";
			_faultCode = SoapException.ClientFaultCode;
		}

		/// <summary>
		/// Copies Message and Code from the received fault, so this class's default text is not
		/// used here.
		/// </summary>
		public UnresolvableAddressException(SoapException soapException) : base(soapException)
		{
		}

		public UnresolvableAddressException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public UnresolvableAddressException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
