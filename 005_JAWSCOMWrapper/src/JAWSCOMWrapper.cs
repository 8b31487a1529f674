/*
 * Declares managed COM interop types for an unmanaged wrapper object. An imported class and a
 * matching interface expose methods that have no managed body, so each call is routed to the COM
 * object and identified by its DispId. An event provider keeps the object's connection point
 * container, and Init looks up one connection point by interface id. A sink helper type implements
 * the event interface.
 */
namespace JAWSCOMWrapper
{
    /// <summary>
    /// With ClassInterfaceType.None, no class interface is generated, so COM sees this helper only
    /// through the interfaces it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IJawsWrapperEvents_SinkHelper : JAWSCOMWrapper._IJawsWrapperEvents
    {
        public int m_dwCookie;

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a helper; each one
        /// starts with m_dwCookie at 0.
        /// </summary>
        internal _IJawsWrapperEvents_SinkHelper() => this.m_dwCookie = 0;
    }

    internal sealed class _IJawsWrapperEvents_EventProvider : JAWSCOMWrapper._IJawsWrapperEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor; the cast throws InvalidCastException if the supplied object
        /// does not implement this interface.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Asks the container for the connection point matching the 16-byte interface id, stores
        /// it, and creates an empty helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.UCOMIConnectionPoint point;
            System.Guid guid;
            // The Guid(byte[]) constructor requires exactly 16 bytes and throws ArgumentException
            // for any other length.
            byte[] guidBytes = new byte[] { 0xd7, 0xe9, 0x5e, 0x95, 0x6b, 0x9b, 150, 0x45, 0xa3, 0x88, 0x94, 0xa6, 2, 0x91, 0x1a, 0x9d };
            guid = new System.Guid(guidBytes);
            // The guid is passed by ref because the UCOMIConnectionPointContainer signature
            // declares it that way.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out point);
            this.m_ConnectionPoint = (System.Runtime.InteropServices.UCOMIConnectionPoint)point;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The constructor only stores the container; looking up the connection point happens in
        /// Init.
        /// </summary>
        public _IJawsWrapperEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)container;
        }

        /// <summary>
        /// Dispose only calls GC.SuppressFinalize.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize((object)this);
        }
    }

    /// <summary>
    /// ComImport lets the runtime create the COM object from this Guid; ComSourceInterfaces names
    /// the event interface in a double-null-terminated list, and TypeLibType 2 marks the class as
    /// creatable.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ComSourceInterfaces("JAWSCOMWrapper._IJawsWrapperEvents\0\0"), System.Runtime.InteropServices.Guid("99CBD38B-710D-4D32-9C6D-3D0F4FAE5CC7"), System.Runtime.InteropServices.TypeLibType((short)2)]
    public class CJawsWrapperClass : JAWSCOMWrapper.IJawsWrapper, JAWSCOMWrapper.CJawsWrapper, JAWSCOMWrapper._IJawsWrapperEvents_Event
    {
        /// <summary>
        /// InternalCall extern members have no managed body; each call is forwarded to the COM
        /// object by the DispId shown, which must match the same method on IJawsWrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
    public extern virtual bool OpenFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string file_path);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
    public extern virtual int GetPageWidth([System.Runtime.InteropServices.In] int page_number);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
    public extern virtual int GetPageHeight([System.Runtime.InteropServices.In] int page_number);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
    public extern virtual void RipPage([System.Runtime.InteropServices.In] int page_number, [System.Runtime.InteropServices.In] int dpi, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string file_path);
        /// <summary>
        /// Unlike RipPage, this call takes no output path and instead returns an int from the COM
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(15)]
    public extern virtual int RipPageHBMP([System.Runtime.InteropServices.In] int page_number, [System.Runtime.InteropServices.In] int dpi);
    }

    /// <summary>
    /// TypeLibType 0x1040 combines the dual and dispatchable flags, so methods can be reached
    /// through the vtable or by DispId.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("704EC052-224C-4754-8457-6B8D1C9672F9"), System.Runtime.InteropServices.TypeLibType((short)0x1040)]
    public interface IJawsWrapper
    {
        /// <summary>
        /// The DispIds here must stay identical to those on CJawsWrapperClass, or late-bound calls
        /// would reach a different method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        bool OpenFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string file_path);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        int GetPageWidth([System.Runtime.InteropServices.In] int page_number);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        int GetPageHeight([System.Runtime.InteropServices.In] int page_number);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        void RipPage([System.Runtime.InteropServices.In] int page_number, [System.Runtime.InteropServices.In] int dpi, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string file_path);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(15)]
        int RipPageHBMP([System.Runtime.InteropServices.In] int page_number, [System.Runtime.InteropServices.In] int dpi);
    }
}
