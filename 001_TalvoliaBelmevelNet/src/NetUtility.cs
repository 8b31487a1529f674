using System;
using System.Net;
using System.Net.Sockets;

namespace Talvolia.Belmevel.Net
{
	/// <summary>
	/// Helper class for common IP, network and host-based services.
	/// </summary>
	public abstract class NetUtility
	{
		//valid chars in a host name, in addition to numbers 0-9
		static readonly char[] _alphaChars = "aAbBcCdDeEfFgGhHiIjJkKlLmMnNoOpPqQrRsStTuUvVwWxXyYzZ-".ToCharArray();

		/// <summary>
		/// Returns true if a nonzero, non-loopback IP address is assigned to the local host;
		/// false otherwise (probably because connection is down or not available yet).
		/// </summary>
		public static bool CheckIPAssigned()
		{
			string localHost = Dns.GetHostName();
			IPHostEntry hostEntry = Dns.GetHostByName(localHost);
			IPAddress loopBackIP	= System.Net.IPAddress.Parse("127.0.0.1");
			IPAddress notZero	= System.Net.IPAddress.Parse("0.0.0.0");
			foreach ( IPAddress ipItem in hostEntry.AddressList )
			{
				if(!ipItem.Equals(loopBackIP) && !ipItem.Equals(notZero))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Looks up the specified host name or address.
		/// </summary>
		/// <param name="hostString">Host to look for.</param>
		/// <returns>Reply to the action.</returns>
		public static NSLookupResult NSLookup(string hostString)
		{
			NSLookupResult lookup;

			try
			{
                int hostEntryIndex = 0;	//index to current item
				IPHostEntry hostEntry;
				IPAddress[] addressMembers;
				string[]	addressList;

				if (hostString.IndexOfAny(_alphaChars) != -1)
				{
					//Use GetHostByName if we know that we have an entry in the DNS
					hostEntry = Dns.GetHostByName(hostString);
					addressMembers = hostEntry.AddressList;

					hostEntryIndex = 0;
					int entryMemberCount = addressMembers.Length;

					addressList = new string[entryMemberCount];
					
					for (hostEntryIndex = 0; hostEntryIndex < entryMemberCount; hostEntryIndex++)
					{
						addressList[hostEntryIndex] = addressMembers[hostEntryIndex].ToString();
					}
				}
				else
				{
					// For an address the result holds the resolved host name, not addresses, so
					// ResultsFound reflects reverse resolution.
					hostEntry = Dns.Resolve(hostString);
					addressList = new string[]{hostEntry.HostName};
				}

				lookup = new NSLookupResult(hostString, addressList);
			}
			catch(SocketException serr)
			{
				// Resolution failures become a result carrying the error, which the DNS detector
				// reads as no connection.
				lookup = new NSLookupResult(hostString, serr);
			}
			catch(System.FormatException ferr)
			{
				// Only a malformed host string escapes as an exception; a null host string fails
				// earlier with an exception that is not caught here.
				throw new ArgumentException("Invalid source host string specified.  " + ferr.Message);
			}
			
            return lookup;
		}
	}
}
