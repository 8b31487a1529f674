// Stand-in for Xceed.Grid.GridControl and Xceed.Grid.DetailGrid (Xceed Grid for .NET, a licensed
// library that can't be had here). Only the members ctlOrderGridView calls. The grid is built of
// WinForms controls: a header of column titles, then one panel per data row with a control per
// cell, each main row followed by the rows of its detail grids when they are expanded.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Grid
{
	public enum GridScrollBars
	{
		Automatic,
		Forced,
		ForcedHorizontal,
		ForcedVertical,
		None
	}

	public class Licenser
	{
		private static string _licenseKey;

		public static string LicenseKey
		{
			get { return _licenseKey; }
			set { _licenseKey = value; }
		}
	}

	public class RowSelector
	{
		private bool _visible = true;

		public bool Visible
		{
			get { return _visible; }
			// Only stored: this stub never draws a row selector, while Xceed Grid shows one beside
			// each row while it is visible.
			set { _visible = value; }
		}
	}

	public class GridMargin
	{
		private int _height;

		public int Height
		{
			get { return _height; }
			set { _height = value; }
		}
	}

	public class GridControl : Panel, ISupportInitialize
	{
		private const int TOGGLE_WIDTH = 14;

		private DataRow _dataRowTemplate = new DataRow();
		private ArrayList _fixedHeaderRows = new ArrayList();
		private ColumnList _columns;
		private DataRowList _dataRows;
		private ArrayList _detailGridTemplates = new ArrayList();
		private RowSelector _rowSelectorPane = new RowSelector();
		private Color _gridLineColor = SystemColors.ControlDark;
		private Color _gridLineBackColor = SystemColors.Window;
		private bool _readOnly;
		private bool _allowCellNavigation = true;
		private GridScrollBars _scrollBars = GridScrollBars.Automatic;
		private SelectionMode _selectionMode = SelectionMode.MultiExtended;
		private Panel _header = new Panel();
		private Panel _body = new Panel();

		public GridControl()
		{
			_columns = new ColumnList(this);
			_dataRows = new DataRowList(this, null);
			_header.Dock = DockStyle.Top;
			_header.Height = 0;
			_body.Dock = DockStyle.Fill;
			_body.AutoScroll = true;
			_body.BackColor = SystemColors.Window;
			Controls.Add(_body);
			Controls.Add(_header);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			LayoutRows();
		}

		public DataRow DataRowTemplate
		{
			get { return _dataRowTemplate; }
			set { _dataRowTemplate = value; }
		}

		public IList FixedHeaderRows
		{
			get { return _fixedHeaderRows; }
		}

		public ColumnList Columns
		{
			get { return _columns; }
		}

		public DataRowList DataRows
		{
			get { return _dataRows; }
		}

		public IList DetailGridTemplates
		{
			get { return _detailGridTemplates; }
		}

		public RowSelector RowSelectorPane
		{
			get { return _rowSelectorPane; }
		}

		public Color GridLineColor
		{
			get { return _gridLineColor; }
			// Only stored: this stub draws no grid lines, while Xceed Grid paints them in this
			// colour.
			set { _gridLineColor = value; }
		}

		public Color GridLineBackColor
		{
			get { return _gridLineBackColor; }
			set { _gridLineBackColor = value; _body.BackColor = (value == Color.Transparent) ? SystemColors.Window : value; }
		}

		public bool ReadOnly
		{
			get { return _readOnly; }
			// Only stored, as are AllowCellNavigation and SelectionMode: nothing in this stub
			// reads them, while Xceed Grid uses them to govern editing, moving between cells and
			// selecting rows.
			set { _readOnly = value; }
		}

		public bool AllowCellNavigation
		{
			get { return _allowCellNavigation; }
			set { _allowCellNavigation = value; }
		}

		public GridScrollBars ScrollBars
		{
			get { return _scrollBars; }
			// Forced, ForcedHorizontal and ForcedVertical only turn AutoScroll on here, so bars
			// appear only when rows overflow, whereas Xceed Grid always shows forced scroll bars.
			set { _scrollBars = value; _body.AutoScroll = (value != GridScrollBars.None); }
		}

		public SelectionMode SelectionMode
		{
			get { return _selectionMode; }
			set { _selectionMode = value; }
		}

		/// <summary>
		/// Gives every data row that has none yet its copy of each detail grid template.
		/// </summary>
		public void UpdateDetailGrids()
		{
			foreach (DataRow row in _dataRows)
			{
				if (row.DetailGrids.Count == 0)
				{
					AddDetailGrids(row);
				}
			}
			LayoutRows();
		}

		internal void AddDetailGrids(DataRow row)
		{
			foreach (DetailGrid template in _detailGridTemplates)
			{
				row.DetailGrids.Add(template.CloneFor(this, row));
			}
		}

		/// <summary>
		/// Places the header titles and the row panels of the main rows and of the expanded detail
		/// grids, one under the other, with the cells at their columns' widths.
		/// </summary>
		internal void LayoutRows()
		{
			_body.SuspendLayout();
			_header.SuspendLayout();
			bool hasDetails = (_detailGridTemplates.Count > 0);
			int indent = hasDetails ? TOGGLE_WIDTH : 0;

			_header.Controls.Clear();
			_header.Height = 0;
			foreach (Row headerRow in _fixedHeaderRows)
			{
				if (headerRow is ColumnManagerRow && headerRow.Visible)
				{
					_header.Height = 20;
					int x = indent;
					foreach (Column column in _columns)
					{
						if (!column.Visible) continue;
						Label title = new Label();
						title.Text = column.Title;
						title.Font = Font;
						title.BorderStyle = BorderStyle.FixedSingle;
						title.TextAlign = ContentAlignment.MiddleLeft;
						title.SetBounds(x, 0, column.Width, 20);
						_header.Controls.Add(title);
						x += column.Width;
					}
				}
			}

			foreach (Control control in _body.Controls)
			{
				control.Visible = false;
			}
			int y = _body.AutoScrollPosition.Y;
			foreach (DataRow row in _dataRows)
			{
				y = PlaceRow(row, _columns, 0, indent, y);
				foreach (DetailGrid detailGrid in row.DetailGrids)
				{
					if (detailGrid.Collapsed) continue;
					y += detailGrid.TopMargin.Height;
					foreach (DataRow detailRow in detailGrid.DataRows)
					{
						y = PlaceRow(detailRow, detailGrid.Columns, indent, indent, y);
					}
				}
			}
			_header.ResumeLayout();
			_body.ResumeLayout();
		}

		private int PlaceRow(DataRow row, ColumnList columns, int left, int indent, int y)
		{
			Panel panel = row.GetPanel(this, columns, indent);
			int width = indent;
			foreach (Column column in columns)
			{
				if (column.Visible) width += column.Width;
			}
			panel.SetBounds(left + _body.AutoScrollPosition.X, y, width, row.Height);
			if (panel.Parent != _body)
			{
				_body.Controls.Add(panel);
			}
			panel.Visible = true;
			return y + row.Height;
		}

		internal void RemoveRowPanel(DataRow row)
		{
			if (row.Panel != null)
			{
				_body.Controls.Remove(row.Panel);
				row.Panel.Dispose();
				row.Panel = null;
			}
			foreach (DetailGrid detailGrid in row.DetailGrids)
			{
				foreach (DataRow detailRow in detailGrid.DataRows)
				{
					RemoveRowPanel(detailRow);
				}
			}
		}
	}

	public class DetailGrid
	{
		private DataRow _dataRowTemplate = new DataRow();
		private ColumnList _columns;
		private DataRowList _dataRows;
		private GridMargin _topMargin = new GridMargin();
		private bool _allowCellNavigation = true;
		private bool _readOnly;
		private bool _showTreeLines = true;
		private bool _collapsed;
		private object _tag;
		private DataRow _parentDataRow;
		private GridControl _grid;

		public event EventHandler CollapsedChanged;

		public DetailGrid()
		{
			_columns = new ColumnList(null);
			_dataRows = new DataRowList(null, this);
		}

		public DataRow DataRowTemplate
		{
			get { return _dataRowTemplate; }
		}

		public ColumnList Columns
		{
			get { return _columns; }
		}

		public DataRowList DataRows
		{
			get { return _dataRows; }
		}

		public GridMargin TopMargin
		{
			get { return _topMargin; }
		}

		public bool AllowCellNavigation
		{
			get { return _allowCellNavigation; }
			set { _allowCellNavigation = value; }
		}

		public bool ReadOnly
		{
			get { return _readOnly; }
			set { _readOnly = value; }
		}

		public bool ShowTreeLines
		{
			get { return _showTreeLines; }
			// Only stored: this stub draws no tree lines, while Xceed Grid draws them when this is
			// true.
			set { _showTreeLines = value; }
		}

		public object Tag
		{
			get { return _tag; }
			set { _tag = value; }
		}

		public DataRow ParentDataRow
		{
			get { return _parentDataRow; }
		}

		public bool Collapsed
		{
			get { return _collapsed; }
			set
			{
				if (_collapsed == value) return;
				_collapsed = value;
				if (CollapsedChanged != null)
				{
					CollapsedChanged(this, EventArgs.Empty);
				}
				if (_parentDataRow != null)
				{
					_parentDataRow.UpdateToggle();
				}
				if (_grid != null)
				{
					_grid.LayoutRows();
				}
			}
		}

		internal GridControl Grid
		{
			get { return _grid; }
		}

		/// <summary>
		/// The copy a new data row gets: same columns, settings and row template.
		/// </summary>
		internal DetailGrid CloneFor(GridControl grid, DataRow parentRow)
		{
			DetailGrid copy = new DetailGrid();
			copy._grid = grid;
			copy._parentDataRow = parentRow;
			copy._allowCellNavigation = _allowCellNavigation;
			copy._readOnly = _readOnly;
			copy._showTreeLines = _showTreeLines;
			copy._topMargin.Height = _topMargin.Height;
			copy._dataRowTemplate = _dataRowTemplate;
			foreach (Column column in _columns)
			{
				copy._columns.Add(column);
			}
			copy._columns.Grid = grid;
			return copy;
		}
	}
}
