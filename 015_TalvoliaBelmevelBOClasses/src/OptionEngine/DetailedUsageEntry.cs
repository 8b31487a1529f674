/*
 * Exposes one denormalized usage row as IDs plus the binding and printing option objects it refers
 * to.
 */
using System;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	public class DetailedUsageEntry
	{

		private OptionsEngineDS.OptionUsageDenormRow _stateDataRow;

		internal DetailedUsageEntry(OptionsEngineDS.OptionUsageDenormRow stateDataRow)
		{
			if (null==stateDataRow) throw new ArgumentNullException(typeof(OptionsEngineDS.OptionUsageDenormRow).FullName);
			_stateDataRow=stateDataRow;
		}

 
		public int BindingOptionID
		{
			get
			{
				return _stateDataRow.BindingOptionID;
			}
		}

		public int PrintOptionGroupID
		{
			get
			{
				return _stateDataRow.PrintOptionGroupID;
			}
		}


		public Interfaces.IBindingOption Binding
		{
			get
			{
				OptionsEngineDS.BindingOptionRow rowOptionBinding;
				try{
					// Tries the parent row through the relation; if that throws or yields null,
					// the option is fetched from the engine by its ID instead.
					rowOptionBinding=_stateDataRow.BindingOptionRow;
				}catch {
					rowOptionBinding=null;
				}
			
				if (null==rowOptionBinding)
				{
					return OptionsEngine.Instance.GetBindingOption(this.BindingOptionID);
				}else{
					return new BindingOption(rowOptionBinding);
				}
			}
		}

		public Interfaces.IPrintOptionInfo Printing
		{
			get
			{
				OptionsEngineDS.PrintOptionGroupRow rowPrintOptionGroup;
				try{
				// Uses the same fallback as Binding: the related row first, then a lookup by
				// PrintOptionGroupID.
				rowPrintOptionGroup=_stateDataRow.PrintOptionGroupRow;
				}catch {
					rowPrintOptionGroup=null;
				}
				if (null==rowPrintOptionGroup)
				{
					return OptionsEngine.Instance.GetPrintOptionInfo(this.PrintOptionGroupID);
				}else{
					return new PrintOptionInfo(rowPrintOptionGroup);
				}
			}
		}

		public bool IsAvailable
		{
			get
			{
				// A row with no IsAvailable value counts as available.
				if (_stateDataRow.IsIsAvailableNull()) return true;
				return (this._stateDataRow.IsAvailable);
			}
		}
 
		internal OptionsEngineDS.OptionUsageDenormRow GetState()
		{
			// Returns the wrapped row itself, so changes to it show through this entry.
			return _stateDataRow;
		}
	}
}
