/*
 * Declares the managed view of a COM image viewer control, so .NET code can drive it through
 * late-bound IDispatch calls and receive its mouse and click events. ImageViewer joins the method
 * interface and the event interface. Its CoClass attribute and shared GUID let C# code write new
 * ImageViewer() to create an ImageViewerClass. ImageViewerClass has no managed bodies: the runtime
 * forwards each extern member to the COM object by the DispId it shares with _DImageViewer. Events
 * come back through _DImageViewerEvents, and the delegate types declared here match its methods.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SCRIBBLELib
{
	/// <summary>
	/// Because this interface carries the coclass GUID and a CoClass attribute, new ImageViewer()
	/// creates an ImageViewerClass and hands it back typed as this interface.
	/// </summary>
	[ComImport, CoClass(typeof(ImageViewerClass)), Guid("C9460283-3EED-11D0-A647-00A0C91EF7B9")]
	public interface ImageViewer : _DImageViewer, _DImageViewerEvents_Event
	{
	}
	/// <summary>
	/// This interface is dispatch-only, so every call goes through IDispatch Invoke keyed by
	/// DispId. Member order here does not matter, but each DispId must match the number in the
	/// control's type library, or the call reaches the wrong method or fails.
	/// </summary>
	[ComImport, Guid("C9460281-3EED-11D0-A647-00A0C91EF7B9"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface _DImageViewer
	{
		/// <summary>
		/// DispIds run from 15 to 31 without gaps. ImageViewerClass repeats the same numbers, so a
		/// change here must be mirrored there.
		/// </summary>
		[DispId(15)]
		void Rotate90();
		/// <summary>
		/// BStr marshalling turns each .NET string into a COM BSTR for the duration of the call.
		/// </summary>
		[DispId(16)]
		short Save([In, MarshalAs(UnmanagedType.BStr)] string strFileName, [In, MarshalAs(UnmanagedType.BStr)] string strFileType);
		/// <summary>
		/// Scroll positions travel as 16-bit shorts, so they are limited to -32768..32767 in both
		/// directions.
		/// </summary>
		[DispId(17)]
		short GetHorzScrollBarPos();
		[DispId(18)]
		short GetVertScrollBarPos();
		[DispId(19)]
		void SetScrollBarPos([In] short x, [In] short y);
		[DispId(20)]
		short PrintImage([In] bool bShow);
		/// <summary>
		/// ComAliasName only records that this uint is an OLE_COLOR for tools; the value crosses as
		/// a plain 32-bit unsigned integer.
		/// </summary>
		[DispId(21)]
		void SetBackgroundColor([In, ComAliasName("stdole.OLE_COLOR")] uint bgColor);
		[DispId(22)]
		void Redraw();
		[DispId(23)]
		short LoadMultiPage([In, MarshalAs(UnmanagedType.BStr)] string strFileName, [In] short iPage);
		[DispId(24)]
		short GetTotalPage();
		[DispId(25)]
		short SaveBySize([In, MarshalAs(UnmanagedType.BStr)] string strFileName, [In, MarshalAs(UnmanagedType.BStr)] string strFileType, [In] short iUserWidth, [In] short iUserHeight);
		[DispId(26)]
		short PrintImageBySize([In] bool bShow, [In] short iUserWidth, [In] short iUserHeight);
		[DispId(27)]
		void Rotate180();
		[DispId(28)]
		void SetPrintText([In] short iXPos, [In] short iYPos, [In, MarshalAs(UnmanagedType.BStr)] string strFontName, [In] short iFontSize, [In] bool bFontBold, [In] bool bFontItalic, [In] bool bFontUnderline, [In, ComAliasName("stdole.OLE_COLOR")] uint clrFontColor, [In, MarshalAs(UnmanagedType.BStr)] string strText);
		/// <summary>
		/// The picture comes back as a COM interface marshalled to stdole.StdPicture, so the caller
		/// holds a COM object rather than a managed image.
		/// </summary>
		[DispId(29)]
		[return: MarshalAs(UnmanagedType.Interface)]
		stdole.StdPicture Copy2PictureBox();
		[DispId(30)]
		int Copy2HBITMAP();
		[DispId(31)]
		bool Copy2Clipboard();
	}
	/// <summary>
	/// This is the source interface that the control calls into; the sink implements it and .NET
	/// code does not call it.
	/// </summary>
	[ComImport, Guid("C9460282-3EED-11D0-A647-00A0C91EF7B9"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DImageViewerEvents
	{
		/// <summary>
		/// These negative DispIds are the standard OLE stock-event numbers: -600 click, -601 double
		/// click, -605 down, -606 move and -607 up.
		/// </summary>
		[DispId(-600)]
		void Click();
		[DispId(-601)]
		void DblClick();
		/// <summary>
		/// Button and Shift are 16-bit values, and x and y are pixel coordinates, as their
		/// OLE_XPOS_PIXELS and OLE_YPOS_PIXELS aliases state.
		/// </summary>
		[DispId(-606)]
		void MouseMove([In] short Button, [In] short Shift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
		[DispId(-605)]
		void MouseDown([In] short Button, [In] short Shift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
		[DispId(-607)]
		void MouseUp([In] short Button, [In] short Shift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
	}
	/// <summary>
	/// ComVisible(false) keeps these delegates out of what COM sees. Their parameter lists mirror
	/// the matching _DImageViewerEvents methods, so arguments can be forwarded unchanged.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DImageViewerEvents_ClickEventHandler();
	[ComVisible(false)]
	public delegate void _DImageViewerEvents_DblClickEventHandler();
	[ComVisible(false)]
	public delegate void _DImageViewerEvents_MouseDownEventHandler([In] short Button, [In] short Shift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
	[ComVisible(false)]
	public delegate void _DImageViewerEvents_MouseMoveEventHandler([In] short Button, [In] short Shift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
	[ComVisible(false)]
	public delegate void _DImageViewerEvents_MouseUpEventHandler([In] short Button, [In] short Shift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
	/// <summary>
	/// The trailing \0\0 ends the null-separated list of source interfaces, so _DImageViewerEvents
	/// is the only one. ClassInterfaceType.None stops the runtime from generating a class
	/// interface.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("SCRIBBLELib._DImageViewerEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), Guid("C9460283-3EED-11D0-A647-00A0C91EF7B9")]
	public class ImageViewerClass : _DImageViewer, ImageViewer, _DImageViewerEvents_Event
	{
		/// <summary>
		/// InternalCall with MethodCodeType.Runtime on an extern method means no managed body
		/// exists; the runtime dispatches each call to the wrapped COM object.
		/// </summary>
		[DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Rotate90();
		/// <summary>
		/// 0x10 is 16, the same DispId as _DImageViewer.Save. Hex and decimal forms are mixed in
		/// this class, but they denote 15 to 31 in order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x10)]
		public virtual extern short Save([MarshalAs(UnmanagedType.BStr), In] string strFileName, [In, MarshalAs(UnmanagedType.BStr)] string strFileType);
		[DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern short GetHorzScrollBarPos();
		[DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern short GetVertScrollBarPos();
		[DispId(0x13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetScrollBarPos([In] short x, [In] short y);
		[DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern short PrintImage([In] bool bShow);
		[DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void SetBackgroundColor([In, ComAliasName("stdole.OLE_COLOR")] uint bgColor);
		[DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Redraw();
		[DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern short LoadMultiPage([In, MarshalAs(UnmanagedType.BStr)] string strFileName, [In] short iPage);
		[DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern short GetTotalPage();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x19)]
		public virtual extern short SaveBySize([In, MarshalAs(UnmanagedType.BStr)] string strFileName, [In, MarshalAs(UnmanagedType.BStr)] string strFileType, [In] short iUserWidth, [In] short iUserHeight);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x1a)]
		public virtual extern short PrintImageBySize([In] bool bShow, [In] short iUserWidth, [In] short iUserHeight);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x1b)]
		public virtual extern void Rotate180();
		/// <summary>
		/// 0x1c is 28, which matches SetPrintText. The nine arguments must keep this order because
		/// dispatch passes them by position.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x1c)]
		public virtual extern void SetPrintText([In] short iXPos, [In] short iYPos, [In, MarshalAs(UnmanagedType.BStr)] string strFontName, [In] short iFontSize, [In] bool bFontBold, [In] bool bFontItalic, [In] bool bFontUnderline, [In, ComAliasName("stdole.OLE_COLOR")] uint clrFontColor, [In, MarshalAs(UnmanagedType.BStr)] string strText);
		[DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern stdole.StdPicture Copy2PictureBox();
		[DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Copy2HBITMAP();
		[DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Copy2Clipboard();
	}
}
