/*
 * Reports a search that found no nearby locations as a SOAP fault with the client fault code and a
 * fixed default text.
 */
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	public class NoNearbyLocationsFoundException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static NoNearbyLocationsFoundException()
		{
			_DEFAULT_MESSAGE = "No nearby locations found.";
			_faultCode = SoapException.ClientFaultCode;
		}

		public NoNearbyLocationsFoundException(SoapException soapException) : base(soapException)
		{
		}

		/// <summary>
		/// Only a null argument is replaced by the default text.
		/// </summary>
		public NoNearbyLocationsFoundException(string errorDetails) : base
			(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails,
			_faultCode)
		{
		}

		public NoNearbyLocationsFoundException()
			: this(_DEFAULT_MESSAGE)
		{
		}
	}
}
