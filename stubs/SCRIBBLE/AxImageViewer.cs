// Stand-in for AxSCRIBBLELib.AxImageViewer, the ActiveX wrapper of the SCRIBBLE image viewer
// (a registered COM control, which can't be had here), with the viewer properties that 009's interop
// lacks. Only the members PreviewControl calls. It shows the image of FileName at the zoom of View
// (1 = 1/4, 2 = 1/3, 3 = 1/2, 4 = 3/4, 5 = 1:1, 6 = 150 %, 7 = 200 %, 8 = ViewSize, 10 = fit page),
// offset by FileLeft/FileTop, scrolled by its scroll bars or SetScrollBarPos, and raises the mouse
// events with the control's button and shift bits.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxSCRIBBLELib
{
	/// <summary>
	/// Reads the whole FileName file into memory and keeps its own Bitmap copy, so no file handle
	/// or stream stays tied to the picture. A missing file or a null name leaves no image,
	/// FileWidth and FileHeight at 0, and nothing painted. OnPaint draws the bitmap scaled by
	/// ZoomScale: View 10 takes the smaller of the two client-to-image ratios, and any unlisted
	/// View draws 1:1. Setting FileName resets both scroll positions. Setting View or ViewSize, or
	/// resizing, recomputes the bars' ranges and clamps their positions, while FileLeft and FileTop
	/// take effect only at the next repaint.
	/// </summary>
	public delegate void _DImageViewerEvents_MouseDownEventHandler(object sender, _DImageViewerEvents_MouseDownEvent e);
	public delegate void _DImageViewerEvents_MouseMoveEventHandler(object sender, _DImageViewerEvents_MouseMoveEvent e);
	public delegate void _DImageViewerEvents_MouseUpEventHandler(object sender, _DImageViewerEvents_MouseUpEvent e);

	public class _DImageViewerEvents_MouseDownEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;

		public _DImageViewerEvents_MouseDownEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	public class _DImageViewerEvents_MouseMoveEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;

		public _DImageViewerEvents_MouseMoveEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	public class _DImageViewerEvents_MouseUpEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;

		public _DImageViewerEvents_MouseUpEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}

	public class AxImageViewer : UserControl, ISupportInitialize
	{
		private Bitmap _image;
		private string _fileName;
		private short _view = 5;
		private double _viewSize = 1;
		private short _fileLeft;
		private short _fileTop;
		private ContainerControl _containingControl;
		private AxHost.State _ocxState;
		private HScrollBar _hScroll = new HScrollBar();
		private VScrollBar _vScroll = new VScrollBar();

		public event _DImageViewerEvents_MouseDownEventHandler MouseDownEvent;
		public event _DImageViewerEvents_MouseMoveEventHandler MouseMoveEvent;
		public event _DImageViewerEvents_MouseUpEventHandler MouseUpEvent;

		public AxImageViewer()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
			_hScroll.Dock = DockStyle.Bottom;
			_vScroll.Dock = DockStyle.Right;
			_hScroll.Scroll += new ScrollEventHandler(ScrollBar_Scroll);
			_vScroll.Scroll += new ScrollEventHandler(ScrollBar_Scroll);
			Controls.Add(_hScroll);
			Controls.Add(_vScroll);
			UpdateScrollBars();
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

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

		public string FileName
		{
			get { return _fileName; }
			set
			{
				_fileName = value;
				if (_image != null) _image.Dispose();
				_image = null;
				if (value != null && File.Exists(value))
				{
					using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(value))))
					{
						_image = new Bitmap(image);
					}
				}
				_hScroll.Value = 0;
				_vScroll.Value = 0;
				Redraw();
			}
		}

		public short View
		{
			get { return _view; }
			set { _view = value; Redraw(); }
		}

		public double ViewSize
		{
			get { return _viewSize; }
			set { _viewSize = value; Redraw(); }
		}

		public int FileWidth
		{
			get { return (_image != null) ? _image.Width : 0; }
		}

		public int FileHeight
		{
			get { return (_image != null) ? _image.Height : 0; }
		}

		public short FileLeft
		{
			get { return _fileLeft; }
			set { _fileLeft = value; }
		}

		public short FileTop
		{
			get { return _fileTop; }
			set { _fileTop = value; }
		}

		public void SetBackgroundColor(uint bgColor)
		{
			BackColor = ColorTranslator.FromWin32((int)(bgColor & 0xFFFFFF));
		}

		public short GetHorzScrollBarPos()
		{
			return (short)_hScroll.Value;
		}

		public short GetVertScrollBarPos()
		{
			return (short)_vScroll.Value;
		}

		public void SetScrollBarPos(short x, short y)
		{
			_hScroll.Value = Math.Max(_hScroll.Minimum, Math.Min(x, ScrollLimit(_hScroll)));
			_vScroll.Value = Math.Max(_vScroll.Minimum, Math.Min(y, ScrollLimit(_vScroll)));
			Invalidate();
		}

		public void Redraw()
		{
			UpdateScrollBars();
			Invalidate();
		}

		private double ZoomScale
		{
			get
			{
				switch (_view)
				{
					case 1: return 0.25;
					case 2: return 1.0 / 3;
					case 3: return 0.5;
					case 4: return 0.75;
					case 6: return 1.5;
					case 7: return 2;
					case 8: return _viewSize;
					case 10:
						if (FileWidth == 0 || FileHeight == 0) return 1;
						return Math.Min((double)ClientSize.Width / FileWidth, (double)ClientSize.Height / FileHeight);
					default: return 1;
				}
			}
		}

		private static int ScrollLimit(ScrollBar bar)
		{
			return Math.Max(0, bar.Maximum - bar.LargeChange + 1);
		}

		/// <summary>
		/// A scroll bar shows only while the zoomed image is larger than the viewer that way.
		/// </summary>
		private void UpdateScrollBars()
		{
			int width = (int)(FileWidth * ZoomScale);
			int height = (int)(FileHeight * ZoomScale);
			_hScroll.Visible = width > ClientSize.Width;
			_vScroll.Visible = height > ClientSize.Height;
			_hScroll.LargeChange = Math.Max(1, ClientSize.Width);
			_vScroll.LargeChange = Math.Max(1, ClientSize.Height);
			_hScroll.Maximum = Math.Max(0, width);
			_vScroll.Maximum = Math.Max(0, height);
			if (!_hScroll.Visible) _hScroll.Value = 0;
			if (!_vScroll.Visible) _vScroll.Value = 0;
			_hScroll.Value = Math.Min(_hScroll.Value, ScrollLimit(_hScroll));
			_vScroll.Value = Math.Min(_vScroll.Value, ScrollLimit(_vScroll));
		}

		private void ScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateScrollBars();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (_image == null) return;
			double scale = ZoomScale;
			e.Graphics.DrawImage(_image, _fileLeft - _hScroll.Value, _fileTop - _vScroll.Value,
				(float)(_image.Width * scale), (float)(_image.Height * scale));
		}

		private static short Buttons(MouseButtons buttons)
		{
			return (short)(((buttons & MouseButtons.Left) != 0 ? 1 : 0) | ((buttons & MouseButtons.Right) != 0 ? 2 : 0)
				| ((buttons & MouseButtons.Middle) != 0 ? 4 : 0));
		}

		private static short Shift()
		{
			Keys keys = Control.ModifierKeys;
			return (short)(((keys & Keys.Shift) != 0 ? 1 : 0) | ((keys & Keys.Control) != 0 ? 2 : 0) | ((keys & Keys.Alt) != 0 ? 4 : 0));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (MouseDownEvent != null) MouseDownEvent(this, new _DImageViewerEvents_MouseDownEvent(Buttons(e.Button), Shift(), e.X, e.Y));
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (MouseMoveEvent != null) MouseMoveEvent(this, new _DImageViewerEvents_MouseMoveEvent(Buttons(e.Button), Shift(), e.X, e.Y));
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (MouseUpEvent != null) MouseUpEvent(this, new _DImageViewerEvents_MouseUpEvent(Buttons(e.Button), Shift(), e.X, e.Y));
		}
	}
}
