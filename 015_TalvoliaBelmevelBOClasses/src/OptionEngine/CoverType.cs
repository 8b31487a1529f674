/*
 * Wraps a single CoverType data row as an option list item. Value, Name and Description are read
 * straight from the row. CoverTypeID, IsNone and AllowCoverColor are derived from Value.
 */
using System;
using System.Data;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	[OptionClass( OptionType.CoverType, "CoverType" )]
	public class CoverType  :  BaseOptionsListItem, ICoverType
	{
	    // ========== Private Members ===========
		private OptionsEngineDS.CoverTypeRow _stateDataRow;
		 
		/// <summary>
		/// Keeps callers from building an item with no backing row.
		/// </summary>
		private CoverType()
		{}

		public CoverType(OptionsEngineDS.CoverTypeRow drwState)
		{
			// A null row is rejected, since every property reads from it.
			if(drwState == null)
				throw new System.ArgumentNullException(typeof(OptionsEngineDS.CoverTypeRow).FullName);

			_stateDataRow   = drwState;
		}
		
		//ICoverType Members

        public CoverTypeEnum CoverTypeID
        {
            get { return (CoverTypeEnum)Value; }
        }

        public bool IsNone
        {
            get { return CoverTypeID == CoverTypeEnum.None; }
        }

        public bool AllowCoverColor
        {
            // Only the Heavy cover type lets a cover color be chosen; any other type, None
            // included, reports false.
            get { return CoverTypeID == CoverTypeEnum.Heavy; }
        }

        #region BaseOptionsListItem Members

        protected internal override System.Data.DataTable TemplateTable
        {
            get { return OptionsEngine.DataTemplate.CoverType; }
        }

        protected internal override System.Data.DataRow OptionDataRow
        {
            get { return _stateDataRow; }
            set { _stateDataRow = (OptionsEngineDS.CoverTypeRow)value; }
        }

        public override int Value
        {
            get { return _stateDataRow.CoverTypeID; }
        }

        public override string Name
        {
            // Name and Description both return the row's Description.
            get { return _stateDataRow.Description; }
        }

        public override string Description
        {
            get { return _stateDataRow.Description; }
        }

        public override string GraphicName
        {
            get { return String.Empty; }
        }

        #endregion

        #region IOptionsListItem Members

        /// <summary>
        /// Two items are equal when their cover type IDs match, even if they wrap different row
        /// objects.
        /// </summary>
        public override bool Equals(object obj)
        {
            CoverType ct = obj as CoverType;
            if (ct == null)
                return false;
            return CoverTypeID.Equals(ct.CoverTypeID);
        }

        #endregion
	}
}
