/*
 * Reads Windows network details through IP Helper (iphlpapi.dll) P/Invoke calls and turns native
 * structures into managed classes, then ranks adapters by link speed. GetIPAddressInfo fetches the
 * native adapter chain from GetAdaptersInfo. It looks up interface rows for the adapters it visits
 * through GetAdapterIndex, then copies the IP address table into the IPAddressInfo field.
 * GetAdapterIndex marshals a MIB_IFROW into unmanaged memory, lets GetIfEntry fill it, and copies
 * the fields into an INTERFACEINFO when one is given. SelectOptimalAdapters keeps connected or
 * operational adapters from a NETWORKINFORMATION and returns those tied at the highest reported
 * speed.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Talvolia.Belmevel.Net
{
	#region NICInformation
	internal partial class NICInformation
	{
		#region PInvoke implementations
        /// <summary>
        /// The CopyMemory imports bind the same Kernel32 export under different managed signatures,
        /// so the marshaller converts the typed struct, IntPtr or byte-array argument to and from
        /// native memory.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint="CopyMemory")]
		private static extern int CopyMemory_IPAdapterInfo(ref IPAdapterInfo iai, IntPtr src, int Size);

		/// <summary>
		/// Writes the interface count into pdwNumIf and returns a Win32 error code.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("iphlpapi.dll")]
		private static extern int GetNumberOfInterfaces(ref int pdwNumIf); 

		/// <summary>
		/// Called first with a null buffer so pdwSize receives the needed byte count, then again
		/// with a buffer of that size; bOrder false requests the table unsorted.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("iphlpapi.dll")]
		private static extern int GetIpAddrTable (IntPtr pIpAddrTable, ref int pdwSize, bool bOrder); 

		/// <summary>
		/// Takes a pointer to a MIB_IFROW whose dwIndex is already set and fills the remaining
		/// fields in place, which is why GetAdapterIndex marshals the struct out and reads it back.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("iphlpapi.dll")]
		private static extern int GetIfEntry(IntPtr pIfRow);

		[System.Runtime.InteropServices.DllImport("iphlpapi.dll")]
		private static extern int GetIfEntry(ref MIB_IFROW pIfRow);
	
		[System.Runtime.InteropServices.DllImport("iphlpapi.dll")]
		private static extern int GetNetworkParams (Byte[] PFixedInfoBuffer, ref int size);

		[System.Runtime.InteropServices.DllImport("iphlpapi.dll")]
		private static extern int GetNetworkParams (IntPtr PFixedInfoBuffer, ref int size);

		/// <summary>
		/// When the buffer is too small, GetAdaptersInfo returns ERROR_BUFFER_OVERFLOW and writes
		/// the needed size into Size, which GetIPAddressInfo uses for its second allocation.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("iphlpapi.dll")]
		private static extern int GetAdaptersInfo (IntPtr PAdapterInfoBuffer, ref int Size);
 
		[System.Runtime.InteropServices.DllImport("iphlpapi.dll")]
		private static extern int GetAdaptersInfo (ref Byte[] PAdapterInfoBuffer, ref int Size);

		[System.Runtime.InteropServices.DllImport("iphlpapi.dll")]
		private static extern int GetAdaptersInfo (ref IPAdapterInfo PAdapterInfoBuffer, ref int Size);

		[System.Runtime.InteropServices.DllImport("iphlpapi.dll")]
		private static extern int GetInterfaceInfo (byte[] PIfTableBuffer, int size);

		[System.Runtime.InteropServices.DllImport("Kernel32.dll")]
		private static extern int CopyMemory (IntPtr dest, IntPtr src, int Size);


        [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint="CopyMemory")]
		private static extern int CopyMemoryFixedInfo(ref FixedInfo iai, IntPtr src, int Size);

		[System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint="CopyMemory")]
		private static extern int CopyMemoryFixedInfo(ref FixedInfo iai, ref Byte[] src, int Size);
 
		[System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint="CopyMemory")]
		private static extern int CopyMemoryFixedInfo(IntPtr iai, ref Byte[] src, int Size);


		[System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint="CopyMemory")]
		private static extern int CopyMemoryIPAddrString(ref IPAddrString iai, IntPtr src, int Size);


		[System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint="CopyMemory")]
		private static extern int CopyMemoryIPAdapterInfo(ref IPAdapterInfo iai, IntPtr src, int Size);

		[System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint="CopyMemory")]
		private static extern int CopyMemoryIPAdapterInfo(ref IPAdapterInfo iai, ref Byte[] src, int Size);

		
		[System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint="CopyMemory")]
		private static extern int CopyMemoryIPAdapterInfoP(ref IPAdapterInfo iai, IntPtr src, int Size);

		[System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint="CopyMemory")]
		private static extern int CopyMemoryInt(ref int iai, ref Byte src, int Size);


		[System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint="CopyMemory")]
		private static extern int CopyMemoryIPAdapterIndexMap(ref IPAdapterIndexMap iai, ref byte src, int Size);

		/// <summary>
		/// Release and renew act on the adapter identified by the IPAdapterIndexMap's Index and
		/// Name.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("iphlpapi.dll")]
		private static extern int IpReleaseAddress(ref IPAdapterIndexMap iai);

		
		[System.Runtime.InteropServices.DllImport("iphlpapi.dll")]
		private static extern int IpRenewAddress(ref IPAdapterIndexMap iai);


		/// <summary>
		/// Decodes the bytes as ASCII and cuts at the first NUL, so "eth0" followed by zero padding
		/// yields "eth0"; with no NUL the whole array comes back.
		/// </summary>
		private string ab2s(byte[] Data)
		{
			string sRetVal=System.Text.Encoding.ASCII.GetString(Data);
			int i;
			i=sRetVal.IndexOf((char)0,0);
			if (i!=-1)
			{
				sRetVal=sRetVal.Substring(0,i);
			}
			return sRetVal;
		}

		/// <summary>
		/// Decodes the whole array as UTF-8 with no trimming, so any zero padding stays in the
		/// string as NUL characters.
		/// </summary>
		private string ub2s(byte[] Data)
		{
			return System.Text.Encoding.UTF8.GetString(Data);
		}

		/// <summary>
		/// Round-trips the chars through UTF-8 bytes; unlike ab2s it does not stop at a NUL, so
		/// MIB_IFROW.wszName yields a 256-character string.
		/// </summary>
		private string c2s(char[] Data)
		{
			return System.Text.Encoding.UTF8.GetString(System.Text.Encoding.UTF8.GetBytes(Data));
		}


		#endregion

		/// <summary>
		/// Sizes and Win32 return codes from the IP Helper headers; the native text arrays are
		/// these lengths plus 4, giving the 132 and 260 SizeConst values in the structures below.
		/// </summary>
		private enum IPConfigConst
		{
			MAX_ADAPTER_NAME = 128,
			MAX_HOSTNAME_LEN = 128,
			MAX_DOMAIN_NAME_LEN = 128,
			MAX_SCOPE_ID_LEN = 256,

			MAX_ADAPTER_DESCRIPTION_LENGTH	= 128, 			
			MAX_ADAPTER_NAME_LENGTH	= 256,
			MAX_ADAPTER_ADDRESS_LENGTH = 8, 
			DEFAULT_MINIMUM_ENTITIES = 32, 

			ERROR_BUFFER_OVERFLOW = 111,//* ERROR_BUFFER_OVERFLOW
			ERROR_SUCCESS	=0//* ERROR_SUCCESS
		}
		

		/// <summary>
		/// Values of MIB_IFROW.dwAdminStatus; INTERFACEINFO keeps AdminStatus as a raw int, so
		/// compare it against these numbers after a cast.
		/// </summary>
		private enum AdminStatus:Int32
		{
			MIB_IF_ADMIN_STATUS_UP=1,
			MIB_IF_ADMIN_STATUS_DOWN=2,
			MIB_IF_ADMIN_STATUS_TESTING		=3
		}



		/// <summary>
		/// Managed mirror of the native fixed-info block with sequential layout, so field order and
		/// SizeConst lengths must match the native layout or every later field is read at the wrong
		/// offset.
		/// </summary>
		[Serializable()]
		[StructLayout(LayoutKind.Sequential )] 
		private class FixedInfo
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=132)]
			public byte[] HostName; //Fixed info block
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=132)]
			public byte[] DomainName;
			/// <summary>
			/// CurrentServerList points to a separate IPAddrString, while DnsServerList holds the
			/// first entry inline; later DNS entries hang off that entry's NextPointer.
			/// </summary>
			public IntPtr CurrentServerList;
			public IPAddrString DnsServerList;
			public int NodeType;
			[MarshalAs(UnmanagedType.ByValArray,  SizeConst=260)]
			public byte[] ScopeId;
			public int EnableRouting;
			public int EnableProxy;
			public int EnableDns;

			public FixedInfo()
			{
			}
		}



		/// <summary>
		/// Mirror of IP_ADAPTER_INFO; NextPointer links each record to the next one in the buffer
		/// GetAdaptersInfo fills, and GetIPAddressInfo follows it with Marshal.PtrToStructure.
		/// </summary>
		[Serializable()]
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
			private struct IPAdapterInfo 
		{
			public IntPtr NextPointer; //IP_ADAPTER_INFO structure
			public int ComboIndex;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=260)]
			public byte[] AdapterName;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=132)]
			public byte[] Description;
			public int AddressLength;
			/// <summary>
			/// Eight bytes, MAX_ADAPTER_ADDRESS_LENGTH; only the first AddressLength of them hold
			/// the hardware address.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
			public byte[] Address;
			public int Index;
			public int Type;
			public int DhcpEnabled;
			public IntPtr CurrentIPAddress;
			public IPAddrString IPAddressList;
			public IPAddrString GatewayList;
			public IPAddrString DhcpServer;
			/// <summary>
			/// A bool field marshals as a 4-byte Win32 BOOL by default, which keeps the fields
			/// after it at their native offsets.
			/// </summary>
			public bool HaveWins;
			public IPAddrString PrimaryWinsServer;
			public IPAddrString SecondaryWinsServer;
			public int LeaseObtained;
			public int LeaseExpires;
		}



		/// <summary>
		/// No StructLayout attribute, but C# structs default to sequential layout, so Index
		/// precedes the 260-byte Name as in native memory.
		/// </summary>
		[Serializable()]
			private struct IPAdapterIndexMap 
		{ 
			public int Index;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=260)]
			public byte[] Name; 
		}; 




		/// <summary>
		/// Holds only the adapter count and the first index-map entry.
		/// </summary>
		[Serializable()]
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
			private struct IPInterfaceInfo 
		{
			public int NumAdapters;
			public IPAdapterIndexMap Adapter;
		}
		

		[Serializable()]
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
		private struct IPAddrString  //IP_ADDR_STRING
		{
			public IntPtr    NextPointer; //IP_ADDR_STRING structure
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
			public byte[] IPAddressString;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
			public byte[] IPMaskString;
			public int Context;

		};


		/// <summary>
		/// Native MIB_IF_TYPE codes; IPADAPTERTYPES repeats the same numbers publicly so dwType can
		/// be cast straight across.
		/// </summary>
		private enum IPAdapterTypes:Int32
		{
			MIB_IF_TYPE_OTHER=1,     
			MIB_IF_TYPE_ETHERNET=6,  
			MIB_IF_TYPE_TOKENRING=9, 
			MIB_IF_TYPE_FDDI=15,    
			MIB_IF_TYPE_PPP=23,     
			MIB_IF_TYPE_LOOPBACK=24, 
			MIB_IF_TYPE_SLIP=28,     
		}

		/// <summary>
		/// Native dwOperStatus codes, repeated one for one by the public OPERATIONALSTATUS.
		/// </summary>
		private enum OperationalStatus:Int32
		{
			MIB_IF_OPER_STATUS_NON_OPERATIONAL=0,
			MIB_IF_OPER_STATUS_UNREACHABLE=1,
			MIB_IF_OPER_STATUS_DISCONNECTED=2,
			MIB_IF_OPER_STATUS_CONNECTING=3,
			MIB_IF_OPER_STATUS_CONNECTED=4,
			MIB_IF_OPER_STATUS_OPERATIONAL=5
		}
;


		/// <summary>
		/// Plain int copies of IPConfigConst values for the MarshalAs SizeConst arguments in
		/// MIB_IFROW; for example, bDescr is 128*2 = 256 bytes.
		/// </summary>
		private const int MAX_ADAPTER_NAME_LENGTH=256;
		private const int MAX_ADAPTER_DESCRIPTION_LENGTH=128;
		private const int MAX_ADAPTER_ADDRESS_LENGTH=8;

		/// <summary>
		/// Created in the constructor, so a new instance never has it null.
		/// </summary>
		public NETWORKINFORMATION myNetworkInfo;
		/// <summary>
		/// Filled by GetIPAddressInfo and null until that runs; if the table call fails, the empty
		/// catch there leaves it unchanged or only partly filled.
		/// </summary>
		private MIB_IPADDRROW[] IPAddressInfo;



		/// <summary>
		/// Mirror of MIB_IFROW; the 256-character wszName needs CharSet.Unicode. Native unsigned
		/// counters are declared int here, so values above 2147483647 read back negative.
		/// </summary>
		[Serializable()]
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
			private struct MIB_IFROW
		{
			[MarshalAs(UnmanagedType.ByValArray,  SizeConst=256)]
					public  char[] wszName;
			public int dwIndex;
			public int dwType;
			public int dwMtu;
			public int dwSpeed;
			public int dwPhysAddrLen;
			[MarshalAs(UnmanagedType.ByValArray,  SizeConst=MAX_ADAPTER_ADDRESS_LENGTH)]
			public byte[] bPhysAddr;
			public int dwAdminStatus;
			public int dwOperStatus;
			public int dwLastChange;
			public int dwInOctets;
			public int dwInUcastPkts;
			public int dwInNUcastPkts;
			public int dwInDiscards;
			public int dwInErrors;
			public int dwInUnknownProtos;
			public int dwOutOctets;
			public int dwOutUcastPkts;
			public int dwOutNUcastPkts;
			public int dwOutDiscards;
			public int dwOutErrors;
			public int dwOutQLen;
			public int dwDescrLen;
			[MarshalAs(UnmanagedType.ByValArray,  SizeConst=MAX_ADAPTER_DESCRIPTION_LENGTH*2)]
			public byte[] bDescr;
		}


		/// <summary>
		/// Mirror of MIB_IPADDRROW: five Int32 fields plus two shorts make 24 bytes, the stride
		/// GetIPAddressInfo steps by between rows.
		/// </summary>
		private struct MIB_IPADDRROW
		{
			public Int32 dwAddr;
			public Int32 dwIndex;
			public Int32 dwMask;
			public Int32  dwBCastAddr;
			public Int32  dwReasmSize;
			public short unused1;
			public short  unused2;
		}


		/// <summary>
		/// Managed copy of one MIB_IFROW, filled by GetAdapterIndex; counters keep the int casts,
		/// so large values can appear negative.
		/// </summary>
		public class INTERFACEINFO
		{
			public string Name;
			public int Index;
			public IPADAPTERTYPES Type;
			public int Mtu;
			public int Speed;
			public string PhysAddr;
			public int AdminStatus;
			public OPERATIONALSTATUS OperStatus;
			public int LastChange;
			public int InOctets;
			public int InUcastPkts;
			public int InNUcastPkts;
			public int InDiscards;
			public int InErrors;
			public int InUnknownProtos;
			public int OutOctets;
			public int OutUcastPkts;
			public int OutNUcastPkts;
			public int OutDiscards;
			public int OutErrors;
			public int OutQLen;
			public int DescrLen;
			public string Descr;
				
			public INTERFACEINFO()
			{
			}

		}

				
		/// <summary>
		/// Public twin of IPAdapterTypes with the same numbers; an unlisted type code still casts,
		/// it just has no named member.
		/// </summary>
		public enum IPADAPTERTYPES : int
		{
			#region  adaptertypes
			OTHER = 1,
			ETHERNET = 6,
			TOKENRING = 9,
			FDDI = 15,
			PPP = 23,
			LOOPBACK = 24,
			SLIP = 28
			#endregion
		}


		/// <summary>
		/// SelectOptimalAdapters treats CONNECTED (4) and OPERATIONAL (5) as usable.
		/// </summary>
		public enum OPERATIONALSTATUS :int
		{
			NON_OPERATIONAL =0,
			UNREACHABLE = 1,
			DISCONNECTED =2,
			CONNECTING =3,
			CONNECTED= 4,
			OPERATIONAL=5
		}


		
		public class IPADDRESSINFO
		{
			public string IPAddressString;
			public long IPAddressValue;
			public string IPMaskString;
			public long IPMaskValue;

			public static long GetValue(string IP)
			{
				string ip=IP;
				string[] ips=ip.Split(new char[]{'.'});
				int b1=Convert.ToInt32(ips[0]);
				int b2=Convert.ToInt32(ips[1]);
				int b3=Convert.ToInt32(ips[2]);
				int b4=Convert.ToInt32(ips[3]);
				return b4<<24|b3<<16|b2<<8|b1;
			}


			public static string GetString(long IP)
			{
				string sFormat="{0}.{1}.{2}.{3}";
				return String.Format(sFormat, 
					IP & 0xFF,
					(IP>>8) & 0xFF,
					(IP>>16) & 0xFF,
					(IP>>24) & 0xFF);
			}

			public IPADDRESSINFO()
			{
			}
		}



		/// <summary>
		/// Single-bit values (1, 2, 4, 8), with 0 for unknown.
		/// </summary>
		public enum NODETYPE : int
		{
			UNKNOWN		= 0,
			BROADCAST	= 1,
			PEERTOPEER	= 2,
			MIXED	=	4,
			HYBRID	=	8
		}



		/// <summary>
		/// Managed form of FixedInfo; the constructor creates DNSServerList so callers can add
		/// entries without a null check.
		/// </summary>
		public class IPCONFIGURATION
		{
			public string HostName;
			public string DomainName;
			public string CurrentDNSServer;
			public ArrayList DNSServerList;
			public NODETYPE NodeType;
			public string ScopeId;
			public bool EnableRouting;
			public bool EnableProxy;
			public bool EnableDns;

			public IPCONFIGURATION()
			{
				DNSServerList=new ArrayList();
			}

		}
		
		/// <summary>
		/// Managed form of one adapter record. The constructor creates every list and sub-object,
		/// so InterfaceInfo is non-null on a new instance, which SelectOptimalAdapters needs when
		/// it reads OperStatus and Speed.
		/// </summary>
		public class IPADAPTERINFO
		{
			public int ComboIndex;
			public string AdapterName;
			public string Description;
			public string Address;
			public int Index;
			public INTERFACEINFO InterfaceInfo;
			public IPADAPTERTYPES Type;
			public bool DhcpEnabled;
			public string CurrentIPAddress;
			public ArrayList IPAddressList;
			public ArrayList GatewayList;
			public IPADDRESSINFO DhcpServer;
			public bool HaveWins;
			public IPADDRESSINFO PrimaryWinsServer;
			public IPADDRESSINFO SecondaryWinsServer;
			public DateTime LeaseObtained;
			public DateTime LeaseExpires;

			public IPADAPTERINFO()
			{
				IPAddressList=new ArrayList();
				GatewayList=new ArrayList();
				DhcpServer=new IPADDRESSINFO();
				PrimaryWinsServer=new IPADDRESSINFO();
				SecondaryWinsServer=new IPADDRESSINFO();
				InterfaceInfo=new INTERFACEINFO();
			}
		}

		/// <summary>
		/// Top-level result: IPAdapterInfo holds IPADAPTERINFO objects, and the Optimal arrays
		/// start empty rather than null.
		/// </summary>
		public class NETWORKINFORMATION
		{
			public IPCONFIGURATION IPConfiguration;
			public ArrayList IPAdapterInfo;
			public IPADAPTERINFO[] OptimalAdapters;
			public IPADDRESSINFO[] OptimalAddresses;

			public NETWORKINFORMATION()
			{
				IPConfiguration=new IPCONFIGURATION();
				IPAdapterInfo=new ArrayList();
				OptimalAdapters=new IPADAPTERINFO[0];
				OptimalAddresses=new IPADDRESSINFO[0];
			}
		}



		public NICInformation()
		{
			// Constructor
			myNetworkInfo=new NETWORKINFORMATION();
		}





		/// <summary>
		/// Get the current ip address table from the local system.
		/// </summary>
		private void GetIPAddressInfo()
		{
			IntPtr Mem=IntPtr.Zero;
			int i;
			int iSize=0;
			int iNumInt=0;
			GetNumberOfInterfaces(ref  iNumInt);
			IPAdapterInfo iai=new IPAdapterInfo();
			// First pass: a buffer for a single record; with more adapters present,
			// GetAdaptersInfo stores the needed byte count in iSize.
			iSize=Marshal.SizeOf(typeof(IPAdapterInfo));
			Mem=Marshal.AllocHGlobal(iSize);
			Marshal.StructureToPtr(iai, Mem, true);
			GetAdaptersInfo(Mem, ref iSize); 
			iai=(IPAdapterInfo) Marshal.PtrToStructure(Mem,typeof(IPAdapterInfo));
			Marshal.FreeHGlobal(Mem);
			// Second pass with the size reported in iSize, so the linked adapter records land in
			// one block.
			iai=new IPAdapterInfo();
			Mem=Marshal.AllocHGlobal(iSize);
			iai.NextPointer=IntPtr.Zero;
			Marshal.StructureToPtr(iai, Mem, true);
			GetAdaptersInfo(Mem, ref iSize); 
			iai=(IPAdapterInfo) Marshal.PtrToStructure(Mem,typeof(IPAdapterInfo));
			// Follows NextPointer from record to record and stops when a record's NextPointer is
			// zero; the pointers lead into Mem, so Mem must stay allocated until the loop ends.
			while (iai.NextPointer!=IntPtr.Zero)
			{
				IPAddrString ips=iai.CurrentIPAddress!=IntPtr.Zero ? (IPAddrString) Marshal.PtrToStructure(iai.CurrentIPAddress,typeof(IPAddrString)) : new IPAddrString();
				string sAdapterName=System.Text.Encoding.UTF8.GetString(iai.AdapterName);
				string sDescription=System.Text.Encoding.UTF8.GetString(iai.Description);
				// Runs GetIfEntry for this adapter index; this overload passes no INTERFACEINFO,
				// so nothing is stored.
				GetAdapterIndex(iai.Index);
				iai=(IPAdapterInfo) Marshal.PtrToStructure(iai.NextPointer,typeof(IPAdapterInfo));
			}

			Marshal.FreeHGlobal(Mem);
			iSize=0;
			// Size probe: with a null buffer and size 0, the call writes the required byte count
			// into iSize.
			GetIpAddrTable(IntPtr.Zero,ref iSize,false);
			try
			{
				
				Mem=Marshal.AllocHGlobal(iSize);
				int iResult=GetIpAddrTable(Mem,ref iSize,false);
				// A nonzero code becomes a Win32Exception, which the empty catch absorbs, so
				// callers see no error.
				if (iResult!=0)
				{
					throw new System.ComponentModel.Win32Exception(iResult);
				}
				Type rt=typeof(MIB_IPADDRROW);
				// The table begins with a 4-byte entry count followed by the rows; with n = 2 and
				// 24-byte rows, they start at Mem+4 and Mem+28.
				int n=Marshal.ReadInt32(Mem);
				IPAddressInfo=new MIB_IPADDRROW[n];
				// This pointer arithmetic goes through Int64, so it works for any address size.
				IntPtr asPtr=new IntPtr(Mem.ToInt64()+4);
				i=0;
				while (n-- > 0)
				{
					MIB_IPADDRROW row=(MIB_IPADDRROW)Marshal.PtrToStructure(asPtr,rt);
					IPAddressInfo[i++]=row;
					asPtr=new IntPtr(asPtr.ToInt64()+Marshal.SizeOf(rt));
				}
			}
			catch
			{
			}
			finally
			{
				// Frees the table buffer whether or not parsing succeeded.
				if (Mem!=IntPtr.Zero)
				{
					Marshal.FreeHGlobal(Mem);
				}
			}
		}

		/// <summary>
		/// Runs the interface lookup for its native call only; no managed result is kept.
		/// </summary>
		private void GetAdapterIndex(int Index)
		{
			
			INTERFACEINFO ii = null;
			GetAdapterIndex(Index, ref  ii);
		}
	
		
		private void GetAdapterIndex(int Index, ref INTERFACEINFO InterfaceInfo)
		{
			//Program logic:
			//----------------
			// Set the index of the struc
			//Copy it into unmanaged memory
			//call GetIfEntry
			//convert the retrieved memory into the MIB_IFROW struc
			//free unmanaged memory 
			//Update the managed interfaceinfo
			IntPtr Mem=IntPtr.Zero;
			int iSize;
			MIB_IFROW ie=new MIB_IFROW(); // new structure
			// GetIfEntry reads this index to pick which interface row to fill, so it must be set
			// before StructureToPtr copies the struct out.
			ie.dwIndex=Index;
			iSize=Marshal.SizeOf(typeof(MIB_IFROW));
			Mem=Marshal.AllocHGlobal(iSize);
			Marshal.StructureToPtr(ie,Mem,true);
			// Call GetIf Entry.
			GetIfEntry(Mem);
			// The row must be copied back before FreeHGlobal, because after that call the buffer
			// no longer belongs to this code.
			ie=(MIB_IFROW) Marshal.PtrToStructure(Mem,typeof(MIB_IFROW));
			
			// Free the allocated memory
			Marshal.FreeHGlobal(Mem);
            
			//Populate the interfaceInfo. If it was null, we don't care
			if (InterfaceInfo!=null)
			{
				// Name keeps the trailing NUL characters that c2s leaves in.
				InterfaceInfo.Name=c2s(ie.wszName);
				InterfaceInfo.Index=ie.dwIndex;
				InterfaceInfo.Type=(IPADAPTERTYPES) ie.dwType;
				InterfaceInfo.Mtu=(int)ie.dwMtu;
				InterfaceInfo.Speed=(int)ie.dwSpeed;
				// Formats only the dwPhysAddrLen valid bytes as uppercase hex pairs joined by
				// hyphens, so six bytes give "00-1A-2B-3C-4D-5E"; the length must not exceed the
				// 8-byte array.
				InterfaceInfo.PhysAddr=BitConverter.ToString(ie.bPhysAddr, 0, ie.dwPhysAddrLen);
				InterfaceInfo.AdminStatus=(int)ie.dwAdminStatus;
				InterfaceInfo.OperStatus=(OPERATIONALSTATUS) ie.dwOperStatus;
				InterfaceInfo.LastChange=(int)ie.dwLastChange;
				InterfaceInfo.InOctets=(int)ie.dwInOctets;
				InterfaceInfo.InUcastPkts=(int)ie.dwInUcastPkts;
				InterfaceInfo.InNUcastPkts=(int)ie.dwInNUcastPkts;
				InterfaceInfo.InDiscards=(int)ie.dwInDiscards;
				InterfaceInfo.InErrors=(int)ie.dwInErrors;
				InterfaceInfo.InUnknownProtos=(int)ie.dwInUnknownProtos;
				InterfaceInfo.OutOctets=(int)ie.dwOutOctets;
				InterfaceInfo.OutUcastPkts=(int)ie.dwOutUcastPkts;
				InterfaceInfo.OutNUcastPkts=(int)ie.dwOutNUcastPkts;
				InterfaceInfo.OutDiscards=(int)ie.dwOutDiscards;
				InterfaceInfo.OutErrors=(int)ie.dwOutErrors;
				InterfaceInfo.OutQLen=(int)ie.dwOutQLen;
				InterfaceInfo.DescrLen=(int)ie.dwDescrLen;
				// ab2s cuts at the first NUL, so only the description text remains.
				InterfaceInfo.Descr=ab2s(ie.bDescr);
			}
		}
	

		/// <summary>
		/// Lowercase hex without padding: 10 gives "a" and 255 gives "ff".
		/// </summary>
		private string Hex(byte b)
		{
			return(b.ToString("x")); 
		}


		/// <summary>
		/// Gathers fresh data through GetNetworkInformation and ranks it with ConnectedOnly set to
		/// true.
		/// </summary>
		public IPADAPTERINFO[] SelectOptimalAdapters()
		{
			NETWORKINFORMATION ni=GetNetworkInformation();
			return SelectOptimalAdapters(ni, true);
		}

		/// <summary>
		/// Returns a new array, empty when no adapter qualifies; ni and its IPAdapterInfo list must
		/// be non-null.
		/// </summary>
		public IPADAPTERINFO[] SelectOptimalAdapters(NETWORKINFORMATION ni, bool ConnectedOnly)
		{
			IPADAPTERINFO[] oa=new IPADAPTERINFO[0];
			ArrayList ConnectedAdapters=new ArrayList();
			foreach (IPADAPTERINFO ai in ni.IPAdapterInfo)
			{
				// Only adapters reporting CONNECTED or OPERATIONAL pass this test, and both
				// branches below add the adapter, so for either ConnectedOnly value the list holds
				// exactly those adapters.
				if (ai.InterfaceInfo.OperStatus == OPERATIONALSTATUS.CONNECTED ||
					ai.InterfaceInfo.OperStatus == OPERATIONALSTATUS.OPERATIONAL)
				{
					if (ConnectedOnly && ai.InterfaceInfo.OperStatus == OPERATIONALSTATUS.CONNECTED ||
						ai.InterfaceInfo.OperStatus == OPERATIONALSTATUS.CONNECTED)
					{
						ConnectedAdapters.Add(ai);
					}
					else
					{
						ConnectedAdapters.Add(ai);
					}
				}
			}

			ArrayList FastestAdapter=new ArrayList();
			// Starts at 0, so an adapter can only become the fastest by reporting a nonzero
			// speed. Speeds are compared as unsigned values.
			int FastestSpeed=0;
			foreach (IPADAPTERINFO ai in ConnectedAdapters)
			{
				// A Speed of 3000000000 is stored as -1294967296 in the int field but still ranks
				// above 1000000000 here.
				if ((uint)ai.InterfaceInfo.Speed>(uint)FastestSpeed)
				{
					FastestSpeed=ai.InterfaceInfo.Speed;
				}
			}
			foreach (IPADAPTERINFO ai in ConnectedAdapters)
			{
				// Equality keeps every adapter tied at the top: speeds 100000000, 1000000000 and
				// 1000000000 return the last two. If every speed is 0, FastestSpeed stays 0 and
				// all kept adapters are returned.
				if (ai.InterfaceInfo.Speed == FastestSpeed)
				{
					FastestAdapter.Add(ai);
				}
			}
			// Copies the matches into a typed array in list order; with no matches, oa stays the
			// empty array made at the start.
			if(FastestAdapter.Count>0)
			{
				oa=new IPADAPTERINFO[FastestAdapter.Count];
				for (int i=0;i<FastestAdapter.Count;i++)
				{
					oa[i]= (IPADAPTERINFO) FastestAdapter[i];
				}
			}
			return oa;
		}
    }
	#endregion
}
