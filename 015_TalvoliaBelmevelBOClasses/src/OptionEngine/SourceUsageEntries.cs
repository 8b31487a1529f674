/*
 * Collection over an option usage table, built either from a table the caller supplies or by
 * reading an XML file into a new data set. The indexer wraps a row in a new SourceUsageEntry on
 * each access. Denormalize hands the denormalized usage table from the same data set to
 * MasterUsageEntries.
 */
using System;
using System.Data;

using Talvolia.Belmevel.Common;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	/// <summary>
	/// Summary description for SourceUsageEntries.
	/// </summary>
	internal class SourceUsageEntries : BaseCollection
	{
		public SourceUsageEntries(OptionsEngineDS.OptionUsageDataTable tblOptionUsage)
		{
			this.mtblState = tblOptionUsage;
		}

		public SourceUsageEntries(Uri uriDataFilePath)
		{
			OptionsEngineDS dsData = new OptionsEngineDS();
			// LocalPath turns a file URI into a file-system path for ReadXml.
			dsData.ReadXml(uriDataFilePath.LocalPath);

			mtblState = dsData.OptionUsage;
		}
		
		private OptionsEngineDS.OptionUsageDataTable mtblState;
		private OptionsEngineDS ParentDataSet
		{
			// Returns null when the table belongs to no data set, and Denormalize would then throw
			// NullReferenceException.
			get	{	return (OptionsEngineDS) mtblState.DataSet;	}
		}

		/// <summary>
		/// A null table counts as empty rather than throwing.
		/// </summary>
		public override int Count { get { return (this.mtblState == null) ? 0 : this.mtblState.Count; } }

		public SourceUsageEntry this[int Index] { get { return new SourceUsageEntry(this.mtblState[Index]); } }

		protected override object GetItemByIndex(int Index)
		{
			return this[Index];
		}

		public MasterUsageEntries Denormalize()
		{
			OptionsEngineDS o = this.ParentDataSet;
			return new MasterUsageEntries(o.OptionUsageDenorm);
		}
		
		/// <summary>
		/// Copies column names and types only, with no rows and no expressions. Expression columns
		/// are dropped when DropExprColumns is true; otherwise they come across as plain columns.
		/// </summary>
		private DataTable CloneTableNoExpr(DataTable tblSource, bool DropExprColumns)
		{
			DataTable o = new DataTable();
			bool blnSkipColumn;
			foreach(DataColumn col in tblSource.Columns)
			{
				blnSkipColumn = false;
				if(col.Expression != null)
				{
					if(col.Expression.Trim() != string.Empty)
					{
						if(DropExprColumns)
							blnSkipColumn = true;
					}
				}
				if(!blnSkipColumn)
					o.Columns.Add(col.ColumnName, col.DataType, string.Empty);
			}
			return o;
		}


	}
}
