// Stand-in for the columns and cell viewers of Xceed.Grid (Xceed Grid for .NET, a licensed library
// that can't be had here). Only the members ctlOrderGridView calls. A change of a column's width,
// title or visibility lays the grid out again.
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Xceed.Grid
{
	public enum HorizontalAlignment
	{
		Left,
		Center,
		Right
	}

	public enum VerticalAlignment
	{
		Top,
		Center,
		Bottom
	}

	/// <summary>
	/// Shows a cell through a control of the given control's type, whose property propertyName
	/// takes the cell's value.
	/// </summary>
	public class ControlViewer
	{
		private Control _control;
		private string _propertyName;

		public ControlViewer(Control control, string propertyName)
		{
			_control = control;
			_propertyName = propertyName;
		}

		internal Control CreateControl()
		{
			return (Control)Activator.CreateInstance(_control.GetType());
		}

		internal void SetValue(Control control, object value)
		{
			control.GetType().GetProperty(_propertyName).SetValue(control, value, null);
		}
	}

	public class Column
	{
		private string _fieldName;
		private Type _dataType;
		private int _width = 100;
		private string _title;
		private Font _font;
		private Color _foreColor = Color.Empty;
		private bool _visible = true;
		private HorizontalAlignment _horizontalAlignment = HorizontalAlignment.Left;
		private VerticalAlignment _verticalAlignment = VerticalAlignment.Center;
		private ControlViewer _cellViewer;
		internal ColumnList Owner;

		public Column(string fieldName, Type dataType)
		{
			_fieldName = fieldName;
			_dataType = dataType;
			_title = fieldName;
		}

		public string FieldName
		{
			get { return _fieldName; }
		}

		public int Width
		{
			get { return _width; }
			set { _width = value; Changed(); }
		}

		public string Title
		{
			get { return _title; }
			set { _title = value; Changed(); }
		}

		public Font Font
		{
			get { return _font; }
			set { _font = value; }
		}

		public Color ForeColor
		{
			get { return _foreColor; }
			set { _foreColor = value; }
		}

		public bool Visible
		{
			get { return _visible; }
			set { _visible = value; Changed(); }
		}

		public HorizontalAlignment HorizontalAlignment
		{
			get { return _horizontalAlignment; }
			set { _horizontalAlignment = value; }
		}

		public VerticalAlignment VerticalAlignment
		{
			get { return _verticalAlignment; }
			set { _verticalAlignment = value; }
		}

		public ControlViewer CellViewer
		{
			get { return _cellViewer; }
			set { _cellViewer = value; }
		}

		internal ContentAlignment Alignment
		{
			get
			{
				int row = (_verticalAlignment == VerticalAlignment.Top) ? 0 : (_verticalAlignment == VerticalAlignment.Center) ? 1 : 2;
				return (ContentAlignment)((1 << (int)_horizontalAlignment) << (4 * row));
			}
		}

		private void Changed()
		{
			if (Owner != null && Owner.Grid != null)
			{
				Owner.Grid.LayoutRows();
			}
		}
	}

	public class ColumnList
	{
		private ArrayList _columns = new ArrayList();
		internal GridControl Grid;

		internal ColumnList(GridControl grid)
		{
			Grid = grid;
		}

		public Column this[string fieldName]
		{
			get
			{
				foreach (Column column in _columns)
				{
					if (column.FieldName == fieldName) return column;
				}
				return null;
			}
		}

		public void Add(Column column)
		{
			_columns.Add(column);
			if (column.Owner == null) column.Owner = this;
		}

		public IEnumerator GetEnumerator()
		{
			return _columns.GetEnumerator();
		}
	}
}
