// Stands in for the third-party tray icon component the queue used (a Shell_NotifyIcon wrapper with balloons,
// not to be had): the members QueueComponent calls, on the framework's System.Windows.Forms.NotifyIcon.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI.Queue
{
	/// <summary>
	/// Tray icon with a menu, a double-click and balloons that can be clicked.
	/// </summary>
	public class NotifyIcon : Component
	{
		public delegate void DoubleClickEventHandler(object sender, EventArgs e);
		public delegate void BalloonClickEventHandler(object sender);

		/// <summary>
		/// Same order as ToolTipIcon.
		/// </summary>
		public enum EBalloonIcon
		{
			None,
			Info,
			Warning,
			Error
		}

		public event DoubleClickEventHandler DoubleClick;
		public event BalloonClickEventHandler BalloonClick;

		/// <summary>
		/// A timeout of 0 asks for the system's shortest one, ten seconds.
		/// </summary>
		const int DEFAULT_BALLOON_TIMEOUT = 10000;

		private System.Windows.Forms.NotifyIcon _icon = new System.Windows.Forms.NotifyIcon();

		public NotifyIcon(IContainer container)
		{
			container.Add(this);
			_icon.DoubleClick += new EventHandler(_icon_DoubleClick);
			_icon.BalloonTipClicked += new EventHandler(_icon_BalloonTipClicked);
		}

		public Icon Icon
		{
			get { return _icon.Icon; }
			set { _icon.Icon = value; }
		}

		public string Text
		{
			get { return _icon.Text; }
			set { _icon.Text = value; }
		}

		public bool Visible
		{
			get { return _icon.Visible; }
			set { _icon.Visible = value; }
		}

		public ContextMenu ContextMenu
		{
			get { return _icon.ContextMenu; }
			set { _icon.ContextMenu = value; }
		}

		public void ShowBalloon(EBalloonIcon icon, string text, string title, int timeout)
		{
			_icon.ShowBalloonTip(timeout > 0 ? timeout : DEFAULT_BALLOON_TIMEOUT, title, text, (ToolTipIcon)icon);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				_icon.Dispose();
			base.Dispose(disposing);
		}

		private void _icon_DoubleClick(object sender, EventArgs e)
		{
			if (DoubleClick != null)
				DoubleClick(this, e);
		}

		private void _icon_BalloonTipClicked(object sender, EventArgs e)
		{
			if (BalloonClick != null)
				BalloonClick(this);
		}
	}
}
