/*
 * A WinForms user control that shows one page of a document as an image in an ActiveX image
 * viewer, with page navigation buttons, a zoom combo box and drag-to-scroll with the left mouse
 * button. Assigning Document subscribes to the document's change events and asks for page 1. Every
 * page change goes through PageToView, which clamps the number to a cover-aware range, asks the
 * Preview object for an image file, loads it through PreviewImageFilename and raises ImageChanged.
 * Zoom maps a ZoomFactor to a viewer view mode, tries to keep the same image point centred, and
 * decides whether dragging is allowed. Nothing is shown until both a Document is set and IsActive
 * is true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Resources;
using AxSCRIBBLELib;

namespace Talvolia.Belmevel.GUI.Controls
{
	public class PreviewControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox gbPreview;
		private System.Windows.Forms.Panel panelPreviewButtonsHolder;
		private System.Windows.Forms.ComboBox cbPercentZoom;
		private System.Windows.Forms.Label lbTotalPageNumbers;
		private System.Windows.Forms.TextBox tbPageNumber;
		private System.Windows.Forms.Button btnPrevPage;
		private System.Windows.Forms.Button btnGoPage;
		private System.Windows.Forms.Button btnNextPage;
		private System.Windows.Forms.Button btnLastPage;
		private System.Windows.Forms.Button btnFirstPage;
		private System.Windows.Forms.ToolTip ttPreview;
		private System.Windows.Forms.Label lbZoom;
		private AxSCRIBBLELib.AxImageViewer imgViewer;

		private const int PICTUREBOX_WIDTH = 608;
		private const int PICTUREBOX_HEIGHT = 380;

		#region Member Variables

		/// <summary>
		/// Document being previewed; while it is null, PageToView ignores every request.
		/// </summary>
		private IDocument _document = null;
		/// <summary>
		/// First content entry of the document; its IsDoubleSided flag sets whether the previous
		/// and next buttons step by 1 or by 2 pages.
		/// </summary>
		private IContent _firstContent = null;
		private Preview preview;

		/// <summary>
		/// Current page after clamping: 0 is the front cover and PageCount + 1 the back cover, when
		/// the document has them.
		/// </summary>
		private int _pageToView = 0;

		private string _pageImageFilename = null;

		/// <summary>
		/// Gate for PageToView, so a hidden or inactive control does not render pages.
		/// </summary>
		private bool _isActive = false;

		/// <summary>
		/// Set by Zoom only when the zoomed image is larger than the viewer; the drag fields below
		/// record the pointer and scroll positions at the moment the button was pressed.
		/// </summary>
		private bool can_drag = false;
		private bool dragging = false;
		private int dragStartX = 0;
		private int dragStartY = 0;
		private short dragStartVScroll = 0;
		private short dragStartHScroll = 0;

		#endregion		
	
		private System.ComponentModel.Container components = null;

		#region Constructor/Destructor

		public PreviewControl()
		{
			InitializeComponent();

			this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);

			imgViewer.SetBackgroundColor((uint)Color.Silver.ToArgb());

			this.preview = new Preview();

			// Enum.GetValues returns the values sorted by value, so the list runs from
			// pFitInWindow (0) up to p500.
			foreach (ZoomFactor factor in Enum.GetValues(typeof(ZoomFactor)))
			{
				cbPercentZoom.Items.Add(new ZoomFactorItem(factor));
			}
			// The handler is attached before SelectedItem is set, so selecting item 0 already
			// calls Zoom(pFitInWindow). Both that call and the next one only store the factor,
			// because no image is loaded yet.
			cbPercentZoom.SelectedIndexChanged += new EventHandler(cbPercentZoom_SelectedIndexChanged);
			cbPercentZoom.SelectedItem = cbPercentZoom.Items[0];
			Zoom(ZoomFactor.pFitInWindow);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The Preview object belongs to this control, so it is disposed here together with
				// the designer components.
				if (this.preview != null)
				{
					this.preview.Dispose();
				}
			
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer Members

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PreviewControl));
			this.gbPreview = new System.Windows.Forms.GroupBox();
			this.imgViewer = new AxSCRIBBLELib.AxImageViewer();
			this.panelPreviewButtonsHolder = new System.Windows.Forms.Panel();
			this.cbPercentZoom = new System.Windows.Forms.ComboBox();
			this.lbTotalPageNumbers = new System.Windows.Forms.Label();
			this.lbZoom = new System.Windows.Forms.Label();
			this.tbPageNumber = new System.Windows.Forms.TextBox();
			this.btnPrevPage = new System.Windows.Forms.Button();
			this.btnGoPage = new System.Windows.Forms.Button();
			this.btnNextPage = new System.Windows.Forms.Button();
			this.btnLastPage = new System.Windows.Forms.Button();
			this.btnFirstPage = new System.Windows.Forms.Button();
			this.ttPreview = new System.Windows.Forms.ToolTip(this.components);
			this.gbPreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgViewer)).BeginInit();
			this.panelPreviewButtonsHolder.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbPreview
			// 
			this.gbPreview.Controls.Add(this.imgViewer);
			this.gbPreview.Controls.Add(this.panelPreviewButtonsHolder);
			this.gbPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.gbPreview.Location = new System.Drawing.Point(0, 0);
			this.gbPreview.Name = "gbPreview";
			this.gbPreview.Size = new System.Drawing.Size(584, 568);
			this.gbPreview.TabIndex = 1;
			this.gbPreview.TabStop = false;
			// 
			// imgViewer
			// 
			this.imgViewer.ContainingControl = this;
			this.imgViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imgViewer.Enabled = true;
			this.imgViewer.Location = new System.Drawing.Point(3, 16);
			this.imgViewer.Name = "imgViewer";
			this.imgViewer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("imgViewer.OcxState")));
			this.imgViewer.Size = new System.Drawing.Size(578, 509);
			this.imgViewer.TabIndex = 1;
			this.imgViewer.MouseMoveEvent += new AxSCRIBBLELib._DImageViewerEvents_MouseMoveEventHandler(this.imgViewer_MouseMoveEvent);
			this.imgViewer.MouseDownEvent += new AxSCRIBBLELib._DImageViewerEvents_MouseDownEventHandler(this.imgViewer_MouseDownEvent);
			this.imgViewer.MouseUpEvent += new AxSCRIBBLELib._DImageViewerEvents_MouseUpEventHandler(this.imgViewer_MouseUpEvent);
			// 
			// panelPreviewButtonsHolder
			// 
			this.panelPreviewButtonsHolder.Controls.Add(this.cbPercentZoom);
			this.panelPreviewButtonsHolder.Controls.Add(this.lbTotalPageNumbers);
			this.panelPreviewButtonsHolder.Controls.Add(this.lbZoom);
			this.panelPreviewButtonsHolder.Controls.Add(this.tbPageNumber);
			this.panelPreviewButtonsHolder.Controls.Add(this.btnPrevPage);
			this.panelPreviewButtonsHolder.Controls.Add(this.btnGoPage);
			this.panelPreviewButtonsHolder.Controls.Add(this.btnNextPage);
			this.panelPreviewButtonsHolder.Controls.Add(this.btnLastPage);
			this.panelPreviewButtonsHolder.Controls.Add(this.btnFirstPage);
			this.panelPreviewButtonsHolder.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelPreviewButtonsHolder.Location = new System.Drawing.Point(3, 525);
			this.panelPreviewButtonsHolder.Name = "panelPreviewButtonsHolder";
			this.panelPreviewButtonsHolder.Size = new System.Drawing.Size(578, 40);
			this.panelPreviewButtonsHolder.TabIndex = 0;
			// 
			// cbPercentZoom
			// 
			this.cbPercentZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPercentZoom.Location = new System.Drawing.Point(515, 10);
			this.cbPercentZoom.Name = "cbPercentZoom";
			this.cbPercentZoom.Size = new System.Drawing.Size(105, 21);
			this.cbPercentZoom.TabIndex = 7;
			this.ttPreview.SetToolTip(this.cbPercentZoom, Talvolia.Belmevel.BO.Resources.ToolTips.GetText("PREVIEW_ZOOM"));
			// 
			// lbTotalPageNumbers
			// 
			this.lbTotalPageNumbers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbTotalPageNumbers.Location = new System.Drawing.Point(296, 14);
			this.lbTotalPageNumbers.Name = "lbTotalPageNumbers";
			this.lbTotalPageNumbers.Size = new System.Drawing.Size(50, 16);
			this.lbTotalPageNumbers.TabIndex = 6;
			// 
			// tbPageNumber
			// 
			this.tbPageNumber.Location = new System.Drawing.Point(240, 9);
			this.tbPageNumber.MaxLength = 4;
			this.tbPageNumber.Name = "tbPageNumber";
			this.tbPageNumber.Size = new System.Drawing.Size(48, 20);
			this.tbPageNumber.TabIndex = 5;
			this.tbPageNumber.Text = "0";
			this.ttPreview.SetToolTip(this.tbPageNumber, Talvolia.Belmevel.BO.Resources.ToolTips.GetText("PREVIEW_GO"));
			// 
			// btnPrevPage
			// 
			this.btnPrevPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrevPage.Location = new System.Drawing.Point(64, 9);
			this.btnPrevPage.Name = "btnPrevPage";
			this.btnPrevPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrevPage.Size = new System.Drawing.Size(40, 23);
			this.btnPrevPage.TabIndex = 2;
			this.btnPrevPage.Text = "<";
			this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
			// 
			// btnGoPage
			// 
			this.btnGoPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnGoPage.Location = new System.Drawing.Point(360, 9);
			this.btnGoPage.Name = "btnGoPage";
			this.btnGoPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnGoPage.Size = new System.Drawing.Size(40, 23);
			this.btnGoPage.TabIndex = 6;
			this.btnGoPage.Text = "Go";
			this.btnGoPage.Click += new System.EventHandler(this.btnGoPage_Click);
			// 
			// lbZoom
			// 
			this.lbZoom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbZoom.Location = new System.Drawing.Point(482, 14);
			this.lbZoom.Name = "lbZoom";
			this.lbZoom.Text = "Zoom:";
			this.lbZoom.Size = new System.Drawing.Size(56, 16);
			// 
			// btnNextPage
			// 
			this.btnNextPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNextPage.Location = new System.Drawing.Point(120, 9);
			this.btnNextPage.Name = "btnNextPage";
			this.btnNextPage.Size = new System.Drawing.Size(40, 23);
			this.btnNextPage.TabIndex = 3;
			this.btnNextPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNextPage.Text = ">";
			this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
			// 
			// btnLastPage
			// 
			this.btnLastPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLastPage.Location = new System.Drawing.Point(168, 9);
			this.btnLastPage.Name = "btnLastPage";
			this.btnLastPage.Size = new System.Drawing.Size(40, 23);
			this.btnLastPage.TabIndex = 4;
			this.btnLastPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLastPage.Text = ">|";
			this.btnLastPage.Click += new System.EventHandler(this.btnLastPage_Click);
			// 
			// btnFirstPage
			// 
			this.btnFirstPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFirstPage.Location = new System.Drawing.Point(16, 9);
			this.btnFirstPage.Name = "btnFirstPage";
			this.btnFirstPage.Size = new System.Drawing.Size(40, 23);
			this.btnFirstPage.TabIndex = 1;
			this.btnFirstPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFirstPage.Text = "|<";
			this.btnFirstPage.Click += new System.EventHandler(this.btnFirstPage_Click);
			// 
			// PreviewControl
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(251)), ((System.Byte)(252)));
			this.Controls.Add(this.gbPreview);
			this.Name = "PreviewControl";
			this.Size = new System.Drawing.Size(584, 568);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.PreviewControl_Paint);
			this.Load += new System.EventHandler(PreviewControl_Load);
			this.gbPreview.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.imgViewer)).EndInit();
			this.panelPreviewButtonsHolder.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Events

		/// <summary>
		/// Repaints the ActiveX viewer each time the control itself is painted.
		/// </summary>
		private void PreviewControl_Paint(object sender, PaintEventArgs e)
		{
			imgViewer.Refresh();
		}

		public void PreviewControl_Load(object sender, System.EventArgs e)
		{
			tbPageNumber.Focus();
		}

		/// <summary>
		/// Starts a drag only when dragging is allowed and the lowest bit of e.button (left button)
		/// is set. It saves the pointer position and both scroll positions as the drag origin.
		/// </summary>
		private void imgViewer_MouseDownEvent(object sender, AxSCRIBBLELib._DImageViewerEvents_MouseDownEvent e)
		{
			if (!can_drag)
			{
				dragging = false;
				return;
			}

			if ((e.button & 1) != 0)
			{
				dragging = true;
				dragStartX = e.x;
				dragStartY = e.y;
				dragStartHScroll = imgViewer.GetHorzScrollBarPos();
				dragStartVScroll = imgViewer.GetVertScrollBarPos();
			}
		}

		/// <summary>
		/// Scroll positions move against the pointer, so the image follows the mouse. Example:
		/// start vertical scroll 100, pressed at y=50, now at y=80, giving 100 - 30 = 70. Releasing
		/// the left button between events ends the drag. Convert.ToInt16 throws if a result leaves
		/// the short range.
		/// </summary>
		private void imgViewer_MouseMoveEvent(object sender, AxSCRIBBLELib._DImageViewerEvents_MouseMoveEvent e)
		{
			if (!can_drag)
			{
				dragging = false;
				return;
			}

			if ((e.button & 1) == 0)
			{
				dragging = false;
			}

			if (dragging)
			{
				short newVScroll = Convert.ToInt16(dragStartVScroll - (Convert.ToInt16(e.y) - dragStartY));
				short newHScroll = Convert.ToInt16(dragStartHScroll - (Convert.ToInt16(e.x) - dragStartX));
				imgViewer.SetScrollBarPos(newHScroll, newVScroll);
				imgViewer.Refresh();
			}
		}

		/// <summary>
		/// Clears the drag flag once the left-button bit is no longer reported.
		/// </summary>
		private void imgViewer_MouseUpEvent(object sender, AxSCRIBBLELib._DImageViewerEvents_MouseUpEvent e)
		{
			if (!can_drag)
			{
				dragging = false;
				return;
			}

			if ((e.button & 1) == 0)
			{
				dragging = false;
			}
		}

		/// <summary>
		/// Backing delegate for ImageChanged; OnChangeEvent reads it directly when raising the
		/// event.
		/// </summary>
		private System.EventHandler c;			/// Explicit event declaration
        /// <summary>
        /// Add and remove are marked Synchronized, so changes to the subscriber list are serialized
        /// per instance.
        /// </summary>
        public event System.EventHandler ImageChanged 
		{	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add { c = (System.EventHandler)System.Delegate.Combine(c, value); }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { c = (System.EventHandler)System.Delegate.Remove(c, value); }
		}

		/// <summary>
		/// Takes the delegate as a parameter and checks for null, because the field stays null
		/// while nobody subscribes.
		/// </summary>
		private void OnChangeEvent(System.EventHandler ev)	/// Explicit event signalling method
		{
			if(ev != null)
			{
				ev(this, new System.EventArgs());
			}
		}

		#endregion Events

		#region Properties
		
		public Talvolia.Belmevel.BO.Interfaces.IDocument Document
		{
			get
			{	
				return _document; 
			}
			// Any change to the covers, cover colours, binding type or a content thumbnail routes
			// to Document_Changed, which drops cached preview images. Content[0] is used for page
			// stepping, so the document needs at least one content entry. The closing PageToView =
			// 1 has no visible effect until IsActive is true.
			set
			{	
				_document = value;
				
				if (_document != null)
				{
					_document.DocumentBinding.FrontCoverChanged += new EventHandler(Document_Changed);
					_document.DocumentBinding.BackCoverChanged += new EventHandler(Document_Changed);
					_document.DocumentBinding.FrontCoverColorChanged += new EventHandler(Document_Changed);
					_document.DocumentBinding.BackCoverColorChanged += new EventHandler(Document_Changed);
					((Talvolia.Belmevel.BO.Classes.DocumentBinding)_document.DocumentBinding).BindingTypeChanged += new EventHandler(Document_Changed);

					foreach (Content content in _document.Content)
					{
						content.PreviewThumbNailImageChanged += new EventHandler(Document_Changed);
					}

					_firstContent = _document.Content[0] as Talvolia.Belmevel.BO.Interfaces.IContent;

					this.PageToView = 1;
				}	
			}
		}

		public bool IsActive
		{
			get
			{
				return _isActive;
			}
			// Setting the flag re-applies the current page, so switching the control to active
			// renders the page right away.
			set
			{
				_isActive = value;
				PageToView = _pageToView;
			}
		}

		private int PageToView
		{
			get
			{
				return _pageToView; 
			}
			// Clamps the request to [front ? 0 : 1, back ? PageCount + 1 : PageCount]. Example:
			// PageCount 10 with both covers gives a range of 0..11, so 15 becomes 11 and -3
			// becomes 0. The method needs a non-null Parent for the cursor changes.
			set
			{
				if (_document == null)
				{
					return;
				}
				
				if (!_isActive)
				{
					return;
				}

				// Parent must be non-null here or this line throws.
				this.Parent.Cursor = Cursors.WaitCursor;

				_pageToView = Math.Min(value, preview.HasBackCover(_document) ? _document.PageCount + 1 : _document.PageCount);
				_pageToView = Math.Max(_pageToView, preview.HasFrontCover(_document) ? 0 : 1);

				tbPageNumber.Text = this.PageNumberText;
				lbTotalPageNumbers.Text = " of " + _document.PageCount;

				// Lets pending messages run so the new page text and the wait cursor appear before
				// the image is produced.
				Application.DoEvents();		

				_pageImageFilename = preview.GetPreviewPage(_document, _pageToView);
				this.PreviewImageFilename = _pageImageFilename;

				// ImageChanged fires after the viewer has the new file, so handlers can read
				// PageImageFilename.
				this.OnChangeEvent(c);
				
				this.Parent.Cursor = Cursors.Arrow;
			}
		}
		
		/// <summary>
		/// Cover pages (0 and PageCount + 1) show an empty page box, because only real page numbers
		/// are displayed.
		/// </summary>
		private string PageNumberText
		{
			get
			{
				if ((_pageToView <= 0) || (_pageToView > _document.PageCount))
					return "";
				else
					return _pageToView.ToString();
			}
		}

		/// <summary>
		/// Path returned by Preview for the page last shown; null before the first render.
		/// </summary>
		public string PageImageFilename
		{
			get
			{
				return _pageImageFilename;
			}
		}
		#endregion


		#region Buttons

		private void btnFirstPage_Click(object sender, System.EventArgs e)
		{
			this.PageToView = preview.HasFrontCover(_document) ? 0 : 1;	
		}

		/// <summary>
		/// Steps back 2 pages for double-sided content and 1 otherwise; PageToView clamps any
		/// result below the first page.
		/// </summary>
		private void btnPrevPage_Click(object sender, System.EventArgs e)
		{
			this.PageToView = this.PageToView - (_firstContent.IsDoubleSided ? 2 : 1);
		}

		private void btnNextPage_Click(object sender, System.EventArgs e)
		{
			// From the front cover, next always goes to page 1 whatever the step. Otherwise, for
			// double-sided content, page 1 goes to 3.
			if (this.PageToView == 0)
			{
				this.PageToView = 1;
			}
			else
			{
				this.PageToView = this.PageToView + (_firstContent.IsDoubleSided ? 2 : 1);
			}

			
		}

		private void btnLastPage_Click(object sender, System.EventArgs e)
		{
			if (_document != null)
			{
				this.PageToView = preview.HasBackCover(_document) ? _document.PageCount + 1 : _document.PageCount;
			}
		}

		/// <summary>
		/// Text that does not parse, including the empty text shown on cover pages, is ignored and
		/// the page stays the same. The box accepts at most 4 characters.
		/// </summary>
		private void btnGoPage_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.PageToView = int.Parse(this.tbPageNumber.Text.ToString());
			}
			catch{}
		}

		private void cbPercentZoom_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.Zoom((cbPercentZoom.SelectedItem as ZoomFactorItem).Factor );
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// Drops cached preview images and resets the document's preview count. The page on screen
		/// is not re-rendered here.
		/// </summary>
		private void Document_Changed(object sender, System.EventArgs e)
		{
			preview.ResetImages();
			if (_document != null)
				_document.Statistics.ResetPreviewCount();
			// do Document_Changed for both .FrontCoverChanged AND .BackCoverChanged and .FrontCoverColorChanged AND .BackCoverColorChanged
		}

		private void Previewer_BackColorChanged(object sender, System.EventArgs e)
		{
		}

		#endregion

		//these are for moving to resize
		//mouse movement currently does not work! 
		private void picImage_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			isMoving=true; 
		}

		private void picImage_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			isMoving=false;
		}

		private void picImage_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (isMoving)
			{
				MoveImage(e.X, e.Y);
			}
		}

		private void MoveImage(int x, int y)
		{
		}
	
		#region vb6 control wrapper stuff

		/// <summary>
		/// Write-only. Null leaves the viewer's current image in place. Otherwise the file is
		/// loaded and the current zoom factor is applied again, because Zoom returns early while no
		/// image is set.
		/// </summary>
		public string PreviewImageFilename
        {
			set
			{
				previewImageFilename = value;
				if (previewImageFilename != null)
				{
					imgViewer.FileName = previewImageFilename;
					//do not do anything with imgViewer.ViewSize, it gets set in Zoom()

					Zoom(currentZoomFactor);
				}
			}
        }

		/// <summary>
		/// Both flags are recomputed on every Zoom call and are false only at the ends of the scale
		/// (p500 and p10).
		/// </summary>
		public bool CanZoomIn
		{
			get
			{
				return _canZoomIn;
			}
		}

		public bool CanZoomOut
		{
			get
			{
				return _canZoomOut;
			}
		}

		private bool _canZoomIn = true;
		private bool _canZoomOut = true;

		/// <summary>
		/// Converts the viewer's current view mode to a scale factor. Fit page (10) returns 0,
		/// which makes Zoom's overflow test false and keeps the 0.5 centre fractions. Any other
		/// mode, including custom mode 8, returns ViewSize.
		/// </summary>
		private double getImageScale()
		{ 
			switch (imgViewer.View)
			{
				case  1: //0x01,    // quarter size	
					return 0.25;
				case  2: //0x02,    // third size	
					return 0.33;
				case  3: //0x03,    // half size	
					return 0.5;
				case  4: //0x04,    // three-quarters size	
					return 0.75;
				case  5: //0x05,    // full size	
					return 1;
				case  6: //0x06,    // 150 percent	
					return 1.50;
				case  7: //0x07,    // double size	
					return 2;
				case  10: //0x0A      // fit page	
					return 0;
				default:
					return imgViewer.ViewSize;
			}
		}

		/// <summary>
		/// Fixed view modes cover 25 to 200 percent. p10 and p500 keep the custom mode 8 with
		/// ViewSize set to the factor, and fit-in-window uses mode 10. An unknown factor throws
		/// before anything is stored. The factor is saved before the no-image check, so a later
		/// image still gets it.
		/// </summary>
		public void Zoom(ZoomFactor factor)
		{
			double targetFactor = 1;

			short zoomMode = 8;

			currentZoomFactor = factor;

			_canZoomIn = true;
			_canZoomOut = true;

			switch (factor)
			{
				case ZoomFactor.p10: _canZoomOut = false; targetFactor = 0.1; break;
				case ZoomFactor.p25: targetFactor = 0.25; zoomMode = 1 /*0x01*/; break;
				case ZoomFactor.p50: zoomMode = 3 /*0x03*/; targetFactor = 0.5; break;
				case ZoomFactor.p75: zoomMode = 4 /*0x04*/; targetFactor = 0.75; break;
				case ZoomFactor.p100: zoomMode = 5 /*0x05*/; targetFactor = 1; break;
				case ZoomFactor.p150: zoomMode = 6 /*0x06*/; targetFactor = 1.5; break;
				case ZoomFactor.p200: zoomMode = 7 /*0x07*/; targetFactor = 2; break;
				case ZoomFactor.p500: targetFactor = 5; _canZoomIn = false; break;
				case ZoomFactor.pFitInWindow: 
					zoomMode = 10/*0x0A*/; break;
				default: throw new ApplicationException("Please select a valid zoom factor.");
			}

			if (previewImageFilename == null)
				return;

			double fractionOfXCoord = 0.5;
			double fractionOfYCoord = 0.5;

			// Finds which fraction of the image sits at the viewer centre. Example: viewer 600
			// wide, file 1200 wide, scale 1, horizontal scroll 300 gives (300 + 300) / 1 / 1200 =
			// 0.5.
			double scale = getImageScale();
			if ((scale * imgViewer.FileWidth > imgViewer.Width) ||
				(scale * imgViewer.FileHeight > imgViewer.Height))
			{
				//determine, as a fraction, what part of the image the horiz and vertical scrollbar are currently pointing at? 
				//as the upper left corner of the image. not the center of the image being viewed, in the case of close in images.
				fractionOfXCoord = Convert.ToDouble(imgViewer.GetHorzScrollBarPos() + imgViewer.Width / 2) / scale / Convert.ToDouble(imgViewer.FileWidth);
				fractionOfYCoord = Convert.ToDouble(imgViewer.GetVertScrollBarPos() + imgViewer.Height / 2) / scale / Convert.ToDouble(imgViewer.FileHeight);
			}

			imgViewer.FileLeft = 0;
			imgViewer.FileTop = 0;
			imgViewer.View = zoomMode;
			if (zoomMode == 8 /*0x08*/)
				imgViewer.ViewSize = targetFactor; //this is purely a discretionary thing, but with image viewer it has to go here after .ViewMode gets set. about multiplying by ViewSize.


			// When the zoomed image overflows, the scroll bars are set so the same fraction is
			// centred: at factor 2 that gives 2 × 0.5 × 1200 − 300 = 900. Otherwise the image is
			// offset to sit centred: viewer 600, file 400, factor 0.5 gives 300 − 100 = 200.
			if (zoomMode != 10)
			{
				//do regular zoom on actual images if the result appears to have overflowed.		
				//off the left corner of the picturebox. if so just leave it resized in the top left corner as is.
				if ((targetFactor * imgViewer.FileWidth > imgViewer.Width) ||
					(targetFactor * imgViewer.FileHeight > imgViewer.Height))
				{
					//reset image navigation position by resetting the image back to position 0, back into the picturebox. 
					imgViewer.FileLeft = 0;
					imgViewer.FileTop = 0;

					imgViewer.Redraw();

					short targetLeft = Convert.ToInt16((targetFactor * fractionOfXCoord * Convert.ToDouble(imgViewer.FileWidth)) - Convert.ToDouble(imgViewer.Width / 2));
					short targetTop = Convert.ToInt16((targetFactor * fractionOfYCoord * Convert.ToDouble(imgViewer.FileHeight)) - Convert.ToDouble(imgViewer.Height / 2));

					imgViewer.SetScrollBarPos(targetLeft, targetTop);

					can_drag = true;
				}
				else //keep it false and just leave it in the uppermost left corner, positioned next to the scrollbars.
				{
					Int16 targetLeft = Convert.ToInt16((Convert.ToDouble(imgViewer.Width / 2) - (targetFactor * fractionOfXCoord * Convert.ToDouble(imgViewer.FileWidth))));
					Int16 targetTop = Convert.ToInt16((Convert.ToDouble(imgViewer.Height / 2) - (targetFactor * fractionOfYCoord * Convert.ToDouble(imgViewer.FileHeight))));
					imgViewer.FileLeft = targetLeft;
					imgViewer.FileTop = targetTop;
					imgViewer.Redraw();

					can_drag = false;
				}
			}
			else //factor == ZoomFactor.pfit ALWAYS STICKS IN THE CORNER FOR NOW.
			{
				can_drag = false;
			}

			imgViewer.Refresh();
		}

		/// <summary>
		/// Moves to the next larger factor in enum order and stays put at p500. From fit-in-window
		/// (index 0) it goes to p10.
		/// </summary>
		public void ZoomIn()
		{
			ZoomFactor[] factors = (ZoomFactor[])Enum.GetValues(typeof(ZoomFactor));
			int index = Array.IndexOf(factors, this.currentZoomFactor);
			if (index < factors.Length - 1)
			{
				this.currentZoomFactor = factors[index + 1];
			}
			this.Zoom(this.currentZoomFactor);
		}

		/// <summary>
		/// Moves to the next smaller factor and stays put at fit-in-window; from p10 it goes back
		/// to fit-in-window.
		/// </summary>
		public void ZoomOut()
		{
			ZoomFactor[] factors = (ZoomFactor[])Enum.GetValues(typeof(ZoomFactor));
			int index = Array.IndexOf(factors, this.currentZoomFactor);
			if (index > 0)
			{
				this.currentZoomFactor = factors[index - 1];
			}
			this.Zoom(this.currentZoomFactor);
		}

		private void Fit()
		{
		}

		private double CalculateAspectRatioAndSetDimensions()
		{
			if (imgViewer.FileWidth > imgViewer.FileHeight)
			{
				return Convert.ToDouble(imgViewer.FileWidth) / Convert.ToDouble(imgViewer.FileHeight);
			}
			else 
			{
				return Convert.ToDouble(imgViewer.FileHeight) / Convert.ToDouble(imgViewer.FileWidth);
			}
		}


		private void EnableScrollBars()
		{
		}

		#region private fields from prev java/vb6 Belmevel

		/// <summary>
		/// Last requested zoom factor, kept even while no image is loaded so PreviewImageFilename
		/// can re-apply it.
		/// </summary>
		private ZoomFactor currentZoomFactor = ZoomFactor.pFitInWindow;
		/// <summary>
		/// File currently loaded in the viewer; Zoom uses null as the sign that there is nothing to
		/// position yet.
		/// </summary>
		private string previewImageFilename = null;

		#endregion

		bool isMoving = false;


		#endregion

		/// <summary>
		/// Values are percentages, with 0 for fit-in-window. Their order sets the combo box order
		/// and the steps taken by ZoomIn and ZoomOut.
		/// </summary>
		public enum ZoomFactor : int
		{
			pFitInWindow = 0,
			p10 = 10,
			p25 = 25,
			p50 = 50,
			p75 = 75,
			p100 = 100,
			p150 = 150,
			p200 = 200,
			p500 = 500,
		}
	}

	/// <summary>
	/// Combo box entry that wraps a ZoomFactor and supplies its display text.
	/// </summary>
	internal class ZoomFactorItem
	{
		private PreviewControl.ZoomFactor _factor;

		public ZoomFactorItem(PreviewControl.ZoomFactor factor)
		{
			_factor = factor;
		}

		/// <summary>
		/// Returns "Document Width" for value 0. Otherwise it strips the "p" from the enum name and
		/// adds a percent sign, so p150 becomes "150%".
		/// </summary>
		public override string ToString()
		{
			if ((int)_factor == 0)
			{
				return "Document Width";
			}
			else
			{
				string temp = _factor.ToString().Replace("p", "");
				temp += '%';
				return temp;
			}
		}

		public PreviewControl.ZoomFactor Factor
		{
			get
			{
				return _factor;
			}
		}
	}
}
