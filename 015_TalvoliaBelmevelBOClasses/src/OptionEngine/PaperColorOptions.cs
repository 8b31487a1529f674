/*
 * Exposes paper colors as a filtered, typed list built on FilteredOptions. The base takes the
 * caller's selection set as its filter. This class supplies the PaperColor item type, the paper
 * color ID column name, and the conversion of each view row into a PaperColor.
 */
using System;
using System.Data;

using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	/// <summary>
	/// A collection class of paper colors
	/// </summary>
	public class PaperColorOptions : FilteredOptions, IPaperColors
	{

		// public construction, requires a filter
		public PaperColorOptions(IOptionSelectionSet objFilterSettings) 
			: base(objFilterSettings)
		{
			// Sorting the view by paper color ID at construction orders its rows by that ID.
			DataView dv = GetDataView();
			dv.Sort = OptionIDColumnName;
		}


		IPaperColor IPaperColors.this[int Index]
		{
			// Goes through the IOptionsList indexer and casts to PaperColor, so an item of any
			// other type throws InvalidCastException.
			get { return (PaperColor)((IOptionsList)this)[Index]; }
		}

		protected internal override Type OptionClass
		{
			get { return typeof(PaperColor); }
		}

		protected override string OptionIDColumnName
		{
			get { return OptionsEngine.DataTemplate.PaperColor.PaperColorIDColumn.ColumnName; }
		}

		protected override IOptionsListItem CreateNewListItem(DataRowView drvSource)
		{
			return new PaperColor( (Talvolia.Belmevel.BO.Classes.OptionEngine.OptionsEngineDS.PaperColorRow)drvSource.Row);
		}

		protected override void Reload(FilterString rowFilter)
		{
			base.Reload (rowFilter);
		}

		protected override void OnFilterSettingsCopied(IOptionSelectionSet objFilterSettings)
		{
			base.OnFilterSettingsCopied (objFilterSettings);
			// After the base handling, the copy's paper color is cleared to Unspecified, so the
			// current color choice does not carry into it.
			objFilterSettings.PaperColorID = PaperColorEnum.Unspecified;
		}
	}
}
