// Stands in for the Belmevel web services that the client calls and that can't be had here:
// SecurityServices (AnonymousLogin), OrderServices (GetSynchronizationData, GetPricingGrid,
// PriceOrder, SubmitOrder), MappingServices (FindNearbyLocations, GetMapTemp, GetMap,
// GetDrivingDirections, GetPointToPointDrivingDirections), the file upload POST and the
// connectivity URL. It listens on 127.0.0.1 only, answers SOAP 1.1 as the 024 proxies send it,
// reads and writes the bodies with the 024 classes, and reports faults with the 003 classes.
// Every answer is computed from the request, its clock, the offline pricing grid, prices.txt
// and stores.txt.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using Talvolia.Belmevel.ServiceAgents;
using Talvolia.Belmevel.Web.Services;
using LoginServices = Talvolia.Belmevel.ServiceAgents.LoginServices;
using OrderServices = Talvolia.Belmevel.ServiceAgents.OrderServices;
using MapPointServices = Talvolia.Belmevel.ServiceAgents.MapPointServices;

namespace Talvolia.Belmevel.ServiceStandIn
{
	public partial class StandIn
	{
		private const string SOAP_NS = "http://schemas.xmlsoap.org/soap/envelope/";

		private HttpListener listener = new HttpListener();
		private Thread thread;
		private string dataDirectory;
		private TimeSpan ticketLifetime;

		// Tickets issued, by ticket, with the time each expires.
		private Hashtable tickets = new Hashtable();
		// Uploaded files, by the id given back to the client.
		private Hashtable uploads = new Hashtable();
		// Orders submitted, by order number.
		private Hashtable orders = new Hashtable();
		// Web methods by SOAP action, taken from the 024 proxies.
		private Hashtable methods = new Hashtable();
		private static Hashtable serializers = new Hashtable();

		// The headers of the request being answered; requests are answered one at a time.
		private string requestTicket;
		private OrderServices.StatisticsHeader requestStatistics;
		private string replyTicket;

		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
			StandIn standIn = new StandIn(port, AppDomain.CurrentDomain.BaseDirectory, TimeSpan.FromMinutes(60));
			standIn.Start();
			Console.WriteLine("Belmevel service stand-in listening on http://127.0.0.1:" + port + "/");
			Thread.Sleep(Timeout.Infinite);
		}

		public StandIn(int port, string dataDirectory, TimeSpan ticketLifetime)
		{
			this.dataDirectory = dataDirectory;
			this.ticketLifetime = ticketLifetime;
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			foreach (Type proxy in new Type[] { typeof(LoginServices.SecurityServices), typeof(OrderServices.OrderServices), typeof(MapPointServices.MappingServices) })
			{
				foreach (MethodInfo method in proxy.GetMethods())
				{
					SoapDocumentMethodAttribute soap = (SoapDocumentMethodAttribute)Attribute.GetCustomAttribute(method, typeof(SoapDocumentMethodAttribute));
					if (soap != null)
						methods[soap.Action] = method;
				}
			}
			LoadPrices();
			LoadStores();
		}

		public void Start()
		{
			listener.Start();
			thread = new Thread(new ThreadStart(Listen));
			thread.IsBackground = true;
			thread.Start();
		}

		public void Stop()
		{
			listener.Close();
		}

		private void Listen()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				try
				{
					Answer(context);
				}
				catch (Exception ex)
				{
					Console.Error.WriteLine(ex);
					context.Response.StatusCode = 500;
				}
				context.Response.Close();
			}
		}

		private void Answer(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			string action = request.Headers["SOAPAction"];
			if (request.HttpMethod == "GET")
			{
				// The connectivity URL: any page answers while the services run.
				Write(context.Response, 200, "text/plain", "Belmevel services up at " + DateTime.Now.ToString("s"));
			}
			else if (action == null)
			{
				Write(context.Response, 200, "text/xml", Upload(request));
			}
			else
			{
				XmlDocument envelope = new XmlDocument();
				envelope.Load(request.InputStream);
				MethodInfo method = (MethodInfo)methods[action.Trim('"')];
				if (method == null)
				{
					Write(context.Response, 500, "text/xml", Fault(new BelmevelSoapException("Unknown SOAP action " + action)));
					return;
				}
				try
				{
					Write(context.Response, 200, "text/xml; charset=utf-8", Call(method, envelope));
				}
				catch (TargetInvocationException ex)
				{
					SoapException fault = ex.InnerException as SoapException;
					if (fault == null)
						fault = new BelmevelSoapException(ex.InnerException.Message);
					Write(context.Response, 500, "text/xml; charset=utf-8", Fault(fault));
				}
			}
		}

		private static void Write(HttpListenerResponse response, int status, string contentType, string text)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			response.StatusCode = status;
			response.ContentType = contentType;
			response.ContentLength64 = bytes.Length;
			response.OutputStream.Write(bytes, 0, bytes.Length);
		}

		#region SOAP

		/// <summary>
		/// Reads the parameters of the web method from the envelope as the proxy wrote them, calls
		/// the method of the same name here, and writes its result as the proxy reads it.
		/// </summary>
		private string Call(MethodInfo method, XmlDocument envelope)
		{
			SoapDocumentMethodAttribute soap = (SoapDocumentMethodAttribute)Attribute.GetCustomAttribute(method, typeof(SoapDocumentMethodAttribute));
			string ns = soap.RequestNamespace;
			bool wrapped = soap.ParameterStyle == SoapParameterStyle.Wrapped;
			XmlNamespaceManager nsm = new XmlNamespaceManager(envelope.NameTable);
			nsm.AddNamespace("soap", SOAP_NS);

			XmlElement header = (XmlElement)envelope.SelectSingleNode("/soap:Envelope/soap:Header", nsm);
			requestTicket = null;
			requestStatistics = null;
			replyTicket = null;
			if (header != null)
			{
				XmlNode ticket = header.SelectSingleNode("*[local-name()='SecurityHeader']/*[local-name()='Ticket']");
				if (ticket != null)
					requestTicket = ticket.InnerText;
				XmlNode statistics = header.SelectSingleNode("*[local-name()='StatisticsHeader']");
				if (statistics != null)
					requestStatistics = (OrderServices.StatisticsHeader)new XmlSerializer(typeof(OrderServices.StatisticsHeader)).Deserialize(new XmlNodeReader(statistics));
			}

			XmlNode body = envelope.SelectSingleNode("/soap:Envelope/soap:Body", nsm);
			XmlNode container = wrapped ? body.SelectSingleNode("*") : body;
			ParameterInfo[] parameters = method.GetParameters();
			object[] values = new object[parameters.Length];
			Type[] types = new Type[parameters.Length];
			for (int i = 0; i < parameters.Length; i++)
			{
				types[i] = parameters[i].ParameterType;
				XmlNode element = null;
				foreach (XmlNode child in container.ChildNodes)
				{
					if (child.LocalName == parameters[i].Name && child.NamespaceURI == ns)
						element = child;
				}
				if (element != null)
					values[i] = Serializer(types[i], parameters[i].Name, ns).Deserialize(new XmlNodeReader(element));
				else if (types[i].IsValueType)
					values[i] = Activator.CreateInstance(types[i]);
			}

			object result = GetType().GetMethod(method.Name, types).Invoke(this, values);

			StringWriter text = new StringWriter();
			XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings());
			writer.WriteStartElement("soap", "Envelope", SOAP_NS);
			if (replyTicket != null)
			{
				LoginServices.SecurityHeader security = new LoginServices.SecurityHeader();
				security.Ticket = replyTicket;
				security.e = (int)ticketLifetime.TotalMinutes;
				writer.WriteStartElement("soap", "Header", SOAP_NS);
				Serializer(typeof(LoginServices.SecurityHeader), "SecurityHeader", "http://services.example/2003/08/Belmevelservices").Serialize(writer, security, NoPrefixes());
				writer.WriteEndElement();
			}
			writer.WriteStartElement("soap", "Body", SOAP_NS);
			if (wrapped)
				writer.WriteStartElement(method.Name + "Response", soap.ResponseNamespace);
			Serializer(method.ReturnType, method.Name + "Result", soap.ResponseNamespace).Serialize(writer, result, NoPrefixes());
			writer.WriteEndDocument();
			writer.Close();
			return text.ToString();
		}

		private static XmlSerializer Serializer(Type type, string element, string ns)
		{
			string key = type.FullName + " " + element + " " + ns;
			lock (serializers)
			{
				if (serializers[key] == null)
				{
					XmlRootAttribute root = new XmlRootAttribute(element);
					root.Namespace = ns;
					serializers[key] = new XmlSerializer(type, root);
				}
				return (XmlSerializer)serializers[key];
			}
		}

		private static XmlSerializerNamespaces NoPrefixes()
		{
			XmlSerializerNamespaces prefixes = new XmlSerializerNamespaces();
			prefixes.Add("", "");
			return prefixes;
		}

		/// <summary>
		/// A SOAP fault carrying the detail the 003 exception built.
		/// </summary>
		private static string Fault(SoapException fault)
		{
			string code = fault.Code.Name == SoapException.ClientFaultCode.Name ? "soap:Client" : "soap:Server";
			string detail = fault.Detail == null ? "" : fault.Detail.InnerXml;
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SOAP_NS + "\"><soap:Body><soap:Fault>"
				+ "<faultcode>" + code + "</faultcode><faultstring>" + SecurityElement(fault.Message) + "</faultstring>"
				+ "<detail>" + detail + "</detail></soap:Fault></soap:Body></soap:Envelope>";
		}

		private static string SecurityElement(string text)
		{
			return System.Security.SecurityElement.Escape(text);
		}

		#endregion

		#region Login

		public bool AnonymousLogin(string clientVersion, string clientId)
		{
			byte[] random = new byte[24];
			new System.Security.Cryptography.RNGCryptoServiceProvider().GetBytes(random);
			replyTicket = Convert.ToBase64String(random);
			lock (tickets)
				tickets[replyTicket] = DateTime.Now + ticketLifetime;
			return true;
		}

		/// <summary>
		/// Order and map calls need a ticket from AnonymousLogin that has not expired.
		/// </summary>
		private void CheckTicket()
		{
			if (requestTicket == null || requestTicket.Length == 0)
				throw new LoginRequiredException();
			object expires;
			lock (tickets)
				expires = tickets[requestTicket];
			if (expires == null)
				throw new InvalidTicketException();
			if (DateTime.Now > (DateTime)expires)
				throw new TicketExpiredException();
		}

		/// <summary>
		/// Ends the lifetime of every ticket issued so far, as the services do when their ticket
		/// period ends; the client only learns of it from the next call.
		/// </summary>
		public void ExpireTickets()
		{
			lock (tickets)
			{
				foreach (object ticket in new ArrayList(tickets.Keys))
					tickets[ticket] = DateTime.Now;
			}
		}

		#endregion

		#region Upload

		/// <summary>
		/// Keeps the file part of a multipart POST and answers with the id it is kept under. The
		/// parts are split on the boundary as the client writes it, with or without the leading
		/// dashes; a boundary ends a part only after a line break, which belongs to the boundary.
		/// </summary>
		private string Upload(HttpListenerRequest request)
		{
			string contentType = request.ContentType;
			string boundary = contentType.Substring(contentType.IndexOf("boundary") + "boundary".Length).Trim(' ', '=', '"');
			MemoryStream body = new MemoryStream();
			request.InputStream.CopyTo(body);
			// Latin-1 keeps one char per byte, so the file's bytes come back unchanged.
			Encoding latin = Encoding.GetEncoding("iso-8859-1");
			string text = latin.GetString(body.ToArray());

			UploadResponse response = new UploadResponse();
			response.File = new Talvolia.Belmevel.ServiceAgents.File();
			response.hasErrors = true;
			response.File.errorCode = FileErrorCode.Item1;
			response.File.errorMessage = "No file in the upload.";
			foreach (string part in text.Split(new string[] { boundary }, StringSplitOptions.RemoveEmptyEntries))
			{
				int headerEnd = part.IndexOf("\r\n\r\n");
				if (headerEnd < 0 || part.IndexOf("filename=\"") < 0 || part.IndexOf("filename=\"") > headerEnd)
					continue;
				string headers = part.Substring(0, headerEnd);
				int nameStart = headers.IndexOf("filename=\"") + "filename=\"".Length;
				string content = part.Substring(headerEnd + 4);
				if (content.EndsWith("--"))
					content = content.Substring(0, content.Length - 2);
				if (!content.EndsWith("\r\n"))
					continue;
				content = content.Substring(0, content.Length - 2);

				string id = Guid.NewGuid().ToString("N");
				lock (uploads)
					uploads[id] = latin.GetBytes(content);
				response.hasErrors = false;
				response.File.errorCode = FileErrorCode.Item0;
				response.File.errorMessage = null;
				response.File.originalName = Path.GetFileName(headers.Substring(nameStart, headers.IndexOf('"', nameStart) - nameStart));
				response.File.easName = id;
			}
			StringWriter reply = new StringWriter();
			new XmlSerializer(typeof(UploadResponse)).Serialize(reply, response);
			return reply.ToString();
		}

		/// <summary>
		/// The bytes uploaded under an id, or null.
		/// </summary>
		public byte[] Uploaded(string id)
		{
			lock (uploads)
				return (byte[])uploads[id];
		}

		#endregion

		private string DataFile(string name)
		{
			return Path.Combine(dataDirectory, name);
		}
	}
}
