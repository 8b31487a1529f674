/*
 * Lists the cover type options that pass a set of filter criteria, and turns each matching row of
 * the cover type table into a CoverType item. The base filtered list does the work, and this class
 * supplies the row type, the ID column, an extra filter on the filter-only column and a reset of
 * the copied cover criteria.
 */
using System;
using System.Data;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.BO.Resources;
using Talvolia.Belmevel.BO.Classes.OptionEngine;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	internal class CoverTypeOptions : FilteredOptions, ICoverTypeOptions
	{
		#region Constructors
		public CoverTypeOptions(IOptionSelectionSet filterCriteria) : base(filterCriteria)
		{
		}
		#endregion //Constructors

		#region Property Accessors

		public new ICoverType this[int Index]
		{
			get
			{
				return (ICoverType) base[Index];
			}
		}


		#endregion //Property Accessors
		protected internal override Type OptionClass
		{
			get
			{
				return typeof (CoverType );
			}
		}
		
		protected override void OnNewOptionsFilter(FilterString objFilterString)
		{
			string ColumnName=OptionsEngine.DataTemplate.CoverType.IsForFilterOnlyColumn.ColumnName;
			// Adds the string "False" as the value for the IsForFilterOnly column to each new
			// filter.
			objFilterString.AppendFilter(ColumnName, false.ToString(), false.ToString());
		}


		protected override IOptionsListItem CreateNewListItem(System.Data.DataRowView drvSource)
		{
			return new CoverType((OptionsEngineDS.CoverTypeRow) drvSource.Row);
		}

		protected override string OptionIDColumnName
		{
			get
			{
				return OptionsEngine.DataTemplate.CoverType.CoverTypeIDColumn.ColumnName;
			}
		}


		protected override void OnFilterSettingsCopied(IOptionSelectionSet objFilterSettings)
		{
			base.OnFilterSettingsCopied (objFilterSettings);
				// These run after the base copy, so the front and back cover IDs end up
				// Unspecified whatever the base copied.
				objFilterSettings.FrontCoverTypeID = CoverTypeEnum.Unspecified;
				objFilterSettings.BackCoverTypeID = CoverTypeEnum.Unspecified;
		}

	}
}
