using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Talvolia.Belmevel.ServiceAgents;

namespace Talvolia.Belmevel.Net
{
	#region HttpConnDetector
	internal sealed class HttpConnDetector : BaseConnDetector
	{
		#region properties

		#endregion

		#region methods

		/// <summary>
		/// Run the connection test using the optionally provided HTTP provider;
		/// returns TRUE if the HTTP provider responds to a GET request attempt;
		/// false otherwise.
		/// </summary>
		/// <param name="targetUri">URI target to detect against.</param>
		/// <returns>True if the test for a connection does not encounter problems, false otherwise.</returns>
		public override bool DetectConnection(Uri targetUri)
		{
			// Unlike the DNS detector, a null URI raises NoConnTestUriExcep here instead of
			// ArgumentNullException.
			if(targetUri == null)
				throw new NoConnTestUriExcep();
			
			bool detectedConn = false;
			try
			{
				//always use proxy provided by factory
				WebRequest req = WebRequest.Create(targetUri);
				if (req != null)
				{
					// Five second limit so one poll cannot stall the timer callback for the
					// default request timeout.
					req.Timeout = 5000;
					WebProxy proxy = ServiceAgentProxy.GetProxy(targetUri.AbsoluteUri);
					// Without a proxy from ServiceAgentProxy no request is sent and the result
					// stays false.
					if (proxy != null)
					{
						req.Proxy = proxy;
						// ToString on the response object yields its type name, so any response
						// that returns without throwing counts as connected.
						string response = req.GetResponse().ToString();
						if (response.Length > 0)
						{
							detectedConn = true;
						}
						WebResponse wsr = req.GetResponse();
						if (wsr != null)
							wsr.Close();
					}
				}
			}
			catch (Exception ex)
			{
				// Every failure, including timeouts and HTTP error statuses raised as exceptions,
				// is reported only as false.
				Debug.WriteLine("Error:  " + ex.Message);
			}
			return detectedConn;
		}
		#endregion

		#region constructors

		/// <summary>
		/// Simple constructor for HTTP request-based net connection detection class.
		/// </summary>
		public HttpConnDetector(Uri detectionUri) : base(detectionUri) {}

		/// <summary>
		/// Constructs an HTTP detector without a detection URI.
		/// </summary>
		public HttpConnDetector() {}

		#endregion
	}
	#endregion
}
