/*
 * Supplies the binding type list for the options engine's filtered option lists. It gives the sort
 * column, ID column and option class of the binding type table, and turns each row into a
 * BindingType item. When filter settings are copied in, it rewrites their binding and cover type
 * fields to suit a binding type list.
 */
using System;
using System.Data;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	public class BindingTypeOptions : FilteredOptions
	{



      #region Constructor & destructor

			public BindingTypeOptions(IOptionSelectionSet objFilterSettings)
			: base (objFilterSettings)
		{

		}

		#endregion


		protected override string SortColumnName
		{
			get
			{
				return OptionsEngine.DataTemplate.BindingType.OptionOrdinalColumn.ColumnName;
			}
		}


		protected override IOptionsListItem  CreateNewListItem(DataRowView drvSource)
		{

			OptionsEngineDS.BindingTypeRow siftbindingtypelist



= (OptionsEngineDS.BindingTypeRow)drvSource.Row;
			// Each row of the view becomes a new BindingType wrapping its underlying typed row.
			return (IOptionsListItem)(new BindingType(siftbindingtypelist));
		}




		protected internal override Type OptionClass
		{
			get { return typeof (BindingType); }

		}


		protected override string OptionIDColumnName
		{
			get 
			{
				return OptionsEngine.DataTemplate.BindingType.BindingTypeIDColumn.ColumnName;
			}
		}

		protected override void OnFilterSettingsCopied(IOptionSelectionSet usageFilter)
		{

			// The base handling runs first, and the changes below are applied to the copied
			// settings after it.
			base.OnFilterSettingsCopied(usageFilter);

			if (usageFilter == null)
				return;

			// With no collation, binding type is limited to None. With collation, binding type and
			// both cover types become Unspecified, so none of them narrows the list of binding types.
			if (usageFilter.Collate == false)
			{
				usageFilter.BindingTypeID = BindingTypeEnum.None;
			}
			else
			{
				usageFilter.BindingTypeID = BindingTypeEnum.Unspecified;
				usageFilter.FrontCoverTypeID = CoverTypeEnum.Unspecified;
				usageFilter.BackCoverTypeID = CoverTypeEnum.Unspecified;
			}
		}


	}
}
