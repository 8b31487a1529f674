namespace AgentWrapper
{

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#if !UPDATE_AGENT_STANDIN
/// <summary>
/// Runtime-callable wrapper over the agent's coclass: the runtime creates the COM object from this
/// GUID, and every extern member forwards to it through the listed interfaces, so the methods here
/// carry no managed bodies.
/// </summary>
[Guid("FFF2D28F-E4EE-44D9-8104-8E71556757F6")]
[ComSourceInterfaces(typeof(_IUpdateEvents))]
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[ComImport]
public class AgentClass : IAgentEx, Agent, _IUpdateEvents_Event
{
    /// <summary>
    /// Each InternalCall/Runtime extern is bound by the runtime to the COM object; adding a managed
    /// body or removing these attributes breaks the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(1)]
    public virtual extern bool HasMessages([In, MarshalAs(UnmanagedType.BStr)] string ProductCode);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(2)]
    public virtual extern void DisplayMessages([In, MarshalAs(UnmanagedType.BStr)] string ProductCode);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(3)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Messages GetMessages([In, MarshalAs(UnmanagedType.BStr)] string ProductCode);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(4)]
    public virtual extern void SetMessageFilter([In, MarshalAs(UnmanagedType.BStr)] string ProductCode, [In] int nTypesAllowed);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(5)]
    public virtual extern void SetScheduleInterval([In, MarshalAs(UnmanagedType.BStr)] string ProductCode, [In] int nDays);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(6)]
    public virtual extern int GetScheduleInterval([In, MarshalAs(UnmanagedType.BStr)] string ProductCode);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(7)]
    public virtual extern void DisplayScheduledMessages([In, MarshalAs(UnmanagedType.BStr)] string ProductCode);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(8)]
    public virtual extern bool HasIntervalElapsed([In, MarshalAs(UnmanagedType.BStr)] string ProductCode);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(9)]
    public virtual extern bool IsConnected();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(10)]
    public virtual extern bool CanConnect();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(11)]
    public virtual extern void Register([In, MarshalAs(UnmanagedType.BStr)] string ProductCode, [In, MarshalAs(UnmanagedType.BStr)] string ProductVersion);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(12)]
    public virtual extern void Unregister([In, MarshalAs(UnmanagedType.BStr)] string ProductCode);
    /// <summary>
    /// Optional parameters with DefaultParameterValue let COM and late-bound callers omit bSilent,
    /// nOptions and nExtraInfo; the defaults false, 0 and 0 are what the agent then receives.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(13)]
    public virtual extern bool AutoUpdate([In, MarshalAs(UnmanagedType.BStr)] string ProductCode, [In, Optional, DefaultParameterValue(false)] bool bSilent, [In, Optional, DefaultParameterValue(0)] int nOptions, [In, Optional, DefaultParameterValue(0)] int nExtraInfo);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(14)]
    public virtual extern void CancelAutoUpdate();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(21)]
    public virtual extern void SetUserData([In, MarshalAs(UnmanagedType.BStr)] string ProductCode, [In, MarshalAs(UnmanagedType.BStr)] string key, [In, MarshalAs(UnmanagedType.BStr)] string value);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(22)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetUserData([In, MarshalAs(UnmanagedType.BStr)] string ProductCode, [In, MarshalAs(UnmanagedType.BStr)] string key);
    /// <summary>
    /// RunType defaults to RunType.AppStart when the caller leaves it out.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(23)]
    public virtual extern void AppUpdate([In, MarshalAs(UnmanagedType.BStr)] string ProductCode, [In, Optional, DefaultParameterValue(RunType.AppStart)] RunType RunType);
    /// <summary>
    /// Unlike most members, these parameters carry no [In], so the marshaller uses its default
    /// direction for them.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(24)]
    public virtual extern bool CheckVersion([MarshalAs(UnmanagedType.BStr)] string ProductCode, [MarshalAs(UnmanagedType.BStr)] string Version, int reserved);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(25)]
    public virtual extern void AppView([In, MarshalAs(UnmanagedType.BStr)] string ProductCode, [MarshalAs(UnmanagedType.BStr)] string Version, [In, Optional, DefaultParameterValue(RunType.AppStart)] RunType RunType, [In, Optional, DefaultParameterValue(0)] int nExtraInfo);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(26)]
    public virtual extern void RegisterEx([In, MarshalAs(UnmanagedType.BStr)] string ProductCode, [In, MarshalAs(UnmanagedType.BStr)] string ProductVersion, [In, MarshalAs(UnmanagedType.BStr)] string Server);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(27)]
    public virtual extern void SetHost([In, MarshalAs(UnmanagedType.BStr)] string ProductCode, [In, MarshalAs(UnmanagedType.BStr)] string HostURL);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(28)]
    public virtual extern bool IsConnectedEx([MarshalAs(UnmanagedType.BStr)] string ProductCode);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(29)]
    public virtual extern void AppViewEx([MarshalAs(UnmanagedType.BStr)] string ProductCode, [MarshalAs(UnmanagedType.BStr)] string Version, RunType nType, [MarshalAs(UnmanagedType.BStr)] string host, int nExtraInfo);
    /// <summary>
    /// DispIds jump from 29 to 31 and from 14 to 21; the numbers must match the type library, so
    /// new members cannot simply take the next free number.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(31)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Updates EnumUpdates([In, MarshalAs(UnmanagedType.BStr)] string ProductCode);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(32)]
    public virtual extern void ResetLastCheckPerformed([In, MarshalAs(UnmanagedType.BStr)] string ProductCode);
    /// <summary>
    /// The getter and setter share DispId 33 because they are the two halves of one indexed COM
    /// property; giving them different ids would split it for late-bound callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(33)]
    public virtual extern int get_UpdateMode([In, MarshalAs(UnmanagedType.BStr)] string ProductCode);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(33)]
    public virtual extern void set_UpdateMode([In, MarshalAs(UnmanagedType.BStr)] string ProductCode, [In] int bEnable);
    /// <summary>
    /// Shares DispId 34 with set_LanguageID for the same reason: one property keyed by ProductCode.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(34)]
    public virtual extern LanguageCode get_LanguageID([MarshalAs(UnmanagedType.BStr)] string ProductCode);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(34)]
    public virtual extern void set_LanguageID([MarshalAs(UnmanagedType.BStr)] string ProductCode, [In] LanguageCode pVal);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(35)]
    public virtual extern void AppViewEx2([MarshalAs(UnmanagedType.BStr)] string ProductCode, [MarshalAs(UnmanagedType.BStr)] string Version, RunType nType, [MarshalAs(UnmanagedType.BStr)] string host, int language, int nExtraInfo);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(36)]
    public virtual extern void SetLauncherInterface([In, MarshalAs(UnmanagedType.Interface)] ILauncher pVal);
}
#endif

/// <summary>
/// Managed sink that receives _IUpdateEvents calls from the COM object and forwards each one to the
/// handler stored for it; handlers left null are skipped, so an unsubscribed event is dropped
/// silently.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
public sealed class _IUpdateEvents_SinkHelper : _IUpdateEvents
{
    public _IUpdateEvents_OnUpdateCompleteEventHandler m_OnUpdateCompleteDelegate;
    public _IUpdateEvents_OnUpdateBeginEventHandler m_OnUpdateBeginDelegate;
    public _IUpdateEvents_OnDownloadCompleteEventHandler m_OnDownloadCompleteDelegate;
    public _IUpdateEvents_OnProgressChangedEventHandler m_OnProgressChangedDelegate;
    public _IUpdateEvents_OnDownloadBeginEventHandler m_OnDownloadBeginDelegate;
    /// <summary>
    /// Connection-point cookie for this sink's advise; it stays 0 until a connection is made and is
    /// the value needed to unadvise later.
    /// </summary>
    public int m_dwCookie;

    public void OnUpdateComplete(int a)
    {
        // A null check is needed because each event can arrive with no handler attached; invoking
        // a null delegate would throw back into the COM caller.
        if (m_OnUpdateCompleteDelegate != null)
        {
            m_OnUpdateCompleteDelegate.Invoke(a);
        }
    }

    public void OnUpdateBegin()
    {
        if (m_OnUpdateBeginDelegate != null)
        {
            m_OnUpdateBeginDelegate.Invoke();
        }
    }

    public void OnDownloadComplete(int a)
    {
        if (m_OnDownloadCompleteDelegate != null)
        {
            m_OnDownloadCompleteDelegate.Invoke(a);
        }
    }

    /// <summary>
    /// The four arguments are passed through unchanged in their original order.
    /// </summary>
    public void OnProgressChanged(int a, int b, string c, string d)
    {
        if (m_OnProgressChangedDelegate != null)
        {
            m_OnProgressChangedDelegate.Invoke(a, b, c, d);
        }
    }

    public void OnDownloadBegin()
    {
        if (m_OnDownloadBeginDelegate != null)
        {
            m_OnDownloadBeginDelegate.Invoke();
        }
    }

    /// <summary>
    /// Internal, so only this assembly can create sinks; every handler starts null and the cookie
    /// starts at 0, meaning not connected.
    /// </summary>
    internal _IUpdateEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_OnUpdateCompleteDelegate = null;
        m_OnUpdateBeginDelegate = null;
        m_OnDownloadCompleteDelegate = null;
        m_OnProgressChangedDelegate = null;
        m_OnDownloadBeginDelegate = null;
    }
}

/// <summary>
/// Bounds of error code ranges, both ends inclusive: 11000–12999 is the internet range and
/// 13000–13999 the agent range. A code is in a range when FIRST &lt;= code &lt;= LAST, and the two
/// ranges are adjacent without overlapping.
/// </summary>
public enum Errors
{
    E_INTERNET_FIRST = 11000,
    E_INTERNET_LAST = 12999,
    E_AGENT_FIRST = 13000,
    E_AGENT_LAST = 13999,
}
}
