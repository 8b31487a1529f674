using System;
using Talvolia.Belmevel.Common; // Where BaseCollection is found
using Talvolia.Belmevel.BO.Interfaces; // Where Interface IBindingOptions is found

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	/// <summary>
	/// This IBindingOptions collection provides readonly access to the OptionsEngineDS.BindingOptionGroupMapRow[] array items.
	/// </summary>
	/// <remarks>
	/// <h3>Release History</h3>
	/// <p>
	/// <table width="90%">
	///  <tr><td class="TableHdrRow" colSpan="3">Release Comments </td></tr>
	///  <tr><td class="RowHead">Release 2.0.1120</td><td></td><td class="Row"> First Release</td></tr>
	/// </table>
	/// </p>
	/// </remarks>
	/// 
	internal class MappedBindingOptions : BaseCollection, IBindingOptions
	{
		//-----------------------------------------------------------
		// Fields

		OptionsEngineDS.BindingOptionGroupMapRow[] madrwItemState;

		//-----------------------------------------------------------
		// Constructors

		//----------------------------------
		// Constructor #1

		internal MappedBindingOptions(OptionsEngineDS.BindingOptionGroupMapRow[] adrwItemState)
		{
			// Null is refused here so Count and the indexer never need to check for it.
			if (adrwItemState == null)
				throw new System.ArgumentNullException("Source " + typeof(OptionsEngineDS.BindingOptionGroupMapRow).Name + " Array");

			// The array is kept by reference, not copied, so later changes to the caller's array
			// show through Count and the indexer.
			madrwItemState = adrwItemState;
		}


		//-----------------------------------------------------------
		// Public Properties

		/// <summary>
		/// Returns total number of rows in the source row array
		/// </summary>
		public override int Count
		{
			get
			{
				return madrwItemState.Length;
			}
		}

		//-----------------------------------------------------------
		// Public Methods

		//----------------------------------
		// Implementation of IBindingOptions
		
		/// <summary>
		/// Provides indexed access to the BindingOptionGroupMapRow.BindingOptionRow items (returning IBindingOption objects) .
		/// </summary>
		/// <param name="Index">The position of a BindingOptionGroupMapRow.BindingOptionRow within this array</param>
		public IBindingOption this[int Index]
		{
			get
			{
				// Each read builds a new BindingOption wrapper around the mapped row, so two reads
				// of the same index return different objects.
				return new BindingOption(madrwItemState[Index].BindingOptionRow);
			}
		}

		//-----------------------------------------------------------
		// Internal Methods

		//----------------------------------
		// Utilities

		/// <summary>
		/// Utility routine that returns a copy of the contents of this BindingOptions collection
		/// </summary>
		internal BindingOptions Clone()
		{
			OptionsEngineDS.BindingOptionDataTable             dtblRetVal              = new OptionsEngineDS.BindingOptionDataTable();
			OptionsEngineDS.BindingOptionRow[]                 dbrwItemsState          = new OptionsEngineDS.BindingOptionRow[madrwItemState.Length];
			
			// Starts at -1 because it is incremented before use, so the first row lands at index
			// 0.
			int intCntr = -1;
			foreach (OptionsEngineDS.BindingOptionGroupMapRow dbrwItemState in madrwItemState)
			{
				++intCntr;
				// Only the row references are copied; the returned collection shares the same
				// BindingOptionRow objects.
				dbrwItemsState[intCntr] = dbrwItemState.BindingOptionRow;
			}

			return new BindingOptions(dbrwItemsState);
		}

		//-----------------------------------------------------------
		// Protected Methods

		//----------------------------------
		// Overriden BaseCollection

		protected override object GetItemByIndex(int Index)
		{
			return this[Index];
		}
	}
}
