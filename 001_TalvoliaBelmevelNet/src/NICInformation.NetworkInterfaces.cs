/*
 * Builds a NETWORKINFORMATION with one IPADAPTERINFO for each adapter the framework reports, maps
 * each adapter's type and status onto the program's enums, and stores the result in myNetworkInfo
 * before returning it.
 */
using System;
using System.Net.NetworkInformation;

namespace Talvolia.Belmevel.Net
{
	internal partial class NICInformation
	{
		/// <summary>
		/// Collects the adapters, their speed and their status from the framework's
		/// NetworkInterface classes.
		/// </summary>
		public NETWORKINFORMATION GetNetworkInformation()
		{
			NETWORKINFORMATION ni=new NETWORKINFORMATION();
			foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
			{
				IPADAPTERINFO ai=new IPADAPTERINFO();
				ai.AdapterName=nic.Id;
				ai.Description=nic.Description;
				ai.Address=nic.GetPhysicalAddress().ToString();
				ai.Type=nic.NetworkInterfaceType == NetworkInterfaceType.Loopback ? IPADAPTERTYPES.LOOPBACK : IPADAPTERTYPES.ETHERNET;
				ai.InterfaceInfo.Type=ai.Type;
				// Speed is a long in bits per second, so clamping keeps a value such as
				// 10,000,000,000 from wrapping negative in the int cast.
				ai.InterfaceInfo.Speed=(int)Math.Min(nic.Speed, int.MaxValue);
				ai.InterfaceInfo.OperStatus=nic.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up ? OPERATIONALSTATUS.OPERATIONAL : OPERATIONALSTATUS.DISCONNECTED;
				ni.IPAdapterInfo.Add(ai);
			}
			myNetworkInfo=ni;
			return ni;
		}
	}
}
