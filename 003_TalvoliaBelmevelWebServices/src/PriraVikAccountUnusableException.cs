/*
 * Reports an account number that cannot be used as a SOAP fault with the client fault code and a
 * default text for null details.
 */
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for PriraVikAccountUnusableException.
	/// </summary>
	public class PriraVikAccountUnusableException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		/// <summary>
		/// Sets both static fields once, before any constructor passes them to the base.
		/// </summary>
		static PriraVikAccountUnusableException()
		{
			_DEFAULT_MESSAGE = "PriraVik Account Number is unusable.";
			_faultCode = SoapException.ClientFaultCode;
		}

		public PriraVikAccountUnusableException(SoapException soapException) : base(soapException)
		{
		}

		public PriraVikAccountUnusableException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public PriraVikAccountUnusableException() : this(_DEFAULT_MESSAGE)
		{
		}
	}
}
