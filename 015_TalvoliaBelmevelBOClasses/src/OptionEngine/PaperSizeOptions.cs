/*
 * Presents paper sizes as a filtered list on top of FilteredOptions, taking the caller's selection
 * set as its filter. It supplies the PaperSize item type, the paper size ID column name, and the
 * mapping from each PaperSizeType view row to a PaperSize.
 */
using System;
using System.Data;

using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	/// <summary>
	/// A public collection holding a set of PaperSize
	/// </summary>
	public class PaperSizeOptions : FilteredOptions, IPaperSizeOptions
	{
		public PaperSizeOptions(IOptionSelectionSet filterCriteria) 
			: base(filterCriteria)
		{
		}

		protected override IOptionsListItem CreateNewListItem(DataRowView drvSource)
		{
			return new PaperSize((Talvolia.Belmevel.BO.Classes.OptionEngine.OptionsEngineDS.PaperSizeTypeRow)drvSource.Row);
		}

		protected internal override Type OptionClass
		{
			get { return typeof(PaperSize); }
		}

		public new IPaperSize this[int Index]
		{
			get { return (IPaperSize)base[Index]; }
		}

		protected override string OptionIDColumnName
		{
			get { return OptionsEngine.DataTemplate.PaperSizeType.PaperSizeIDColumn.ColumnName; }
		}

		protected override void OnFilterSettingsCopied(IOptionSelectionSet objFilterSettings)
		{
			base.OnFilterSettingsCopied (objFilterSettings);
			// The copy's paper size is reset to Unspecified after the base handling runs.
			objFilterSettings.PaperSize = PaperSizeEnum.Unspecified;
		}
	}
}
