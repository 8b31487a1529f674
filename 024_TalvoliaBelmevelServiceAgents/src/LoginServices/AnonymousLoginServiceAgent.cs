/*
 * Calls the AnonymousLogin operation of a SOAP security service and returns its boolean reply,
 * either blocking or through a Begin/End asynchronous pair. SecurityHeader, declared alongside, is
 * the SOAP header this call receives. Because AnonymousLogin marks SecurityHeaderValue as an Out
 * header, the header the service sends back is deserialized into that public field once the
 * synchronous call returns. Callers should therefore read Ticket from it only after AnonymousLogin
 * completes.
 */
namespace Talvolia.Belmevel.ServiceAgents.LoginServices
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SecurityServicesSoap", Namespace="http://services.example/2003/08/Belmevelservices")]
    public class SecurityServices : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public SecurityHeader SecurityHeaderValue;
        
        /// <remarks/>
        public SecurityServices() 
        {
            // The default endpoint is on the local machine, so a caller targeting another host
            // must set Url before the first call.
            this.Url = "http://localhost/BelmevelWebServicesV2_0/SecurityServices.asmx";
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SecurityHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/2003/08/Belmevelservices/AnonymousLogin", RequestNamespace="http://services.example/2003/08/Belmevelservices", ResponseNamespace="http://services.example/2003/08/Belmevelservices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AnonymousLogin(string clientVersion, string clientId) {
            // Invoke sends the two arguments in this order as a wrapped literal request and blocks
            // until the reply arrives. Element 0 of the result array holds the return value.
            object[] results = this.Invoke("AnonymousLogin", new object[] {
                        clientVersion,
                        clientId});
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginAnonymousLogin(string clientVersion, string clientId, System.AsyncCallback callback, object asyncState) {
            // The request starts without blocking. The callback and state are carried on the
            // returned IAsyncResult, which must later be passed to EndAnonymousLogin.
            return this.BeginInvoke("AnonymousLogin", new object[] {
                        clientVersion,
                        clientId}, callback, asyncState);
        }

        /// <remarks/>
        public bool EndAnonymousLogin(System.IAsyncResult asyncResult) 
		{
            // EndInvoke waits if the call is still running, then returns the same result array
            // shape as the blocking call.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }
}

namespace Talvolia.Belmevel.ServiceAgents.LoginServices
{
	using System.Xml.Serialization;
	using System.Web.Services.Protocols;
	using System;

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/2003/08/Belmevelservices")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="http://services.example/2003/08/Belmevelservices", IsNullable=false)]
	public class SecurityHeader : System.Web.Services.Protocols.SoapHeader 
	{
		/// <remarks/>
		public string Ticket;
		
		/// <remarks/>
		public int e;
	}
}
