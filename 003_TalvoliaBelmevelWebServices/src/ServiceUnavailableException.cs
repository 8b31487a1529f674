/*
 * Reports an unavailable service as a server-code SOAP fault, formatting its message from the
 * display name and keeping both names in public fields.
 */
using System.Xml;
using System.Web.Services.Protocols;

namespace Talvolia.Belmevel.Web.Services
{
	public class ServiceUnavailableException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
        private static string _DEFAULT_MESSAGE_NO_NAME;
        private static XmlQualifiedName _faultCode;
        
		public string ServiceName;
		public string DisplayServiceName;

		static ServiceUnavailableException()
		{
			_DEFAULT_MESSAGE = "The {0} service is temporarily unavailable.";
            _DEFAULT_MESSAGE_NO_NAME = "Service is temporarily unavailable.";
            _faultCode = SoapException.ServerFaultCode;
		}

		/// <summary>
		/// ServiceName and DisplayServiceName stay null on this path, because only Message and Code
		/// come from the received fault.
		/// </summary>
		public ServiceUnavailableException(SoapException soapException) : base(soapException)
		{
		}

		/// <summary>
		/// With display name "Mail" the message is "The Mail service is temporarily unavailable."
		/// </summary>
		public ServiceUnavailableException(string serviceName, string displayServiceName) : base(string.Format(_DEFAULT_MESSAGE, displayServiceName), _faultCode)
		{
			ServiceName = serviceName;
			DisplayServiceName = displayServiceName;
		}

		public ServiceUnavailableException() : this(_DEFAULT_MESSAGE_NO_NAME, "N/A")
		{
		}
	}
}
