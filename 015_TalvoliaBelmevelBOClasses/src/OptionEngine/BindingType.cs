/*
 * This option item wraps one BindingTypeRow, where Value and BindingTypeID both read the
 * BindingTypeID column. Its binding options come from the row's child rows, and its cover types
 * are a filtered list built on first request and then cached. Description falls back to Name and
 * GraphicName to an empty string when their columns are null.
 */
using System;
using System.Data;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
    [OptionClass(OptionType.BindingType, "BindingType")]
	internal class BindingType : BaseOptionsListItem, IBindingType
	{

		private OptionsEngineDS.BindingTypeRow _stateDataRow;
        private CoverTypeOptions _coverTypes = null;

		/// <summary>
		/// This constructor leaves the row null until OptionDataRow is assigned.
		/// </summary>
		private BindingType()
		{
			// nothing yet
		}

		internal BindingType(OptionsEngineDS.BindingTypeRow drwState)
		{
			if(drwState == null)
			{
				throw new ArgumentNullException(typeof(OptionsEngineDS.BindingTypeRow).FullName);
			}
			this._stateDataRow = drwState;
		}

		public BindingTypeEnum BindingTypeID
		{
			get { return (BindingTypeEnum) this._stateDataRow.BindingTypeID; }
		}

		IBindingOptions IBindingType.GetBindingOptions()
		{
			return GetBindingOptions();
		}

		public BindingOptions GetBindingOptions()
		{
			// If no child row array comes back, an empty array is used instead, because the
			// BindingOptions constructor rejects null.
			DataRow[] drwState = this._stateDataRow.GetBindingOptionRows();
			if(drwState != null)
			{
				return new BindingOptions((OptionsEngineDS.BindingOptionRow[]) drwState);
			}
			else
			{
				return new BindingOptions(new OptionsEngineDS.BindingOptionRow[0]);
			}
		}

        public ICoverTypeOptions GetCoverTypes()
        {
            // The list is built once with a selection set limited to this binding type, and later
            // calls return the same instance.
            if (this._coverTypes == null)
            {
                OptionSelectionSet filter = new OptionSelectionSet();
                filter.BindingTypeID = this.BindingTypeID;
                this._coverTypes = new CoverTypeOptions(filter);
            }

            return this._coverTypes;
        }

		public override string ToString()
		{
			return this.Name;
		}

		public override int Value
		{
			get { return this._stateDataRow.BindingTypeID; }
		}

		public override string Name
		{
			get { return this._stateDataRow.Name; }
		}

		public override string Description
		{
			get 
			{ 
                if(this._stateDataRow.IsDescriptionNull())
                {
                    return this.Name;
                }
                else
                {
                    return this._stateDataRow.Description;
                }
			}
		}

		public override string GraphicName
		{
			get
			{
				if(this._stateDataRow.IsGraphicNameNull())
				{
					return string.Empty;
				}
				else
				{
					return this._stateDataRow.GraphicName;
				}
			}
		}

		/// <summary>
		/// Deserialize calls NewRow on this table, so it must have the BindingType columns in the
		/// serialized order.
		/// </summary>
		protected internal override DataTable TemplateTable
		{
			get
			{
				return OptionsEngine.DataTemplate.BindingType;
			}
		}

		protected internal override DataRow OptionDataRow
		{
			get
			{
				return _stateDataRow;
			}
			set
			{
				// Assigning any row that is not a BindingTypeRow throws InvalidCastException.
				_stateDataRow = (OptionsEngineDS.BindingTypeRow) value;
			}
		}
		
	}

}
