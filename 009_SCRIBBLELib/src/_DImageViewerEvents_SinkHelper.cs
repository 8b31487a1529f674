/*
 * Serves as the COM sink for the viewer's events and relays each one to a managed delegate. Each
 * event method checks its own delegate field and, if it is set, calls it with the arguments
 * unchanged. An event with no delegate assigned is dropped.
 */
using System.Runtime.InteropServices;

namespace SCRIBBLELib
{
	[ClassInterface(ClassInterfaceType.None)]
	public sealed	class _DImageViewerEvents_SinkHelper : _DImageViewerEvents
	{
		/// <summary>
		/// These are public fields that subscribing code assigns directly; null means no
		/// subscriber.
		/// </summary>
		public _DImageViewerEvents_MouseUpEventHandler m_MouseUpDelegate = null;
		public _DImageViewerEvents_MouseDownEventHandler m_MouseDownDelegate = null;
		public _DImageViewerEvents_MouseMoveEventHandler m_MouseMoveDelegate = null;
		public _DImageViewerEvents_DblClickEventHandler m_DblClickDelegate = null;
		public _DImageViewerEvents_ClickEventHandler m_ClickDelegate = null;

		/// <summary>
		/// This field starts at 0 and is public so the code that connects this sink can store its
		/// cookie.
		/// </summary>
		public int m_dwCookie = 0;

		internal _DImageViewerEvents_SinkHelper()
		{
		}

		/// <summary>
		/// a, b, c and d arrive in the order Button, Shift, x, y.
		/// </summary>
		public void MouseUp(short a, short b, int c, int d)
		{
			if(m_MouseUpDelegate != null)
				m_MouseUpDelegate(a, b, c, d);
		}
		public void MouseDown(short a, short b, int c, int d)
		{
			if(m_MouseDownDelegate != null)
				m_MouseDownDelegate(a, b, c, d);
		}
		public void MouseMove(short a, short b, int c, int d)
		{
			if(m_MouseMoveDelegate != null)
				m_MouseMoveDelegate(a, b, c, d);
		}
		public void DblClick()
		{
			if(m_DblClickDelegate != null)
				m_DblClickDelegate();
		}
		public void Click()
		{
			if(m_ClickDelegate != null)
				m_ClickDelegate();
		}
	}
}
