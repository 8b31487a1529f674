using System;
using System.Net;

namespace ZalvoRia
{
	/// <summary>
	/// The proxy lookup itself, through the framework's system proxy settings in place of WinHTTP.
	/// </summary>
	public partial class AutoProxy
	{
		private string url;

		public AutoProxy(string url)
		{
			this.url = url;
		}

		/// <summary>
		/// Returns the proxy for the url as "host:port", or null when the url goes direct.
		/// </summary>
		public string GetProxyForUrl()
		{
			Uri target = new Uri(url);
			IWebProxy system = WebRequest.GetSystemWebProxy();
			if (target.IsLoopback || system == null || system.IsBypassed(target))
				return null;

			Uri proxy = system.GetProxy(target);
			if (proxy == null || proxy == target)
				return null;
			return proxy.Authority;
		}
	}
}

/// <summary>
/// The WinHTTP structures the native entry points of Module take (winhttp.h).
/// </summary>
internal unsafe struct WINHTTP_CURRENT_USER_IE_PROXY_CONFIG
{
	public int fAutoDetect;
	public ushort* lpszAutoConfigUrl;
	public ushort* lpszProxy;
	public ushort* lpszProxyBypass;
}

internal unsafe struct WINHTTP_AUTOPROXY_OPTIONS
{
	public uint dwFlags;
	public uint dwAutoDetectFlags;
	public ushort* lpszAutoConfigUrl;
	public void* lpvReserved;
	public uint dwReserved;
	public int fAutoLogonIfChallenged;
}

internal unsafe struct WINHTTP_PROXY_INFO
{
	public uint dwAccessType;
	public ushort* lpszProxy;
	public ushort* lpszProxyBypass;
}
