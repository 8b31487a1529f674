// Stand-in for the rows and cells of Xceed.Grid (Xceed Grid for .NET, a licensed library that can't
// be had here). Only the members ctlOrderGridView calls. A data row shows as a panel holding one
// control per visible column; a cell's Click, MouseEnter and MouseLeave come from its control.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Grid
{
	public class VisualGridElement
	{
		public event EventHandler Click;
		public event EventHandler MouseEnter;
		public event EventHandler MouseLeave;

		/// <summary>
		/// Handlers attached to a template row's cell are handed on to the cells of every new row.
		/// </summary>
		internal void CopyHandlersTo(VisualGridElement other)
		{
			other.Click = Click;
			other.MouseEnter = MouseEnter;
			other.MouseLeave = MouseLeave;
		}

		internal void OnClick(object sender, EventArgs e)
		{
			if (Click != null) Click(this, e);
		}

		internal void OnMouseEnter(object sender, EventArgs e)
		{
			if (MouseEnter != null) MouseEnter(this, e);
		}

		internal void OnMouseLeave(object sender, EventArgs e)
		{
			if (MouseLeave != null) MouseLeave(this, e);
		}
	}

	public class Cell : VisualGridElement
	{
		private object _value;
		private CellRow _parentRow;
		private Column _column;
		internal Control Control;

		internal Cell(CellRow parentRow)
		{
			_parentRow = parentRow;
		}

		public CellRow ParentRow
		{
			get { return _parentRow; }
		}

		public object Value
		{
			get { return _value; }
			set
			{
				_value = value;
				ShowValue();
			}
		}

		/// <summary>
		/// The control that shows the cell: a label with the value's text, or a new control of the
		/// column's viewer type with the value put into the viewer's property.
		/// </summary>
		internal Control GetControl(Column column, Font gridFont)
		{
			if (Control == null || _column != column)
			{
				_column = column;
				if (column.CellViewer != null)
				{
					Control = column.CellViewer.CreateControl();
				}
				else
				{
					Label label = new Label();
					label.Font = (column.Font != null) ? column.Font : gridFont;
					if (!column.ForeColor.IsEmpty) label.ForeColor = column.ForeColor;
					label.TextAlign = column.Alignment;
					Control = label;
				}
				Control.Click += new EventHandler(OnClick);
				Control.MouseEnter += new EventHandler(OnMouseEnter);
				Control.MouseLeave += new EventHandler(OnMouseLeave);
				ShowValue();
			}
			return Control;
		}

		private void ShowValue()
		{
			if (Control == null) return;
			if (_column.CellViewer != null)
			{
				if (_value != null) _column.CellViewer.SetValue(Control, _value);
			}
			else
			{
				Control.Text = (_value != null) ? _value.ToString() : "";
			}
		}
	}

	public class DataCell : Cell
	{
		internal DataCell(CellRow parentRow) : base(parentRow)
		{
		}
	}

	public class CellList
	{
		private CellRow _row;
		private Hashtable _cells = new Hashtable();

		internal CellList(CellRow row)
		{
			_row = row;
		}

		public Cell this[string fieldName]
		{
			get
			{
				Cell cell = (Cell)_cells[fieldName];
				if (cell == null)
				{
					cell = new DataCell(_row);
					_cells[fieldName] = cell;
				}
				return cell;
			}
		}

		internal void CopyHandlersTo(CellList other)
		{
			foreach (DictionaryEntry entry in _cells)
			{
				((Cell)entry.Value).CopyHandlersTo(other[(string)entry.Key]);
			}
		}
	}

	public class Row
	{
		private RowSelector _rowSelector = new RowSelector();
		private bool _visible = true;

		public RowSelector RowSelector
		{
			get { return _rowSelector; }
		}

		public bool Visible
		{
			get { return _visible; }
			set { _visible = value; }
		}
	}

	public class GroupByRow : Row
	{
		private bool _showTreeLine = true;

		public bool ShowTreeLine
		{
			get { return _showTreeLine; }
			set { _showTreeLine = value; }
		}
	}

	public class ColumnManagerRow : Row, ISupportInitialize
	{
		private bool _allowColumnReorder = true;
		private bool _allowColumnResize = true;
		private bool _allowSort = true;
		private bool _hotTracking = true;

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>
		/// These four flags are only stored: this stub's header is plain labels that cannot
		/// reorder, resize or sort columns or highlight on hover, which Xceed Grid allows while
		/// they are true.
		/// </summary>
		public bool AllowColumnReorder
		{
			get { return _allowColumnReorder; }
			set { _allowColumnReorder = value; }
		}

		public bool AllowColumnResize
		{
			get { return _allowColumnResize; }
			set { _allowColumnResize = value; }
		}

		public bool AllowSort
		{
			get { return _allowSort; }
			set { _allowSort = value; }
		}

		public bool HotTracking
		{
			get { return _hotTracking; }
			set { _hotTracking = value; }
		}
	}

	public class CellRow : Row
	{
		private CellList _cells;

		public CellRow()
		{
			_cells = new CellList(this);
		}

		public CellList Cells
		{
			get { return _cells; }
		}
	}

	public class DataRow : CellRow, ISupportInitialize
	{
		private bool _canBeSelected = true;
		private bool _canBeCurrent = true;
		private bool _showTreeLine = true;
		private int _height = 20;
		private DataRowList _owner;
		private ArrayList _detailGrids = new ArrayList();
		private Label _toggle;
		internal Panel Panel;

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public bool CanBeSelected
		{
			get { return _canBeSelected; }
			// Only stored, as are CanBeCurrent and ShowTreeLine: this stub has no current or
			// selected row and draws no tree lines, unlike Xceed Grid.
			set { _canBeSelected = value; }
		}

		public bool CanBeCurrent
		{
			get { return _canBeCurrent; }
			set { _canBeCurrent = value; }
		}

		public bool ShowTreeLine
		{
			get { return _showTreeLine; }
			set { _showTreeLine = value; }
		}

		public int Height
		{
			get { return _height; }
			set { _height = value; }
		}

		public int Index
		{
			get { return (_owner != null) ? _owner.IndexOf(this) : -1; }
		}

		public DetailGridList DetailGrids
		{
			get { return new DetailGridList(_detailGrids); }
		}

		/// <summary>
		/// Ends the editing of a new row: the grid shows it with its values.
		/// </summary>
		public void EndEdit()
		{
			// Xceed Grid adds a row made by AddNew only when EndEdit commits it. Here the row is
			// in the list from AddNew on, and EndEdit only lays the grid out again.
			if (_owner != null && _owner.Grid != null)
			{
				_owner.Grid.LayoutRows();
			}
		}

		internal DataRow CopyFor(DataRowList owner)
		{
			DataRow row = new DataRow();
			row._owner = owner;
			row._canBeSelected = _canBeSelected;
			row._canBeCurrent = _canBeCurrent;
			row._showTreeLine = _showTreeLine;
			row._height = _height;
			Cells.CopyHandlersTo(row.Cells);
			return row;
		}

		internal Panel GetPanel(GridControl grid, ColumnList columns, int indent)
		{
			if (Panel == null)
			{
				Panel = new Panel();
			}
			Panel.SuspendLayout();
			if (_detailGrids.Count > 0 && _toggle == null)
			{
				_toggle = new Label();
				_toggle.TextAlign = ContentAlignment.MiddleCenter;
				_toggle.Click += new EventHandler(Toggle_Click);
				Panel.Controls.Add(_toggle);
			}
			if (_toggle != null)
			{
				_toggle.SetBounds(0, 0, indent, _height);
				UpdateToggle();
			}
			int x = indent;
			foreach (Column column in columns)
			{
				Control control = Cells[column.FieldName].GetControl(column, grid.Font);
				if (control.Parent != Panel)
				{
					Panel.Controls.Add(control);
				}
				control.Visible = column.Visible;
				if (!column.Visible) continue;
				control.SetBounds(x, 0, column.Width, _height);
				x += column.Width;
			}
			Panel.ResumeLayout();
			return Panel;
		}

		internal void UpdateToggle()
		{
			if (_toggle == null) return;
			bool collapsed = true;
			foreach (DetailGrid detailGrid in _detailGrids)
			{
				if (!detailGrid.Collapsed) collapsed = false;
			}
			_toggle.Text = collapsed ? "+" : "-";
		}

		private void Toggle_Click(object sender, EventArgs e)
		{
			foreach (DetailGrid detailGrid in _detailGrids)
			{
				detailGrid.Collapsed = !detailGrid.Collapsed;
			}
		}
	}

	public class DetailGridList
	{
		private ArrayList _list;

		internal DetailGridList(ArrayList list)
		{
			_list = list;
		}

		public DetailGrid this[int index]
		{
			get { return (DetailGrid)_list[index]; }
		}

		public int Count
		{
			get { return _list.Count; }
		}

		internal void Add(DetailGrid detailGrid)
		{
			_list.Add(detailGrid);
		}

		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}
	}

	public class DataRowList
	{
		private ArrayList _rows = new ArrayList();
		private GridControl _grid;
		private DetailGrid _detailGrid;

		internal DataRowList(GridControl grid, DetailGrid detailGrid)
		{
			_grid = grid;
			_detailGrid = detailGrid;
		}

		internal GridControl Grid
		{
			get { return (_grid != null) ? _grid : _detailGrid.Grid; }
		}

		public int Count
		{
			get { return _rows.Count; }
		}

		public DataRow this[int index]
		{
			get { return (DataRow)_rows[index]; }
		}

		internal int IndexOf(DataRow row)
		{
			return _rows.IndexOf(row);
		}

		/// <summary>
		/// Adds a row made from the grid's row template, with a copy of each detail grid template.
		/// </summary>
		public DataRow AddNew()
		{
			DataRow template = (_grid != null) ? _grid.DataRowTemplate : _detailGrid.DataRowTemplate;
			DataRow row = template.CopyFor(this);
			_rows.Add(row);
			if (_grid != null)
			{
				_grid.AddDetailGrids(row);
			}
			return row;
		}

		public void Clear()
		{
			foreach (DataRow row in _rows)
			{
				if (Grid != null) Grid.RemoveRowPanel(row);
			}
			_rows.Clear();
			if (Grid != null) Grid.LayoutRows();
		}

		public IEnumerator GetEnumerator()
		{
			return _rows.GetEnumerator();
		}
	}
}
