/*
 * Reports rejected input as a client-code SOAP fault. Its message is built from a lead text and a
 * numbered list of validation errors before it is handed to the base class.
 */
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;

namespace Talvolia.Belmevel.Web.Services
{
	public class DataValidationException : BelmevelSoapExceptionBase
	{
		private static string _DEFAULT_MESSAGE;
		private static XmlQualifiedName _faultCode;

		static DataValidationException()
		{
			_DEFAULT_MESSAGE = "Invalid data.";
			_faultCode = SoapException.ClientFaultCode;
		}

		public DataValidationException(SoapException soapException) : base(soapException)
		{
		}

		public DataValidationException(string errorDetails, string[] validationErrors) : base
			(errorDetails == null 
			? _BuildErrorMessage(_DEFAULT_MESSAGE, validationErrors) 
			: _BuildErrorMessage(errorDetails, validationErrors), 
			_faultCode)
		{
		}

		public DataValidationException(string[] validationErrors) : this(_DEFAULT_MESSAGE, validationErrors)
		{
		}

		/// <summary>
		/// Must be static because it runs inside the base-constructor call; with lead "Invalid
		/// data." and errors {"a","b"} it yields "Invalid data. Details (2 total) :   (0) a  (1)
		/// b".
		/// </summary>
		private static string _BuildErrorMessage(string errorDetails, string[] validationErrors)
		{
			StringBuilder errorMessage = new StringBuilder();
			errorMessage.Append(errorDetails + " Details");

			// A null or empty error list gives "Invalid data. Details: N/A" for the default lead.
			if(validationErrors == null || validationErrors.Length == 0)
			{
				errorMessage.Append(": N/A");
			}
			else
			{
				for(int i = 0; i < validationErrors.Length; i++)
				{
					if (i == 0)
					{
						errorMessage.Append(" (" + validationErrors.Length + " total) : ");
					}
					errorMessage.Append("  (" + i + ") " + validationErrors[i]);
				}
			}
			return errorMessage.ToString();
		}
	}
}
