// Stand-in for the Internet Explorer WebBrowser ActiveX control (SHDocVw, wrapped by aximp as
// AxSHDocVw.AxWebBrowser), which needs COM and cannot be had here. It holds only the members
// 010's dlgDrivingDirections uses, so the dialog can be built and run. It shows nothing and
// never loads a document, so its two events are not raised.
using System;
using System.Windows.Forms;

namespace SHDocVw
{
	public enum OLECMDID
	{
		OLECMDID_PRINT = 6
	}

	public enum OLECMDEXECOPT
	{
		OLECMDEXECOPT_DODEFAULT = 0,
		OLECMDEXECOPT_PROMPTUSER = 1,
		OLECMDEXECOPT_DONTPROMPTUSER = 2
	}
}

namespace AxSHDocVw
{
	public class DWebBrowserEvents2_DocumentCompleteEvent
	{
		public object pDisp;
		public object uRL;
	}

	public class DWebBrowserEvents2_PrintTemplateTeardownEvent
	{
		public object pDisp;
	}

	public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);
	public delegate void DWebBrowserEvents2_PrintTemplateTeardownEventHandler(object sender, DWebBrowserEvents2_PrintTemplateTeardownEvent e);

	public class AxWebBrowser : Control
	{
		public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;
		public event DWebBrowserEvents2_PrintTemplateTeardownEventHandler PrintTemplateTeardown;

		private ContainerControl _containingControl;
		private AxHost.State _ocxState;

		public ContainerControl ContainingControl
		{
			get { return _containingControl; }
			set { _containingControl = value; }
		}

		public AxHost.State OcxState
		{
			get { return _ocxState; }
			set { _ocxState = value; }
		}

		/// <summary>
		/// With no document loaded there is nothing to run a command on.
		/// </summary>
		public void ExecWB(SHDocVw.OLECMDID cmdID, SHDocVw.OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut)
		{
		}
	}
}
