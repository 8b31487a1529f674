/*
 * Holds native UTF-16 string pointers for proxy lookup and declares the Win32, COM and WinHTTP
 * entry points that work with them. AutoProxy keeps one pointer per string: a URL, an auto-proxy
 * location, and the auto-config URL, proxy list and bypass list that match the user's IE proxy
 * settings. Module exposes only raw calls, so callers own each pointer and handle returned.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security;

namespace ZalvoRia
{
    public partial class AutoProxy
    {
        /// <summary>
        /// Each field is a null-terminated UTF-16 string, which is why the type is ushort rather
        /// than char; strings that WinHTTP allocates are released with GlobalFree.
        /// </summary>
        private unsafe ushort* szUrl;
        private unsafe ushort* szAutoProxyLocation;
        private unsafe ushort* lpszAutoConfigUrl;
        private unsafe ushort* lpszProxy;
        private unsafe ushort* lpszProxyBypass;
        
        public void __dtor()
        {
            GC.SuppressFinalize(this);
            // SuppressFinalize comes first so the garbage collector does not finalize the object
            // again after this explicit call. Finalize is protected, so it is reached through
            // reflection.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
        }
    }
}

internal class Module
{
    /// <summary>
    /// PreserveSig hands back raw int results instead of throwing, so callers must test each one.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe int CoInitialize(void* reserved);
    
    /// <summary>
    /// Must be read right after the failing call, before another call can overwrite the value.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurityAttribute]
    public static extern uint GetLastError();
    
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe int WinHttpGetIEProxyConfigForCurrentUser(WINHTTP_CURRENT_USER_IE_PROXY_CONFIG* proxyConfig);
    
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe void OutputDebugStringW(ushort* outputString);
    
    /// <summary>
    /// Balances each successful CoInitialize on the same thread.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurityAttribute]
    public static extern void CoUninitialize();
    
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe void* GlobalFree(void* memory);
    
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe int WinHttpCloseHandle(void* handle);
    
    /// <summary>
    /// Copies with no bounds check. For example, a 10-character source needs a destination of 11
    /// ushorts (22 bytes).
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe ushort* lstrcpyW(ushort* destination, ushort* source);
    
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe int lstrlenW(ushort* text);
    
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe void* @new(uint size);
    
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe int WinHttpGetProxyForUrl(void* session, ushort* url, WINHTTP_AUTOPROXY_OPTIONS* autoProxyOptions, WINHTTP_PROXY_INFO* proxyInfo);
    
    /// <summary>
    /// Returns a session handle, or null on failure. The handle must be released with
    /// WinHttpCloseHandle.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurityAttribute]
    public static extern unsafe void* WinHttpOpen(ushort* userAgent, uint accessType, ushort* proxyName, ushort* proxyBypass, uint flags);
}
