using System;
using System.Collections;
using System.Data;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Common;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	/// <summary>
	/// This class is a subclass used to represent a super-set of the DetailedUsageEntry class.
	/// It includes some helper methods that probably aren't needed by most implementations of the option engine, except those
	/// who have the need to force values into a tree with no constraints.
	/// 
	/// An example of this could be when filling in a group of values that doesn't exist in the typical binary option tree.
	/// </summary>
	public class MasterUsageEntries : DetailedUsageEntries
	{
		#region Constructor(s)
		internal MasterUsageEntries(OptionsEngineDS.OptionUsageDenormDataTable tblState) : base(tblState)
		{}
		#endregion
		
		/// <summary>
		/// Returns the subset of options in the table passed in that are allowed to be offered by the current state.
		/// </summary>
		/// <param name="optionsTableName">The options DataTable (ie. { ProductForms, PaperTypes} )</param>
		/// <returns>A DataView representing the subset of the options table from which the user can pick</returns>
		internal DataView GetOptionsSubset(string optionsTableName, IOptionSelectionSet selectedOptions)
		{
			return GetOptionsSubset(optionsTableName, selectedOptions, String.Empty, null);
		}//GetOptionsSubset

		/// <summary>
		/// Returns the subset of options in the table passed in that are allowed to be offered by the current state, according to the provided filter string.
		/// </summary>
		internal DataView GetOptionsSubset(string optionsTableName, IOptionSelectionSet selectedOptions, FilterString extraCriteria)
		{
			return GetOptionsSubset(optionsTableName, selectedOptions, String.Empty, extraCriteria);
		}//GetOptionsSubset

		/// <summary>
		/// Returns the subset of options in the table passed in that are allowed to be offered by the current state, sorted by the given column.
		/// </summary>
		internal DataView GetOptionsSubset(string optionsTableName, IOptionSelectionSet selectedOptions, string sortColumnName)
		{
			return GetOptionsSubset(optionsTableName, selectedOptions, sortColumnName, null);
		}//GetOptionsSubset

		/// <summary>
		/// Returns the subset of options in the table passed in that are allowed to be offered by the current state, according to the provided filter string.
		/// </summary>
		/// <param name="optionsTableName">The options DataTable (ie. { ProductForms, PaperTypes} )</param>
		/// <returns>A DataView representing the subset of the options table from which the user can pick</returns>
		internal DataView GetOptionsSubset(string optionsTableName, IOptionSelectionSet selectedOptions, string sortColumnName, FilterString extraCriteria)
		{
			//Get the dataView that represents this state
			DetailedUsageEntries stateDV = Filter(selectedOptions);

			// Get the main options table
			DataTable optionsMasterTable = ParentDataSet.Tables[optionsTableName];
			// Checked before the key lookup so an unknown table name fails with its name instead
			// of a null reference.
			if(optionsMasterTable == null)
				throw new ArgumentException("No options DataTable exists by the name '" + optionsTableName + "'.");
			// Only the first primary key column is used, so option tables are assumed to have a
			// single-column key whose name also appears as a column in the state table.
			String optionKeyName = optionsMasterTable.PrimaryKey[0].ColumnName;

			// Get the option IDs pertinent to this dataView from the state
			OptionsEngineDS.OptionUsageDenormDataTable stateTable = stateDV.GetState();
			DataColumn col = stateTable.Columns[optionKeyName];
			ArrayList optionIds = DataCommon.SelectDistinct(
				stateTable, col, true);

			//Create the selection criteria
			string selectionIds, selectionCriteria;
			if(optionIds.Count > 0) 
			{
				string[] optionIdArray = new String[optionIds.Count];
				optionIds.CopyTo(optionIdArray);
				// IDs are joined unquoted, e.g. 3, 7 and 12 give "OptionId IN (3,7,12)", which
				// only works for numeric keys; string keys would need quoting.
				selectionIds = String.Join(",", optionIdArray);
				selectionCriteria = optionKeyName + " IN (" + selectionIds + ")";
			}
			else
				selectionCriteria = "1 < 0";

			FilterString filter = extraCriteria;
			if(filter == null)
				filter = new FilterString();
			// The extraCriteria object passed in is appended to and not copied, so a caller's
			// FilterString gains this IN clause and repeated calls with the same object stack up
			// clauses.
			filter.AppendFilter(selectionCriteria);
			string rowFilter = filter.ToString();
			// An empty sortColumnName leaves the view in the table's own row order; only current
			// rows are included, so deleted rows never appear.
			return new DataView(optionsMasterTable, rowFilter, sortColumnName, DataViewRowState.CurrentRows);
		}//GetOptionsSubset


		/// <summary>
		/// Returns the parent dataset
		/// </summary>
		internal OptionsEngineDS ParentDataSet
		{
			// The cast holds only while the state table belongs to an OptionsEngineDS.
			get {return (OptionsEngineDS)mtblState.DataSet;}
		}
	}//MasterUsageEntries
}//namespace
