/*
 * Signals a disabled account as a SOAP fault with the server fault code, using a fixed default
 * text whenever no details are given.
 */
using System.Xml;
using System.Web.Services.Protocols;

namespace Talvolia.Belmevel.Web.Services
{
	// AccountDisabledSoapException: Thrown when attempting to user a disabled account
	public class AccountDisabledException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static AccountDisabledException()
		{
			_DEFAULT_MESSAGE = "Account disabled.";
			_faultCode = SoapException.ServerFaultCode;
		}

		/// <summary>
		/// ExceptionHandler.TranslateException calls this public constructor by reflection, so its
		/// single SoapException parameter must stay.
		/// </summary>
		public AccountDisabledException(SoapException soapException) : base(soapException)
		{
		}

		public AccountDisabledException(string errorDetails) : base(errorDetails == null ? _DEFAULT_MESSAGE : errorDetails, _faultCode)
		{
		}

		public AccountDisabledException() : this(_DEFAULT_MESSAGE)
		{
		}		
	}	
}
