/*
 * Carries a failed discount calculation on an order as a SOAP fault with the client fault code and
 * a fixed default text.
 */
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	/// <summary>
	/// Summary description for DiscountCalculationSoapException.
	/// </summary>
	public class DiscountCalculationException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static DiscountCalculationException()
		{
			_DEFAULT_MESSAGE = "An error occured while calculating the discount amount for your order";
			_faultCode = SoapException.ClientFaultCode;
		}

		public DiscountCalculationException(SoapException soapException) : base(soapException)
		{
		}

		/// <summary>
		/// Null details pick the default text, which the base class also stores in the
		/// ExceptionDetails node of the fault detail.
		/// </summary>
		public DiscountCalculationException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public DiscountCalculationException() : this(_DEFAULT_MESSAGE)
		{
		}		

	}
}
