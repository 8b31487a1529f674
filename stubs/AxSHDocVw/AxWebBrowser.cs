// Stand-in for the Internet Explorer WebBrowser ActiveX control (SHDocVw, wrapped by aximp as
// AxSHDocVw.AxWebBrowser), which needs COM and cannot be had here. It holds only the members
// 010's dlgDrivingDirections and 013's dlgThankYou use. Navigate reads a local HTML file and
// raises DocumentComplete; ExecWB's print prints the page's text through a PrintDocument (with
// the print dialog when asked to prompt) and then raises PrintTemplateTeardown.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text.RegularExpressions;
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
		private string _documentText;
		private string[] _printLines;
		private int _printLine;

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
		/// The text of the loaded page, tags removed; null before a page is loaded.
		/// </summary>
		public string DocumentText
		{
			get { return _documentText; }
		}

		/// <summary>
		/// Loads a local HTML file and raises DocumentComplete once it is loaded.
		/// </summary>
		public void Navigate(string URL, ref object flags, ref object targetFrameName, ref object postData, ref object headers)
		{
			string html = File.ReadAllText(URL.StartsWith("file:") ? new Uri(URL).LocalPath : URL);
			html = Regex.Replace(html, @"<(br|/p|/tr|/h\d|/title)[^>]*>", "\n", RegexOptions.IgnoreCase);
			html = Regex.Replace(html, @"</td>", " ", RegexOptions.IgnoreCase);
			_documentText = System.Web.HttpUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", string.Empty));

			DWebBrowserEvents2_DocumentCompleteEvent e = new DWebBrowserEvents2_DocumentCompleteEvent();
			e.uRL = URL;
			if (DocumentComplete == null)
				return;
			if (IsHandleCreated)
				BeginInvoke(DocumentComplete, new object[] { this, e });
			else
				DocumentComplete(this, e);
		}

		/// <summary>
		/// Prints the loaded page; with no page loaded there is nothing to run a command on.
		/// </summary>
		public void ExecWB(SHDocVw.OLECMDID cmdID, SHDocVw.OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut)
		{
			if (cmdID != SHDocVw.OLECMDID.OLECMDID_PRINT || _documentText == null)
				return;

			PrintDocument printDocument = new PrintDocument();
			printDocument.DocumentName = "Thank You Page";
			printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
			try
			{
				bool print = true;
				if (cmdexecopt == SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER)
				{
					PrintDialog dialog = new PrintDialog();
					dialog.Document = printDocument;
					print = (dialog.ShowDialog(_containingControl) == DialogResult.OK);
				}
				if (print)
				{
					_printLines = _documentText.Split('\n');
					_printLine = 0;
					printDocument.Print();
				}
			}
			finally
			{
				if (PrintTemplateTeardown != null)
					PrintTemplateTeardown(this, new DWebBrowserEvents2_PrintTemplateTeardownEvent());
			}
		}

		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			float y = e.MarginBounds.Top;
			float lineHeight = Font.GetHeight(e.Graphics);
			while (_printLine < _printLines.Length && y + lineHeight <= e.MarginBounds.Bottom)
			{
				string line = _printLines[_printLine++].Trim();
				if (line.Length == 0 && _printLine > 1 && _printLines[_printLine - 2].Trim().Length == 0)
					continue;
				e.Graphics.DrawString(line, Font, Brushes.Black, e.MarginBounds.Left, y);
				y += lineHeight;
			}
			e.HasMorePages = _printLine < _printLines.Length;
		}
	}
}
