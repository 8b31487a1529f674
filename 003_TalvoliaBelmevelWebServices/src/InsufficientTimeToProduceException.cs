/*
 * Signals too little time to produce a document as a SOAP fault with the client fault code and a
 * default text for null details.
 */
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for InsufficientTimeToProduceException.
	/// </summary>
	public class InsufficientTimeToProduceException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static InsufficientTimeToProduceException()
		{
			_DEFAULT_MESSAGE = "Insufficient amount of time to produce the document.";
			_faultCode = SoapException.ClientFaultCode;
		}

		/// <summary>
		/// ExceptionHandler uses this on the receiving side, finding the public one-argument
		/// constructor by reflection.
		/// </summary>
		public InsufficientTimeToProduceException(SoapException soapException) : base(soapException)
		{
		}

		public InsufficientTimeToProduceException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public InsufficientTimeToProduceException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
