using System;
using System.Net.Sockets;
using Talvolia.Belmevel.ServiceAgents;

namespace Talvolia.Belmevel.Net
{
	#region HybridConnDetector
	/// <summary>
	/// Combined detection logic for IConnectionDetector: declares that
	/// for the detection to result in true, a local IP address must be assigned;
	/// then the DNS server name resolution query is checked, and an HTTP request
	/// is attempted if the name resolution indicates false.
	/// </summary>
	internal class HybridConnDetector : BaseConnDetector
	{
		#region members

		private IConnectionDetector _detectorDns = null;
		private IConnectionDetector _detectorHttp = null;
		#endregion

		public HybridConnDetector(Uri detectionUri) : base(detectionUri) {}

		/// <summary>
		/// Construct a detector without a detection URI.
		/// </summary>
		public HybridConnDetector() {}

		/// <summary>
		/// Run the connection test using the optionally provided IConnectionDetector; returns
		/// true if connection is classifiable as "good", false otherwise.
		/// </summary>
		/// <param name="targetUri">URI target to detect against</param>
		/// <returns>True if the test for a connection does not encounter problems, false otherwise.</returns>
		public override bool DetectConnection(Uri targetUri)
		{
			//check card for valid IP assignment; a loopback target needs none
			bool network = targetUri.IsLoopback || NetUtility.CheckIPAssigned();
			// No assigned address fails at once without any name lookup or request.
			if (!network)
				return network;

			//check for DNS server; a loopback name is answered locally, so only the HTTP request tells
			network = !targetUri.IsLoopback && this.DnsDetector.DetectConnection(targetUri);
			// The HTTP request is the fallback and runs only when the DNS lookup reports false.
			if (network)
				return network;

			//check for HTTP server
			return this.HttpDetector.DetectConnection(targetUri);
		}

		/// <summary>
		/// Created on first use with the URI current at that moment; a later change to DetectionUri
		/// does not reach the cached instance.
		/// </summary>
		private IConnectionDetector DnsDetector
		{
			get {
				if (this._detectorDns == null)
				{
					this._detectorDns = new DnsConnDetector(this.DetectionUri);
				}
				return this._detectorDns;
			}
		}
		private IConnectionDetector HttpDetector
		{
			get {
				if (this._detectorHttp == null)
				{
					this._detectorHttp = new HttpConnDetector(this.DetectionUri);
				}
				return this._detectorHttp;
			}
		}
	}
	#endregion

}
