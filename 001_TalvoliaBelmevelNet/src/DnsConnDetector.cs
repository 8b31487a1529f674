using System;
using System.Diagnostics;
using System.Net.Sockets;
using Talvolia.Belmevel.ServiceAgents;

namespace Talvolia.Belmevel.Net
{
	#region DnsConnDetector

	/// <summary>
	/// Instances of this type use the DNS server query to detect if a net connection
	/// is present, using a specified source host to look-up.
	/// </summary>
	internal class DnsConnDetector : BaseConnDetector
	{
		#region properties

		#endregion
		#region methods

		/// <summary>
		/// Run the connection test using the URI's host as the source to lookup for
		/// confirmation of connection to the network; returns true if name was found.
		/// </summary>
		/// <param name="targetUri">Specifies the absolute URI formatted source locator.</param>
		/// <returns>True if the test for a connection does not encounter problems, false otherwise.</returns>
		/// <requires>targetUri != null</requires>
		public override bool DetectConnection(Uri targetUri)
		{
			if (targetUri == null)
				throw new ArgumentNullException("targetUri");

			string host = targetUri.Host;
			NSLookupResult results = NetUtility.NSLookup(host);
			// A null lookup result counts as no connection rather than an error.
			if (results == null)
				return false;

			// Both conditions are needed: a lookup without error that found no addresses is still
			// treated as down.
			bool networkUp = !results.ErrorOccurred && results.ResultsFound;
			if (!networkUp)
			{
				// The IP check only enriches the trace message; it never changes the result.
				bool ipAssigned = NetUtility.CheckIPAssigned();
				Trace.WriteLineIf(!networkUp, "No net connection available, IP assigned is " + ipAssigned.ToString() + ".");
			}
			return networkUp;
		}
		#endregion

		#region constructors

		/// <overloads>
		/// Create a new instance of a DNS net connection detector.
		/// </overloads>
		/// <summary>
		/// Constructs a new DNS query-based connection detector, which
		/// checks for a name resolve address.
		/// </summary>
		/// <param name="detectionUri">URI target for test.</param>
		internal DnsConnDetector(Uri detectionUri) : base(detectionUri) {}

		/// <summary>
		/// Simple constructor for DNS queryied net connection detection class.
		/// </summary>
		internal DnsConnDetector() {}

		#endregion

	}
	#endregion
}
