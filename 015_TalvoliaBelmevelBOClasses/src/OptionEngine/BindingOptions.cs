/*
 * A read-only list of binding options stands over an array of BindingOptionRow. A null array is
 * refused, but an empty one is allowed. Each indexer call wraps the row in a new BindingOption,
 * and GetState hands back the same array that was passed in.
 */
using System;
using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	internal class BindingOptions : BaseCollection, IBindingOptions 
	{

		public BindingOptions(OptionsEngineDS.BindingOptionRow[] adrwItemState)
			: base()
		{
			if(adrwItemState == null)
			{
				throw new ArgumentNullException("Source " 
					+ typeof(OptionsEngineDS.BindingOptionRow).Name + " Array");
			}
			madrwItemState = adrwItemState;
		}

		public override int Count
		{
			get
			{
				return madrwItemState.Length;
			}
		}

		public IBindingOption this[int Index]
		{
			get
			{
				return new BindingOption(madrwItemState[Index]);
			}
		}

		protected override object GetItemByIndex(int Index)
		{
			return this[Index];
		}

		internal OptionsEngineDS.BindingOptionRow[] GetState()
		{
			return madrwItemState;
		}

		private OptionsEngineDS.BindingOptionRow[] madrwItemState;

	}

}
