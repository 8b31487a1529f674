using System;
using System.Collections;

namespace Talvolia.Belmevel.Serialization {
	/// <summary>Simple interface defines an enumerable collection.</summary>
	public interface IColEnumerable : IEnumerable {

		#region Methods


		#region object GetItemByIndex(int)
		/// <summary>Gets the item at the particular index for this
		/// instance.</summary>
		/// <param name="index">Index position of this item in this
		/// collection.</param>
		/// <value>Identifies the item in this collection at the index provided.</value>
		/// <preconditions>None, this parameter supports 
		/// <see langword="null" /> value to return a default instance.</preconditions>
		/// <postconditions>None, this will also confirm success of call without 
		/// exception and return non-null result for any non-null parameters.</postconditions>
		object GetItemByIndex(int index);
		#endregion




		#endregion




		#region Properties




		#region int Count
		/// <summary>Gets the number of items in this instance.</summary>
		/// <value>Identifies the number of items in this collection.
		/// The lower bounds of this value is always zero.</value>
		int Count {
			// Expected to stay at zero or above. ColEnumerator stops once its index reaches this
			// value.
			get;
		}
		#endregion




		#endregion
	} // IColEnumerable
} // Talvolia.Belmevel.Serialization
