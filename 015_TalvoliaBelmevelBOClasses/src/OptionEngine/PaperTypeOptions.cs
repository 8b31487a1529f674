/*
 * Filtered option list of paper types. The base class does the filtering, and this class supplies
 * the item type, the ID column and a PaperType wrapper for each data row view. An explicit indexer
 * serves callers who use the paper-type interface.
 */
using System;
using System.Data;

using Talvolia.Belmevel.BO.Interfaces;
using BOEnums = Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Common;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	/// <summary>
	/// Summary description for PaperTypeOptions.
	/// </summary>
#pragma warning disable 612,618
	public class PaperTypeOptions : FilteredOptions, Talvolia.Belmevel.BO.Interfaces.IPaperTypes
	{
		public PaperTypeOptions(IOptionSelectionSet objFilterSettings) : base(objFilterSettings)
		{

		}

#pragma warning restore 612,618

		

		IPaperType BOEnums.IPaperTypes.this[int Index] {
			get
			{
				// Goes through the base list indexer and then casts, so an item that is not an
				// IPaperType throws InvalidCastException.
				return (IPaperType) ((IOptionsList) this)[Index];
			}
		}
	
		protected internal override Type OptionClass 
		{
			get
			{
				return typeof (PaperType);
			}
		}
		protected override string OptionIDColumnName 
		{
			get
			{
				return OptionsEngine.DataTemplate.PaperType.PaperTypeIDColumn.ColumnName;
			}
		}

		protected override IOptionsListItem CreateNewListItem(DataRowView drvSource)
		{
			// The row cast throws if the view does not come from the PaperType table.
			return new PaperType((OptionsEngineDS.PaperTypeRow) drvSource.Row);
		}

		protected override void Reload(FilterString rowFilter)
		{
			base.Reload (rowFilter);
		}
		

		protected override void OnFilterSettingsCopied(IOptionSelectionSet objFilterSettings)
		{
			// The base copy runs first, so the two resets below overwrite whatever it copied.
			base.OnFilterSettingsCopied (objFilterSettings);

			// Whatever the source held, the copied settings end with paper type and paper color
			// both Unspecified.
			objFilterSettings.PaperTypeID = PaperTypeEnum.Unspecified;
			objFilterSettings.PaperColorID = PaperColorEnum.Unspecified;
		}
		
	}
}
