/*
 * Shows the current order's shipment items in an Xceed grid. Each item gets one main row with
 * copies, a print-job cell, Preview/Edit/Remove link cells and a price, plus a collapsible detail
 * grid listing paper, color, sides, binding and cover settings. The constructor builds the columns
 * and the single detail template, and ReloadOrder then rebuilds every row from
 * OrderManager.Instance.Shipment; ReloadOrderAsync queues that rebuild onto the grid's thread.
 * SetViewType chooses which columns show, how wide the print-job column is and which price mode
 * GetPriceString uses at the next reload. Link clicks reach owners through public EventHandler
 * fields carrying the row index, and collapsed detail grids are remembered per shipment item
 * across reloads.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Grid;

using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Resources;
using Talvolia.Belmevel.GUI.UserInterface.Controls;

namespace Talvolia.Belmevel.GUI.Controls 
{
	/// <summary>
	/// User control that owns mainGrid and the collapse state; the owner calls SetViewType and
	/// ReloadOrder and listens on the three handler fields.
	/// </summary>
	public class ctlOrderGridView : System.Windows.Forms.UserControl 
	{
		/// <summary>
		/// Three-section custom format, positive;negative;zero: 1234.5 gives "$1,234.50", any
		/// negative value gives the literal "TBD", and zero gives "$0.00" through the third
		/// section.
		/// </summary>
		private const string PRICE_FORMAT = "$#,###,##0.00;TBD;$#,###,##0.00";
		/// <summary>
		/// View codes accepted by SetViewType(int); both enums at the end of the file reuse these
		/// same numbers.
		/// </summary>
		public const int ESTIMATED_PRICE_VIEW = 0;
		public const int FINAL_PRICE_VIEW = 1;
		public const int SYSTRAY_VIEW = 2;
		public const int THANK_YOU_VIEW = 3;
		/// <summary>
		/// Price modes stored in priceType; SetViewType picks one and GetPriceString switches on
		/// it.
		/// </summary>
		private const int ESTIMATED_PRICE = 0;
		private const int FINAL_PRICE = 1;
		/// <summary>
		/// Print Job column widths in pixels; the narrow one is used only by THANK_YOU_VIEW.
		/// </summary>
		private const int PRINT_JOB_WIDTH_WIDE = 220;
		private const int PRINT_JOB_WIDTH_NARROW = 90;

		private delegate void RemoveShipment();
		private delegate void EditShipment();
		private delegate void PreviewShipment();
		
		private GroupByRow groupByRow1;
		private ColumnManagerRow columnManagerRow1;
		private DataRow dataRowTemplate1;
		private GridControl mainGrid;
		private Column previewColumn;
		private Column editColumn;
		private Column removeColumn;
		/// <summary>
		/// Raised by the link cells with a RowSelectedEventArgs holding the row index; when a field
		/// is null the click does nothing.
		/// </summary>
		public EventHandler EditShipmentHandler;
		public EventHandler PreviewShipmentHandler;
		public EventHandler RemoveShipmentHandler;
		/// <summary>
		/// Starts in estimated mode, which matches the "Est. Price" title the price column is
		/// created with.
		/// </summary>
		private int priceType = ESTIMATED_PRICE;
		/// <summary>
		/// Read by ShowEditColumns and HideEditColumns, so SetViewType assigns it before calling
		/// either of them.
		/// </summary>
		private int printJobWidth = PRINT_JOB_WIDTH_WIDE;
		/// <summary>
		/// Shipment items whose detail grid is collapsed, matched with Contains. It lives outside
		/// the grid, so it survives DataRows.Clear in ReloadOrder, which restores each row's
		/// Collapsed flag from it.
		/// </summary>
		private ArrayList collapsedShipmentItems = new ArrayList();

		private delegate void ReloadOrderDelegate();

		/// <summary>
		/// Maps PaperColorID to the bitmap file shown on the Paper Type detail row; filled once by
		/// the constructor.
		/// </summary>
		private IDictionary m_paperColorImageMap = new Hashtable();

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Keys fall in the 1000, 2000, 3000 and 4000 blocks, and many IDs share one file (every
		/// 1000-block ID maps to White.bmp). Hashtable.Add throws ArgumentException on an existing
		/// key, so this must run only once per instance, as the constructor does.
		/// </summary>
		private void PopulatePaperColorImageMap()
		{
            m_paperColorImageMap.Add( 1001, "White.bmp");   // OPD_BASIC_WHITE
			m_paperColorImageMap.Add( 1002, "White.bmp");   // OPD_ULTRA_BRITE_WHITE
			m_paperColorImageMap.Add( 1003, "White.bmp");   // OPD_BRIGHT_WHITE
			m_paperColorImageMap.Add( 1004, "White.bmp");   // OPD_ENVIRO_WHITE
			m_paperColorImageMap.Add( 1005, "White.bmp");   // OPD_WHITE
			m_paperColorImageMap.Add( 1006, "White.bmp");   // OPD_CARDSTOCK_WHITE
			m_paperColorImageMap.Add( 1007, "White.bmp");   // OPD_ENVIRO_WHITE_FL
			m_paperColorImageMap.Add( 1008, "White.bmp");   // OPD_WHITE_FLC
			m_paperColorImageMap.Add( 1009, "White.bmp");   // OPD_ZURICH_WHITE -- New at 9/2/2004
			m_paperColorImageMap.Add( 2001, "White.bmp");   // unbleached
			m_paperColorImageMap.Add( 2002, "White.bmp");   // WESTMINSTER_WHITE -- New at 9/2/2004
			m_paperColorImageMap.Add( 2003, "Natural_E3.bmp");   // "Natural",
			m_paperColorImageMap.Add( 2004, "GlacierMist_R1.bmp");   // "Glacier Mist",
			m_paperColorImageMap.Add( 3001, "Ivory_P1.bmp");   // OPD_IVORY
			m_paperColorImageMap.Add( 3002, "Canary_P2.bmp");   // OPD_CANARY
			m_paperColorImageMap.Add( 3003, "Goldenrod_P3.bmp");   // OPD_GOLDENROD
			m_paperColorImageMap.Add( 3004, "Salmon_P4.bmp");   // OPD_SALMON
			m_paperColorImageMap.Add( 3005, "Pink_P5.bmp");   // OPD_PINK
			m_paperColorImageMap.Add( 3006, "Orchid_P6.bmp");   // OPD_ORCHID
			m_paperColorImageMap.Add( 3007, "Blue_P7.bmp");   // OPD_BLUE
			m_paperColorImageMap.Add( 3008, "Green_P8.bmp");   // OPD_GREEN
			m_paperColorImageMap.Add( 3009, "UltraLemon_B1.bmp");   // OPD_ULTRA_LEMON
			m_paperColorImageMap.Add( 3010, "SunYellow_B2.bmp");   // OPD_SUN_YELLOW
			m_paperColorImageMap.Add( 3011, "UltraOrange_B3.bmp");   // OPD_ULTRA_ORANGE
			m_paperColorImageMap.Add( 3012, "UltraLava_B4.bmp");   // OPD_ULTRA_LAVA
			m_paperColorImageMap.Add( 3013, "Red_B5.bmp");   // OPD_RED
			m_paperColorImageMap.Add( 3014, "UltraPink_B6.bmp");   // OPD_ULTRA_PINK
			m_paperColorImageMap.Add( 3015, "UltraFuchsia_B7.bmp");   // OPD_ULTRA_FUCHSIA
			m_paperColorImageMap.Add( 3016, "UltraGrape_B8.bmp");   // OPD_ULTRA_GRAPE
			m_paperColorImageMap.Add( 3017, "Blue_P7.bmp");   // OPD_BLUE
			m_paperColorImageMap.Add( 3018, "Green_B10.bmp");   // OPD_ULTRA_GREEN
			m_paperColorImageMap.Add( 3019, "UltraLime_B11.bmp");   // OPD_ULTRA_LIME
			m_paperColorImageMap.Add( 4001, "White.bmp");   // "BasicUsed
			m_paperColorImageMap.Add( 4002, "White.bmp");   // "Ultra-BriteUsed
			m_paperColorImageMap.Add( 4003, "White.bmp");   // "BrightUsed
			m_paperColorImageMap.Add( 4004, "White.bmp");   // "Enviro-GrayUsed
			m_paperColorImageMap.Add( 4005, "Natural_E3.bmp");   // "NaturalUsed
			m_paperColorImageMap.Add( 4006, "GlacierMist_R1.bmp");   // "Glacier MistUsed
			m_paperColorImageMap.Add( 4007, "Ivory_P1.bmp");   // "IvoryUsed
			m_paperColorImageMap.Add( 4008, "Canary_P2.bmp");   // "CanaryUsed
			m_paperColorImageMap.Add( 4009, "Blue_P7.bmp");   // "BlueUsed
			m_paperColorImageMap.Add( 4010, "Green_P8.bmp");   // "GreenUsed
			m_paperColorImageMap.Add( 4011, "SunYellow_B2.bmp");   // "Sun YellowUsed
			m_paperColorImageMap.Add( 4012, "UltraOrange_B3.bmp");   // "Ultra-OrangeUsed
			m_paperColorImageMap.Add( 4013, "UltraLava_B4.bmp");   // "Ultra-LavaUsed
			m_paperColorImageMap.Add( 4014, "Red_B5.bmp");   // "RedUsed
			m_paperColorImageMap.Add( 4015, "UltraFuchsia_B7.bmp");   // "Ultra-FuchsiaUsed
			m_paperColorImageMap.Add( 4016, "Blue_P7.bmp");   // "BlueUsed
			m_paperColorImageMap.Add( 4017, "UltraLime_B11.bmp");   // "Ultra-LimeUsed
		}
		/// <summary>
		/// Disposes the designer container only when disposing is true; base.Dispose then disposes
		/// child controls such as mainGrid.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Creates the grid, its data row template, a group-by row and a column manager header row;
		/// BeginInit and EndInit bracket the setup so the grid applies the settings together.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainGrid = new Xceed.Grid.GridControl();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.groupByRow1 = new Xceed.Grid.GroupByRow();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.SuspendLayout();
			// 
			// mainGrid
			// 
			this.mainGrid.DataRowTemplate = this.dataRowTemplate1;
			this.mainGrid.FixedHeaderRows.Add(this.groupByRow1);
			this.mainGrid.FixedHeaderRows.Add(this.columnManagerRow1);
			this.mainGrid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mainGrid.Location = new System.Drawing.Point(0, 0);
			this.mainGrid.Name = "mainGrid";
			this.mainGrid.Size = new System.Drawing.Size(632, 80);
			this.mainGrid.TabIndex = 0;
			// 
			// ctlOrderGridView
			// 
			this.Controls.Add(this.mainGrid);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ctlOrderGridView";
			this.Size = new System.Drawing.Size(632, 80);
			((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region Constructor
		/// <summary>
		/// Order matters: InitializeComponent creates mainGrid and its rows, SetupMainGrid then
		/// adds the named columns that SetViewType, the click handlers and ReloadOrder look up by
		/// name.
		/// </summary>
		public ctlOrderGridView() 
		{
			//
			// Xceed Licensing
			//
			Xceed.Grid.Licenser.LicenseKey = @"XXXXX-XXXXX-XXXXX-XXXX";
			InitializeComponent();
			//
			// Turn on Double Buffering
			//
			this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
			// The detail template is added after the main columns; the paper-color map is filled
			// last because nothing during setup reads it.
			SetupMainGrid();
			SetupDetailGrid();

			PopulatePaperColorImageMap();
		}
		#endregion
		#region Public Members
		/// <summary>
		/// Counts main rows only, one per shipment item after ReloadOrder; detail grid rows are not
		/// included.
		/// </summary>
		public int ItemCount 
		{
			get 
			{
				return (mainGrid.DataRows.Count);
			}
		}

		/// <summary>
		/// Empties the main rows but leaves collapsedShipmentItems as it is.
		/// </summary>
		public void Clear() 
		{
			mainGrid.DataRows.Clear();
		}

		/// <summary>
		/// SYSTRAY_VIEW behaves exactly like ESTIMATED_PRICE_VIEW, and any unknown code falls to
		/// default and changes nothing. For THANK_YOU_VIEW the Print Job width becomes 90 + 3 × 65
		/// = 285. Price cells already in the grid keep their old text until ReloadOrder runs again.
		/// </summary>
		public void SetViewType(int type) 
		{
			switch (type) 
			{
				case ESTIMATED_PRICE_VIEW:
					// printJobWidth is set first because ShowEditColumns and HideEditColumns read
					// it.
					printJobWidth = PRINT_JOB_WIDTH_WIDE;
					ShowEditColumns();
					ShowEstimatedPrice();
					break;
				case FINAL_PRICE_VIEW:
					printJobWidth = PRINT_JOB_WIDTH_WIDE;
					HideEditColumns();
					ShowFinalPrice();
					break;
				case SYSTRAY_VIEW:
					printJobWidth = PRINT_JOB_WIDTH_WIDE;
					ShowEditColumns();
					ShowEstimatedPrice();
					break;
				case THANK_YOU_VIEW:
					printJobWidth = PRINT_JOB_WIDTH_NARROW;
					HideEditColumns();
					ShowFinalPrice();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// The enum values equal the int codes, so the cast passes straight through to the int
		/// overload.
		/// </summary>
		public void SetViewType(OrderGridViewType type) 
		{
			SetViewType((int)type);
		}

		/// <summary>
		/// Same as the overload above, for the second enum with the same values.
		/// </summary>
		public void SetViewType(CtlOrderGridViewType type) 
		{
			SetViewType((int)type);
		}
#endregion

#region Private Members
		/// <summary>
		/// Widens Print Job by the widths of the three hidden columns so the total row width stays
		/// the same, for example 220 + 65 + 65 + 65 = 415 in FINAL_PRICE_VIEW.
		/// </summary>
		private void HideEditColumns() 
		{
			mainGrid.Columns["Preview"].Visible = false;
			mainGrid.Columns["Edit"].Visible = false;
			mainGrid.Columns["Remove"].Visible = false;
			mainGrid.Columns["Print Job"].Width = 
				printJobWidth + previewColumn.Width + editColumn.Width + removeColumn.Width;
		}
		
		/// <summary>
		/// Sets Print Job back to printJobWidth alone, undoing the extra width HideEditColumns
		/// added.
		/// </summary>
		private void ShowEditColumns() 
		{
			mainGrid.Columns["Preview"].Visible = true;
			mainGrid.Columns["Edit"].Visible = true;
			mainGrid.Columns["Remove"].Visible = true;
			mainGrid.Columns["Print Job"].Width = printJobWidth;
		}

		/// <summary>
		/// Only the title changes; the column key stays "Est. Price", so lookups by that name keep
		/// working in every view.
		/// </summary>
		private void ShowEstimatedPrice() 
		{
			mainGrid.Columns["Est. Price"].Title = "Est. Price";
			priceType = ESTIMATED_PRICE;
		}

		private void ShowFinalPrice() 
		{
			mainGrid.Columns["Est. Price"].Title = "Price";
			priceType = FINAL_PRICE;
		}

		/// <summary>
		/// Makes the grid read-only with no row selector, selection or cell navigation, and locks
		/// the header row against reordering, resizing and sorting, so the widths set here and in
		/// Show/HideEditColumns are the only ones. The Preview, Edit and Remove handlers are
		/// attached once to the template's cells.
		/// </summary>
		private void SetupMainGrid() 
		{
			mainGrid.Dock = DockStyle.Fill;
			mainGrid.GridLineColor = Color.Transparent;
			mainGrid.GridLineBackColor = Color.Transparent;

			//
			// Setup row and column properties and add required columns
			//
			mainGrid.RowSelectorPane.Visible = false;
			mainGrid.ReadOnly = true;
			// Horizontal scroll bar is always shown.
			mainGrid.ScrollBars = Xceed.Grid.GridScrollBars.ForcedHorizontal;

            // Prevent Row Region to be Highlighted
			mainGrid.SelectionMode = SelectionMode.One;
            // Prevent blue square from appearing on hover over print jobs panel
			mainGrid.AllowCellNavigation = false;

			// Header row is locked so users cannot change widths that Show/HideEditColumns
			// compute.
			columnManagerRow1.RowSelector.Visible = false;
			columnManagerRow1.AllowColumnReorder = false;
			columnManagerRow1.AllowColumnResize = false;
			columnManagerRow1.AllowSort = false;
			columnManagerRow1.HotTracking = false;

			groupByRow1.RowSelector.Visible = false;
			groupByRow1.ShowTreeLine = false;
			// The group-by row is added by InitializeComponent but kept hidden.
			groupByRow1.Visible = false;

			// Rows can be neither selected nor current, so clicking a link cell does not highlight
			// its row.
			dataRowTemplate1.CanBeSelected = false;
			dataRowTemplate1.CanBeCurrent = false;
			dataRowTemplate1.ShowTreeLine = false;
			// Same 24-pixel row height is used for detail rows in SetupDetailGrid.
			dataRowTemplate1.Height = 24;

			Column copiesColumn = new Column("Copies", typeof(int));
			copiesColumn.Width = 50;
			copiesColumn.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			copiesColumn.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			mainGrid.Columns.Add(copiesColumn);

			// Cells hold PrintJobInfo objects and are drawn by a ctlPrintJobCell hosted in a
			// ControlViewer that is given the property name PrintJobData.
			Column printJobColumn = new Column("Print Job", typeof(PrintJobInfo));
			printJobColumn.CellViewer = new ControlViewer(new ctlPrintJobCell(), "PrintJobData");
			printJobColumn.Width = printJobWidth;
			printJobColumn.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			mainGrid.Columns.Add(printJobColumn);

			// Preview, Edit and Remove are string columns styled as blue underlined text with
			// empty titles; at 65 pixels each they total the 195 that HideEditColumns adds back to
			// Print Job.
			previewColumn = new Column("Preview", typeof(string));
			previewColumn.Width = 65;
			previewColumn.Title = "";
			// Font here is the control's own Tahoma 8.25 set in InitializeComponent.
			previewColumn.Font = new Font(Font, FontStyle.Underline);
			previewColumn.ForeColor = Color.Blue;
			previewColumn.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			previewColumn.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			mainGrid.Columns.Add(previewColumn);

			editColumn = new Column("Edit", typeof(string));
			editColumn.Width = 65;
			editColumn.Title = "";
			// Edit and Remove derive their font from previewColumn.Font, which is already
			// underlined.
			editColumn.Font = new Font(previewColumn.Font, FontStyle.Underline);
			editColumn.ForeColor = Color.Blue;
			editColumn.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			editColumn.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			mainGrid.Columns.Add(editColumn);

			removeColumn = new Column("Remove", typeof(string));
			removeColumn.Width = 65;
			removeColumn.Title = "";
			removeColumn.Font = new Font(previewColumn.Font, FontStyle.Underline);
			removeColumn.ForeColor = Color.Blue;
			removeColumn.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			removeColumn.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			mainGrid.Columns.Add(removeColumn);

			// Keyed "Est. Price" in every view; it holds the text built by GetPriceString, so the
			// grid does no number formatting of its own.
			Column priceColumn = new Column("Est. Price", typeof(string));
			priceColumn.Width = 139;
			priceColumn.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			priceColumn.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			mainGrid.Columns.Add(priceColumn);

			//
			//Setup event handlers for mouse actions
			//
			((VisualGridElement)((CellRow)mainGrid.DataRowTemplate).Cells["Preview"]).MouseEnter +=new EventHandler(Cell_MouseEntered);
			((VisualGridElement)((CellRow)mainGrid.DataRowTemplate).Cells["Preview"]).MouseLeave +=new EventHandler(Cell_MouseExited);
			((VisualGridElement)((CellRow)mainGrid.DataRowTemplate).Cells["Preview"]).Click +=new EventHandler(PreviewCell_Click);

			((VisualGridElement)((CellRow)mainGrid.DataRowTemplate).Cells["Edit"]).MouseEnter +=new EventHandler(Cell_MouseEntered);
			((VisualGridElement)((CellRow)mainGrid.DataRowTemplate).Cells["Edit"]).MouseLeave +=new EventHandler(Cell_MouseExited);
			((VisualGridElement)((CellRow)mainGrid.DataRowTemplate).Cells["Edit"]).Click +=new EventHandler(EditCell_Click);

			((VisualGridElement)((CellRow)mainGrid.DataRowTemplate).Cells["Remove"]).MouseEnter +=new EventHandler(Cell_MouseEntered);
			((VisualGridElement)((CellRow)mainGrid.DataRowTemplate).Cells["Remove"]).MouseLeave +=new EventHandler(Cell_MouseExited);
			((VisualGridElement)((CellRow)mainGrid.DataRowTemplate).Cells["Remove"]).Click +=new EventHandler(RemoveCell_Click);
		}

		/// <summary>
		/// sender is the clicked DataCell. Because ReloadOrder adds one main row per shipment item
		/// in iteration order, the row index equals the item's position in Shipment.ShipmentItems.
		/// </summary>
		private void PreviewCell_Click(Object sender, EventArgs args) 
		{
			DataRow dr = (DataRow)((DataCell)sender).ParentRow;
			int index = dr.Index;
			//
			// Raise the event
			//
			if (PreviewShipmentHandler != null) 
			{
				PreviewShipmentHandler(this, new RowSelectedEventArgs(index));
			}
		}

		/// <summary>
		/// Same lookup as PreviewCell_Click, raising EditShipmentHandler instead.
		/// </summary>
		private void EditCell_Click(Object sender, EventArgs args) 
		{
			DataRow dr = (DataRow)((DataCell)sender).ParentRow;
			int index = dr.Index;
			//
			// Raise the event
			//
			if (EditShipmentHandler != null) 
			{
				EditShipmentHandler(this, new RowSelectedEventArgs(index));
			}
		}

		/// <summary>
		/// The detail grid and row count are read before raising the event because the listener may
		/// remove the item and rebuild the rows. Afterwards, a smaller count means a row went away,
		/// and that item's Tag is dropped from collapsedShipmentItems; if the count is unchanged,
		/// the list is left alone.
		/// </summary>
		private void RemoveCell_Click(Object sender, EventArgs args) 
		{
			DataCell dc = (DataCell)sender;
			DataRow dr = (DataRow)dc.ParentRow;
			// There is only one detail grid per row, made from the single template added in
			// SetupDetailGrid; its Tag is the shipment item set in ReloadOrder.
			DetailGrid dg = dr.DetailGrids[0];
			int index = dr.Index;
			int count = mainGrid.DataRows.Count;

			//
			// Raise the event
			//
			if (RemoveShipmentHandler != null) 
			{
				RemoveShipmentHandler(this, new RowSelectedEventArgs(index));
			}

			//
			// Remove from collapasedShipmentItems if row is removed
			//
			if (mainGrid.DataRows.Count < count && collapsedShipmentItems.Contains(dg.Tag)) 
			{
				collapsedShipmentItems.Remove(dg.Tag);
			}
		}

		/// <summary>
		/// The hand cursor is set on the whole grid while over a link cell and reset on leave,
		/// which with the blue underlined text makes the cells behave like links.
		/// </summary>
		private void Cell_MouseEntered(Object sender, EventArgs e) 
		{
			mainGrid.Cursor = Cursors.Hand;
		}

		private void Cell_MouseExited(Object sender, EventArgs e) 
		{
			mainGrid.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Keeps collapsedShipmentItems in step with the user expanding or collapsing a row; the
		/// Contains checks stop duplicate adds and removing an item that is not there.
		/// </summary>
		private void detailGrid_CollapsedChanged(Object sender, EventArgs e) 
		{
			DetailGrid detailGrid = (DetailGrid)sender;
			DataRow parentDataRow = detailGrid.ParentDataRow;
			if (detailGrid.Collapsed) 
			{
				if (!collapsedShipmentItems.Contains(detailGrid.Tag)) 
				{
					collapsedShipmentItems.Add(detailGrid.Tag);
				}
			}
			else 
			{
				if (collapsedShipmentItems.Contains(detailGrid.Tag)) 
				{
					collapsedShipmentItems.Remove(detailGrid.Tag);
				}
			}
		}

		/// <summary>
		/// Builds the one detail template: a blank 50-pixel Spacer column, the same width as
		/// Copies, then a 250-pixel Value column using the same ctlPrintJobCell viewer as Print
		/// Job. Rows are read-only and can be neither current nor selected.
		/// </summary>
		private void SetupDetailGrid() 
		{
			//
			// Setup Detail Grid
			//
			DetailGrid detailGrid = new DetailGrid();

			detailGrid.AllowCellNavigation = false;

			detailGrid.ReadOnly = true;
			detailGrid.TopMargin.Height = 0;
			detailGrid.ShowTreeLines = false;

			detailGrid.DataRowTemplate.CanBeCurrent = false;
			detailGrid.DataRowTemplate.CanBeSelected = false;
			detailGrid.DataRowTemplate.Height = 24;

			//
			// Create columns
			//
			Column spacerColumn = new Column("Spacer", typeof(string));
			spacerColumn.Width = 50;
			spacerColumn.Title = "";
			detailGrid.Columns.Add(spacerColumn);

			Column valueColumn = new Column("Value", typeof(PrintJobInfo));
			valueColumn.CellViewer = new ControlViewer(new ctlPrintJobCell(), "PrintJobData");
			valueColumn.Width = 250;
			valueColumn.Title = "";
			detailGrid.Columns.Add(valueColumn);


			//
			// Add Detail Grid to grid
			//
			mainGrid.DetailGridTemplates.Add(detailGrid);

			//
			// Update the detail grid for all active rows
			//
			mainGrid.UpdateDetailGrids();
		}
			
		/// <summary>
		/// Starts as "$0.00" and returns that unchanged if priceType is neither mode. In estimated
		/// mode a missing EstimatedPrintPrice counts as 0 and gives "$0.00".
		/// </summary>
		private string GetPriceString(IShipmentItem shipmentItem) 
		{
			string priceString = "$0.00";

			switch (priceType) 
			{
				case ESTIMATED_PRICE:
					IEstimatedPrintPrice estimatedPrintPrice = shipmentItem.EstimatedPrintPrice;
					decimal estimatedPrice = (estimatedPrintPrice != null) ? estimatedPrintPrice.EstimatedTotalCost : (decimal) 0;
					priceString = estimatedPrice.ToString(PRICE_FORMAT);
					break;
				case FINAL_PRICE:
					IPrintPrice printPrice = shipmentItem.Document.PrintPrice;
					// PrintSubtotal is multiplied by NumCopies first, then turned into decimal and
					// divided by 10000: 2500 × 3 = 7500 gives 0.75, shown as "$0.75"; a missing
					// PrintPrice gives "$0.00".
					decimal price =
						(printPrice != null) ? ((decimal) (printPrice.PrintSubtotal * shipmentItem.NumCopies)/10000) : (decimal) 0;
					priceString = price.ToString(PRICE_FORMAT);
					break;
			}
			return priceString;
		}

		/// <summary>
		/// BeginInvoke queues ReloadOrder on the thread that owns the grid's handle and returns
		/// without waiting, so callers on other threads can request a reload; the handle must
		/// already exist.
		/// </summary>
		public void ReloadOrderAsync() 
		{
			mainGrid.BeginInvoke(new ReloadOrderDelegate(ReloadOrder));
		}

		/// <summary>
		/// Rebuilds everything from the shared OrderManager shipment; a null shipment leaves the
		/// grid empty. Each item gets a main row and then detail rows: six always, plus four cover
		/// rows when the binding is Coil, Comb or Wire. It touches controls directly, so it must
		/// run on the UI thread.
		/// </summary>
		public void ReloadOrder() 
		{
			OrderManager orderManager = OrderManager.Instance;
			mainGrid.DataRows.Clear();
			IShipment shipment = orderManager.Shipment;

			if (shipment != null) 
            {
                int shipmentItemIndex = 0;
			
				foreach (IShipmentItem shipmentItem in shipment.ShipmentItems) 
                {
					// Get the document and content
					IDocument document = shipmentItem.Document;
					// Only the first Content entry supplies color, sides, size and paper for the
					// whole job.
					IContent content = (IContent) document.Content[0];

					// Print Job numCopies and docname
					int numCopies = shipmentItem.NumCopies;
					string docname = document.Name;

					string priceString = GetPriceString(shipmentItem);
					// AddNew starts the row and EndEdit commits it once all cells are filled;
					// detail rows follow the same pattern.
					DataRow dataRow = mainGrid.DataRows.AddNew();
					dataRow.Cells["Copies"].Value = numCopies;

                    // Every job row uses the same document icon.
                    Bitmap image = Images.GetThumbnailImage("document.bmp") as Bitmap;
                    Bitmap jobBmp = image;
					PrintJobInfo printJobInfo = new PrintJobInfo();
                    printJobInfo.imgIcon = jobBmp;
					printJobInfo.Desc = docname;
					dataRow.Cells["Print Job"].Value = printJobInfo;
					dataRow.Cells["Preview"].Value = "Preview";
					dataRow.Cells["Edit"].Value = "Edit";
					dataRow.Cells["Remove"].Value = "Remove";
					dataRow.Cells["Est. Price"].Value = priceString;
					dataRow.EndEdit();

					string numColorsName, numSidesName;
					Bitmap colorImage, sidesImage;

					// get image for color content
					if (content.IsColor) 
                    {
						numColorsName = "Color";
                        colorImage = Images.GetThumbnailImage("colorprint.bmp") as Bitmap;
					}
					else 
					{
						numColorsName = "Black & White";
                        colorImage = Images.GetThumbnailImage("bwprint.bmp") as Bitmap;
					}
			
					// get image for sides content
					if (content.IsDoubleSided) 
					{
						numSidesName = "Double-sided";
                        sidesImage = Images.GetThumbnailImage("ds.bmp") as Bitmap;
					}
					else 
					{
						numSidesName = "Single-sided";
                        sidesImage = Images.GetThumbnailImage("ss.bmp") as Bitmap;
					}

					// get paper size
					string sizeName = content.ContentSizeDescription;
					// get paper type
					string typeName = content.DocumentPaper.PaperType.Name;
					// get paper color
					string colorName = content.DocumentPaper.PaperColor.Name;
					// get binding type
					string bindingTypeName = document.DocumentBinding.BindingType.Name;
					// get front cover type
					string frontCoverName = document.DocumentBinding.FrontCover.Description;
					// get front cover color
					string frontColorName = "None";
					// get back cover type
					string backCoverName = document.DocumentBinding.BackCover.Description;
					// get back cover color
					string backColorName = "None";
					// The row's detail grid comes from the template. Tag links it to the shipment
					// item for collapse tracking and RemoveCell_Click, and Collapsed is restored
					// before the handler is attached, so restoring the state does not run through
					// detailGrid_CollapsedChanged.
					DetailGrid dg = dataRow.DetailGrids[0];
					dg.Tag = shipmentItem;
					dg.Collapsed = collapsedShipmentItems.Contains(shipmentItem);
					dg.CollapsedChanged += new EventHandler(detailGrid_CollapsedChanged);

					//
					// Paper Size
					//
					DataRow dr = dg.DataRows.AddNew();
					PrintJobInfo pji1 = new PrintJobInfo();
					pji1.Desc = "Paper Size: " + sizeName;
					dr.Cells["Value"].Value = pji1;
					dr.EndEdit();

					//
					// Number of Colors
					//
					dr = dg.DataRows.AddNew();
					PrintJobInfo pji2 = new PrintJobInfo();
					pji2.imgIcon = colorImage;
					pji2.Desc = "Print Color: " + numColorsName;
					dr.Cells["Value"].Value = pji2;
					dr.EndEdit();

					//
					// Double-sided
					//
					dr = dg.DataRows.AddNew();
					PrintJobInfo pji3 = new PrintJobInfo();
					pji3.imgIcon = sidesImage;
					pji3.Desc = "Paper Sides: " + numSidesName;
					dr.Cells["Value"].Value = pji3;
					dr.EndEdit();

					//
					// Paper Type
					//
					dr = dg.DataRows.AddNew();
					PrintJobInfo pji4 = new PrintJobInfo();
                    image = Images.GetThumbnailImage("paperType.bmp") as Bitmap;
					pji4.imgIcon = image;
					pji4.Desc = "Paper Category: " + typeName;
					dr.Cells["Value"].Value = pji4;
					dr.EndEdit();

					//
					// Paper Color
					//
					dr = dg.DataRows.AddNew();
					PrintJobInfo pji5 = new PrintJobInfo();

					image = null;
					// The image file is looked up by PaperColorID of the concrete
					// OptionEngine.PaperColor, for example 3002 gives Canary_P2.bmp.
					Talvolia.Belmevel.BO.Classes.OptionEngine.PaperColor paperColor = content.DocumentPaper.PaperColor as Talvolia.Belmevel.BO.Classes.OptionEngine.PaperColor;
					string imageFilename = m_paperColorImageMap[paperColor.PaperColorID] as string;
					image = Images.GetPaperColorImage(imageFilename) as Bitmap;

					pji5.imgIcon = image;
					pji5.Desc = "Paper Type: " + colorName;
					dr.Cells["Value"].Value = pji5;
					dr.EndEdit();

					//
					// Binding Type
					//
					dr = dg.DataRows.AddNew();
					PrintJobInfo pji6 = new PrintJobInfo();
					// The icon depends on BindingTypeID; any other ID leaves it null and the row
					// is still added with text only.
					image = null;
					switch( document.DocumentBinding.BindingType.BindingTypeID )
					{
						case BindingTypeEnum.Coil :
						{
                            image = Images.GetThumbnailImage("coil.bmp") as Bitmap;
							break;
						}
						case BindingTypeEnum.Comb :
						{
                            image = Images.GetThumbnailImage("comb.bmp") as Bitmap;
							break;
						}
						case BindingTypeEnum.Resin :
						{
                            image = Images.GetThumbnailImage("staple.bmp") as Bitmap;
							break;
						}
						case BindingTypeEnum.Wire :
						{
                            image = Images.GetThumbnailImage("velo.bmp") as Bitmap;
							break;
						}
					default :
						{
							image = null;
							break;
						}
					}

					pji6.imgIcon = image;
					pji6.Desc = "Binding: " + bindingTypeName;
					dr.Cells["Value"].Value = pji6;
					dr.EndEdit();

					//
					// Front Cover
					//
					if (document.DocumentBinding.BindingType.BindingTypeID.Equals(BindingTypeEnum.Coil)
						|| document.DocumentBinding.BindingType.BindingTypeID.Equals(BindingTypeEnum.Comb)
						|| document.DocumentBinding.BindingType.BindingTypeID.Equals(BindingTypeEnum.Wire))
					{
						// Cover rows are added only for Coil, Comb and Wire bindings, always four
						// in this order: front cover, front color, back cover, back color.
						dr = dg.DataRows.AddNew();
						PrintJobInfo pji7 = new PrintJobInfo();
						// Cover types other than the three listed get no icon.
						switch( document.DocumentBinding.FrontCover.CoverTypeID )
						{
							case CoverTypeEnum.CardStock:
							{
                                image = Images.GetThumbnailImage("cardstock_cover.bmp") as Bitmap;
								break;
							}
							case CoverTypeEnum.Mixed:
							{
                                image = Images.GetThumbnailImage("mixed_cover.bmp") as Bitmap;
								break;
							}
							case CoverTypeEnum.Plastic:
							{
                                image = Images.GetThumbnailImage("clear_cover.bmp") as Bitmap;
								break;
							}
						default :
							{
								image = null;
								break;
							}
						}

						pji7.imgIcon = image;
						pji7.Desc = "Front Cover: " + frontCoverName;
						dr.Cells["Value"].Value = pji7;
						dr.EndEdit();


						//
						// Front Cover Color
						//
						dr = dg.DataRows.AddNew();
						PrintJobInfo pji9 = new PrintJobInfo();
						// When the front cover type is None, the icon stays null and the name
						// stays "None"; otherwise an unknown color ID still shows
						// FrontCoverColor.Name, just without an icon.
						image = null;
						if( document.DocumentBinding.FrontCover.CoverTypeID != CoverTypeEnum.None )
						{
							switch( document.DocumentBinding.FrontCoverColor.CoverColorID )
							{
								case -16744448 : // Green
								{
									image = Images.GetThumbnailImage("cover_green.bmp") as Bitmap;
									break;
								}
								case -65536 : // red
								{
									image = Images.GetThumbnailImage("cover_red.bmp") as Bitmap;
									break;
								}
								case -8388608 : // maroon
								{
									image = Images.GetThumbnailImage("cover_maroon.bmp") as Bitmap;
									break;
								}
								case -16776961 : // blue
								{
									image = Images.GetThumbnailImage("cover_blue.bmp") as Bitmap;
									break;
								}
								case -16777216 : // black
								{
									image = Images.GetThumbnailImage("cover_black.bmp") as Bitmap;
									break;
								}
								case -1 : // white
								{
									image = Images.GetThumbnailImage("cover_white.bmp") as Bitmap;
									break;
								}
								case 16777215 : // Clear
								{
									image = Images.GetThumbnailImage("clear_cover.bmp") as Bitmap;
									break;
								}
								default :
								{
									image = null;
									break;
								}
							}
							frontColorName = document.DocumentBinding.FrontCoverColor.Name;
						}

						pji9.imgIcon = image;
						pji9.Desc = "Front Cover Color: " + frontColorName;
						dr.Cells["Value"].Value = pji9;
						dr.EndEdit();

						//
						// Back Cover
						//
						dr = dg.DataRows.AddNew();
						PrintJobInfo pji8 = new PrintJobInfo();
						image = null;
						// Mirrors the front cover row, using BackCover.
						switch( document.DocumentBinding.BackCover.CoverTypeID )
						{
							case CoverTypeEnum.CardStock:
							{
                                image = Images.GetThumbnailImage("cardstock_cover.bmp") as Bitmap;
								break;
							}
							case CoverTypeEnum.Mixed:
							{
                                image = Images.GetThumbnailImage("mixed_cover.bmp") as Bitmap;
								break;
							}
							case CoverTypeEnum.Plastic:
							{
                                image = Images.GetThumbnailImage("clear_cover.bmp") as Bitmap;
								break;
							}
						default :
							{
								image = null;
								break;
							}
						}

						pji8.imgIcon = image;
						pji8.Desc = "Back Cover: " + backCoverName;
						dr.Cells["Value"].Value = pji8;
						dr.EndEdit();
			
						//
						// Back Cover Color
						//
						dr = dg.DataRows.AddNew();
						PrintJobInfo pji10 = new PrintJobInfo();
						image = null;
						// Mirrors the front color logic: no cover means no icon and the name
						// "None".
						if( document.DocumentBinding.BackCover.CoverTypeID != CoverTypeEnum.None )
						{
							switch( document.DocumentBinding.BackCoverColor.CoverColorID )
							{
								case -16744448 : // Green
								{
									image = Images.GetThumbnailImage("cover_green.bmp") as Bitmap;
									break;
								}
								case -65536 : // red
								{
									image = Images.GetThumbnailImage("cover_red.bmp") as Bitmap;
									break;
								}
								case -8388608 : // maroon
								{
									image = Images.GetThumbnailImage("cover_maroon.bmp") as Bitmap;
									break;
								}
								case -16776961 : // blue
								{
									image = Images.GetThumbnailImage("cover_blue.bmp") as Bitmap;
									break;
								}
								case -16777216 : // black
								{
									image = Images.GetThumbnailImage("cover_black.bmp") as Bitmap;
									break;
								}
								case -1 : // white
								{
									image = Images.GetThumbnailImage("cover_white.bmp") as Bitmap;
									break;
								}
								case 16777215 : // Clear
								{
									image = Images.GetThumbnailImage("clear_cover.bmp") as Bitmap;
									break;
								}
								default :
								{
									image = null;
									break;
								}
							}

							backColorName = document.DocumentBinding.BackCoverColor.Name;
						}

						pji10.imgIcon = image;
						pji10.Desc = "Back Cover Color: " + backColorName;
						dr.Cells["Value"].Value = pji10;
						dr.EndEdit();
					}
					shipmentItemIndex++;
				}
			}
		}
#endregion
	}

	/// <summary>
	/// The view types of SetViewType by name, as the queue (InProcessQueue) and the thank-you page
	/// (OrderConfirm) pass them.
	/// </summary>
	public enum OrderGridViewType
	{
		EstimatedPrice = ctlOrderGridView.ESTIMATED_PRICE_VIEW,
		FinalPrice = ctlOrderGridView.FINAL_PRICE_VIEW,
		InProcessQueue = ctlOrderGridView.SYSTRAY_VIEW,
		OrderConfirm = ctlOrderGridView.THANK_YOU_VIEW
	}

	/// <summary>
	/// Same names and values as OrderGridViewType; SetViewType has an overload for each that casts
	/// to int.
	/// </summary>
	public enum CtlOrderGridViewType
	{
		EstimatedPrice = ctlOrderGridView.ESTIMATED_PRICE_VIEW,
		FinalPrice = ctlOrderGridView.FINAL_PRICE_VIEW,
		InProcessQueue = ctlOrderGridView.SYSTRAY_VIEW,
		OrderConfirm = ctlOrderGridView.THANK_YOU_VIEW
	}
}
