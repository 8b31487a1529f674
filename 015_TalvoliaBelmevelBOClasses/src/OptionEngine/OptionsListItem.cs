/*
 * Wraps one DataRow as an abstract option item whose Value and Name are read from columns the
 * caller names, and whose Description and GraphicName are read from the fixed "Description" and
 * "GraphicName" columns. Each getter reads the row at the moment it is called. Replacing the row
 * through OptionDataRow therefore changes what every property returns, while the chosen column
 * names stay the same.
 */
using System;
using System.Data;

using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Exceptions;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	public abstract class OptionsListItem
		: BaseOptionsListItem
		, IPaperType
	{
		private const string DEFAULT_DESC_COLUMN_NAME		= "Description";
		private const string DEFAULT_GRAPHIC_COLUMN_NAME	= "GraphicName";

		private string		mstrNameColumnName;
		private string		mstrValueColumnName;

		private DataRow		_stateDataRow = null;
		
		/// <summary>
		/// Only the view's underlying Row is kept, so later changes to the view's filter or sort do
		/// not affect this item. All three arguments must be non-null.
		/// </summary>
		public OptionsListItem(DataRowView drvSource, string valueColumn, string nameColumn)
		{
			if (drvSource == null)
			{
				throw new ArgumentNullException(typeof(DataRowView).FullName);
			}
			if (valueColumn == null)
			{
				throw new ArgumentNullException("valueColumn");
			}
			if (nameColumn == null)
			{
				throw new ArgumentNullException("nameColumn");
			}
			
			_stateDataRow		= drvSource.Row;
			mstrNameColumnName	= nameColumn;
			mstrValueColumnName	= valueColumn;
		}
        
		public override int Value
		{
			get
			{
				// A missing value column and a cell that fails to parse both end in a plain
				// Exception that names the column. For example, "42" gives 42, while "4.2" fails,
				// and so does DBNull, whose text is empty.
				if (_stateDataRow.Table.Columns.Contains(mstrValueColumnName))
				{
					try
					{
						return Int32.Parse(_stateDataRow[mstrValueColumnName].ToString());
					}
					catch
					{
						throw new Exception("The value from the specified DataColumn '" + mstrValueColumnName  + "' in the " + _stateDataRow.GetType().FullName + " provided as the state of the " + this.GetType().FullName + " object could not be parsed as a 32-bit integer for return by the Value member.");
					}
				}
				else
				{
					throw new Exception("The specified DataColumn '" + mstrValueColumnName + "' was not found in the " + _stateDataRow.GetType().FullName + " provided as the state of the " + this.GetType().FullName + " object as needed for return by the Value member of " + this.GetType().FullName + ".");
				}
			}
		}
        
		public override string Name
		{
			get
			{
				if (_stateDataRow.Table.Columns.Contains(mstrValueColumnName))
				{
					// Unlike Value, a failure while reading the name cell is swallowed and gives
					// an empty string.
					try
					{
						return _stateDataRow[mstrNameColumnName].ToString();
					}
					catch
					{
						return string.Empty;
					}
				}
				else
				{
					throw new Exception("The specified DataColumn '" + mstrValueColumnName + "' was not found in the " + _stateDataRow.GetType().FullName + " provided as the state of the " + this.GetType().FullName + " object as needed for return by the Name member of " + this.GetType().FullName + ".");
				}
			}
		}
        
		public override string Description
		{
			get
			{
				// Both optional columns fall back to an empty string when absent. A DBNull cell
				// also gives an empty string through ToString.
				if (_stateDataRow.Table.Columns.Contains(DEFAULT_DESC_COLUMN_NAME))
				{
					return _stateDataRow[DEFAULT_DESC_COLUMN_NAME].ToString();
				}
				else
				{
					return string.Empty;
				}
			}
		}
        
		public override string GraphicName
		{
			get
			{
				if (_stateDataRow.Table.Columns.Contains(DEFAULT_GRAPHIC_COLUMN_NAME))
				{
					return _stateDataRow[DEFAULT_GRAPHIC_COLUMN_NAME].ToString();
				}
				else
				{
					return string.Empty;
				}
			}
		}

		protected internal override DataTable TemplateTable
		{
			// These items have no template table, so any caller that asks for one gets
			// NotSupportedException.
			get	{ throw new NotSupportedException(); }
		}

		protected internal override DataRow OptionDataRow
		{
			get { return _stateDataRow; }

			// The new row is taken as is. If it lacks the named columns, the next Value or Name
			// read fails.
			set	{ _stateDataRow = value; }
		}
	}
}
