namespace AgentWrapper
{
    using System.Runtime.InteropServices;

    // The rest of the agent's interop that the files above name. The coclass interfaces carry the
    // GUID of their default interface, as tlbimp gives them. The GUIDs of IAgent3 and IMessage are not
    // known, so they are plain interfaces; their members are redeclared in IAgentEx and IUpdate.

    public interface IAgent3
    {
    }

    public interface IMessage
    {
    }

    [Guid("580E3E99-645C-4500-88A8-0B02042C02F6")]
    [CoClass(typeof(AgentClass))]
    [ComImport]
    public interface Agent : IAgentEx, _IUpdateEvents_Event
    {
    }

    [Guid("32194DC2-DE36-437D-9B94-F38A2DCC1120")]
    [CoClass(typeof(UpdateClass))]
    [ComImport]
    public interface Update : IUpdate, _IUpdateEvents_Event
    {
    }

    [Guid("B41D9DC0-86F7-4EFF-80A6-277DB7E4D3CF")]
    [CoClass(typeof(UpdatesClass))]
    [ComImport]
    public interface Updates : IUpdates
    {
    }

    [Guid("7914B3CD-E8F0-4CE2-8E25-BF4B09ABE396")]
    [CoClass(typeof(MessagesClass))]
    [ComImport]
    public interface Messages : IMessages
    {
    }

    // The source interface; its IID is the one _IUpdateEvents_EventProvider.Init asks the
    // connection point container for. The DispIds of its methods are not known.
    [Guid("6BD2676D-70C5-45F0-A11D-B08A54D3FAD7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _IUpdateEvents
    {
        void OnUpdateComplete(int a);
        void OnUpdateBegin();
        void OnDownloadComplete(int a);
        void OnProgressChanged(int a, int b, [MarshalAs(UnmanagedType.BStr)] string c, [MarshalAs(UnmanagedType.BStr)] string d);
        void OnDownloadBegin();
    }

    // Declared without its events: _IUpdateEvents_EventProvider implements them as add_/remove_
    // methods, which C# does not accept as event accessors.
    public interface _IUpdateEvents_Event
    {
    }

    public delegate void _IUpdateEvents_OnUpdateCompleteEventHandler(int a);
    public delegate void _IUpdateEvents_OnUpdateBeginEventHandler();
    public delegate void _IUpdateEvents_OnDownloadCompleteEventHandler(int a);
    public delegate void _IUpdateEvents_OnProgressChangedEventHandler(int a, int b, string c, string d);
    public delegate void _IUpdateEvents_OnDownloadBeginEventHandler();
}
