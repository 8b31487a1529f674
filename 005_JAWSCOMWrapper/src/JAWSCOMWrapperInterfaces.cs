namespace JAWSCOMWrapper
{
    /// <summary>
    /// The engine's event interface; the event provider looks up its connection point by this id.
    /// No events of it are known.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("955EE9D7-9B6B-4596-A388-94A602911A9D"), System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch), System.Runtime.InteropServices.TypeLibType((short)0x1000)]
    public interface _IJawsWrapperEvents
    {
    }

    [System.Runtime.InteropServices.ComEventInterface(typeof(JAWSCOMWrapper._IJawsWrapperEvents), typeof(JAWSCOMWrapper._IJawsWrapperEvents_EventProvider)), System.Runtime.InteropServices.TypeLibType((short)0x10)]
    public interface _IJawsWrapperEvents_Event
    {
    }

    /// <summary>
    /// The coclass interface: the engine's default interface and its events.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("704EC052-224C-4754-8457-6B8D1C9672F9"), System.Runtime.InteropServices.CoClass(typeof(JAWSCOMWrapper.CJawsWrapperClass))]
    public interface CJawsWrapper : JAWSCOMWrapper.IJawsWrapper, JAWSCOMWrapper._IJawsWrapperEvents_Event
    {
    }
}
