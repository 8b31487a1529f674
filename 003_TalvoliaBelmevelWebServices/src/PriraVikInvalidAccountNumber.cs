/*
 * Signals an invalid account number as a SOAP fault with the client fault code; null details fall
 * back to a fixed text.
 */
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for PriraVikInvalidAccountNumberException.
	/// </summary>
	public class PriraVikInvalidAccountNumber : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static PriraVikInvalidAccountNumber()
		{
			_DEFAULT_MESSAGE = "PriraVik Account Number is invalid.";
			_faultCode = SoapException.ClientFaultCode;
		}

		/// <summary>
		/// Renaming this class changes the name written into the fault; a receiver that cannot
		/// resolve it gets the plain SoapException.
		/// </summary>
		public PriraVikInvalidAccountNumber(SoapException soapException) : base(soapException)
		{
		}
        
		public PriraVikInvalidAccountNumber(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public PriraVikInvalidAccountNumber() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
