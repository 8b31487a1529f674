using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Talvolia.Belmevel.CommonSecurity
{
	/// <summary>
	/// Ticket and the second value serialize into the SOAP header under the shared Belmevel
	/// namespace; the empty constructor lets XmlSerializer create it.
	/// </summary>
	[XmlTypeAttribute(Namespace=BelmevelNamespaces.BelmevelAugust2003), 
	XmlRootAttribute(Namespace=BelmevelNamespaces.BelmevelAugust2003,IsNullable=false)]
	public class SecurityHeader: SoapHeader
	{
		string _ticket = string.Empty;
		int _ttl;

		public SecurityHeader()
		{
		}

		public SecurityHeader(string ticket, int ttl)
		{
			this._ticket = ticket;
			this._ttl = ttl;
		}

		public string Ticket
		{
			get
			{
				return this._ticket;
			}
			set
			{
				this._ticket = value;
			}
		}

		public int e
		{
			get
			{
				return this._ttl;
			}
			set
			{
				this._ttl = value;
			}
		}
	}
}
