/*
 * Builds an option list of print color types from an options data set. It loads every current row
 * of the PrintColorType table, sorted by its ID column, and wraps each row as a PrintColorType.
 */
using System;
using System.Data;

using Talvolia.Belmevel.BO.Interfaces;
using BOEnums = Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	/// <summary>
	/// Summary description for PrintColorOptions.
	/// </summary>
	public class PrintColorOptions : OptionsList
	{
		
		internal PrintColorOptions(OptionsEngineDS dstSource)
		{
			// The exception names the data set type rather than the parameter.
			if(dstSource == null)
				throw new ArgumentNullException(typeof (OptionsEngineDS).FullName);

			OptionsEngineDS.PrintColorTypeDataTable tblSource = dstSource.PrintColorType;
			// An empty filter string keeps all current rows.
			DataView _viewToLoad = 
				new DataView(tblSource, string.Empty, tblSource.PrintColorTypeIDColumn.ColumnName, DataViewRowState.CurrentRows);

			Load(_viewToLoad);
		}

		protected override IOptionsListItem CreateNewListItem(DataRowView drvSource)
		{
			return new PrintColorType((OptionsEngineDS.PrintColorTypeRow) drvSource.Row);
		}
	}
}
