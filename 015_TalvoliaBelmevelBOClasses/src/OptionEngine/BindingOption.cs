/*
 * Wraps one binding option row from the options engine dataset and exposes it through
 * IBindingOption, reading the row afresh on every property access. Null columns are mapped to
 * defaults: an open sheet count range, an Unspecified cover type, or no cover color. ToString
 * reports a missing cover color as applying to all remaining colors.
 */
using System;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	public class BindingOption : IBindingOption
	{

		private OptionsEngineDS.BindingOptionRow _stateDataRow;


 
		public BindingOption(OptionsEngineDS.BindingOptionRow drwState)
		{

			_stateDataRow = drwState;
		}

		public OptionsEngineDS.BindingOptionRow GetState()
		{
			return _stateDataRow;
		}



		#region IBindingOption Members

		public ISKUValue BindingSKU
		{
			// Each read builds a new SKUValue wrapper around the column, so callers get a new
			// object every time.
			get { return new SKUValue(_stateDataRow.BindingSKU); }
		}


		public IBindingType BindingType
		{
			get { return new BindingType(_stateDataRow.BindingTypeRow); }
		}

		public CoverTypeEnum CoverTypeID
		{
			get
			{	
				// A missing cover type means the option has no cover, reported as Unspecified
				// rather than failing on the null column.
				if (_stateDataRow.IsCoverTypeIDNull())
				{
					return CoverTypeEnum.Unspecified;
				}
				else
				{
					return (CoverTypeEnum)_stateDataRow.CoverTypeID;
				}
			}
		}


		public int MinSheetCount
		{
			get
			{
				if (_stateDataRow.IsMinSheetCountNull())
				{
					// A missing minimum becomes Int32.MinValue, so any sheet count passes the
					// lower bound.
					return Int32.MinValue;
				}
				else
				{
					return _stateDataRow.MinSheetCount;
				}
			}
		}


		public int BindingOptionID
		{
			get { return _stateDataRow.BindingOptionID; }
		}



		public ICoverColorType CoverColor
		{
			get
			{
				if (_stateDataRow.IsCoverColorIDNull())
				{
					// No cover color ID means the option is not tied to one color.
					return null;
				}

				OptionsEngineDS.CoverColorOptionRow csrCoverColor;

				// If reading the related color row throws, the color is looked up by its ID
				// through the engine instead.
				try
				{
					csrCoverColor = _stateDataRow.CoverColorOptionRow;
				}
				catch 
				{
					csrCoverColor = null;
				}

				if (csrCoverColor != null)
				{
					return new CoverColorListItem(csrCoverColor);
				}
				
				else
				{
					return OptionsEngine.Instance.GetCoverColor(_stateDataRow.CoverColorID);
				}
			}
		}



		public int MaxSheetCount
		{
			get
			{
				if (_stateDataRow.IsMaxSheetCountNull())
				{
					// A missing maximum becomes Int32.MaxValue, leaving the range open above. With
					// both bounds null, the option covers every sheet count.
					return Int32.MaxValue;
				}
				else
				{
					return _stateDataRow.MaxSheetCount;
				}
			}
		}
		
		#endregion

		public override string ToString() 
		{			
			
			string strValue = "[" + this.GetType().Name + "]  " + 
				"Binding Type - " + BindingType + 
				", Cover Type - " + CoverTypeID + 
				", Sheet Count - " + MinSheetCount + " to " + MaxSheetCount + 
				", C - " + MaxSheetCount;
			
			if (CoverColor != null)
			{
				strValue += ", Cover Color - " + CoverColor.Name;
			}
			else
			{
				strValue += ", Cover Color - ALL REMAINING";
			}

			return strValue;
		}



	}
}
