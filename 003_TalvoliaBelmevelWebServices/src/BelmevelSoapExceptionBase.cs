using System.Web.Services.Protocols;
using System.Xml;


namespace Talvolia.Belmevel.Web.Services {
	//
	// CLASS: BelmevelSoapExceptionBase
	// - Base class for all belmevel soap exceptions.  Subclass this class to create your own
	//   derived subclasses for soap exceptions.
	// - soapException passed to construction of the derived soap exception is
	//   used to populate the SoapException.Message and SoapException.Code
	//   properties.
	public abstract class BelmevelSoapExceptionBase : SoapException
	{
		/// <summary>
		/// Text of the error; set only when the exception is rebuilt from a received fault.
		/// </summary>
		public string Details
		{
			get
			{
				return _details;
			}
		}
        /// <summary>
        /// Stays null for exceptions built from details and a fault code.
        /// </summary>
        private string _details = null;		

		/// <summary>
		/// Overloaded constructor that takes in a soapexception as an argument
		/// and uses the properties from the soapexception argument to construct itself.		
		/// </summary>
		/// <param name="soapException"></param>
		public BelmevelSoapExceptionBase(SoapException soapException) : base(soapException.Message, soapException.Code)
		{
			// The received fault's message becomes Details; the ExceptionClass and
			// ExceptionDetails nodes are not read back here.
			_details = soapException.Message;
		}

		/// <summary>
		/// Overloaded constructor that takes in a custom error details string
		/// and an soap fault code as an argument and uses these properties
		/// to construct itself.
		/// </summary>
		/// <param name="errorDetails"></param>
		/// <param name="soapFaultCode"></param>
		public BelmevelSoapExceptionBase(string errorDetails, XmlQualifiedName soapFaultCode)
			: base(errorDetails, soapFaultCode, string.Empty, new XmlDocument().CreateNode(XmlNodeType.Element, SoapException.DetailElementName.Name, SoapException.DetailElementName.Namespace))
		{
			// Get owner document from base detail object
			XmlDocument baseOwnerDoc = this.Detail.OwnerDocument;
            
			// Create and append custom nodes
			XmlNode exceptionClassNode = baseOwnerDoc.CreateNode(XmlNodeType.Element, "ExceptionClass", "");			
			// Both nodes use an empty namespace, so ExceptionHandler finds ExceptionClass with an
			// unprefixed "//ExceptionClass" query; renaming either side breaks the client's
			// rebuild.
			XmlNode exceptionDetailsNode = baseOwnerDoc.CreateNode(XmlNodeType.Element, "ExceptionDetails", "");

			// Pass in the derived class's assembly qualified name as an exception class name.
			// WHATEVER YOU DO DONT CHANGE THE NAME OF THE NODES!
			exceptionClassNode.InnerText = this.GetType().AssemblyQualifiedName;
			// The class node holds the concrete subclass's assembly-qualified name, so the client
			// can load that exact type and call its SoapException constructor.
			exceptionDetailsNode.InnerText = errorDetails;
			// Order in Detail is class node first, then details node.
			this.Detail.AppendChild(exceptionClassNode);
            this.Detail.AppendChild(exceptionDetailsNode);
		}
	}


}
