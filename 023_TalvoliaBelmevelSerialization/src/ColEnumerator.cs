using System;
using System.Collections;

namespace Talvolia.Belmevel.Serialization {

	/// <summary>
	/// Generic enumerator for collection objects.
	/// </summary>
	public class ColEnumerator : IEnumerator {

		#region Constructors




		#region ColEnumerator(IColEnumerable)
		/// <summary>Constructs a new instance of this type.</summary>
		/// <param name="objEnumerable">The collection to enumerate.</param>
		/// <preconditions>None, this parameter supports <see langword="null"/> value to return a default instance.</preconditions>
		/// <postconditions>None, this will also confirm success of call without exception and return non-null result for any non-null parameters.</postconditions>
		public ColEnumerator(IColEnumerable objEnumerable) {

			// Ref the object over which this item enumerates.
			//
			this.mobjEnumerable = objEnumerable;

			// Position before the first item in the collection.
			//
			this.mintCurIndex = -1;
		}
		#endregion





		#endregion

		#region Fields



		#region int mintCurIndex
		/// <summary>Holds the current index value.</summary>
		/// <see cref="Current" />
		int mintCurIndex;
		#endregion



		#region IColEnumerable mobjEnumerable
		/// <summary>Holds the current enumerable instance.</summary>
		/// <see cref="Current" />
		IColEnumerable mobjEnumerable;
		#endregion

		#endregion

		#region Methods


		#region MoveNext()
		/// <summary>Advances to the next item of the collection.</summary>
		/// <returns>True while the new position is within the collection, False otherwise.</returns>
		public bool MoveNext() {
			// Index -1 is the position before the first item, so the first call moves to 0. The
			// count is read again on every call, so items added or removed while enumerating
			// change where it stops.
			this.mintCurIndex++;
			return (this.mintCurIndex < this.mobjEnumerable.Count);
		}
		#endregion



		#region Reset()
		/// <summary>Resets the position to before the first item.</summary>
		void IEnumerator.Reset() {
			// Only reachable through the IEnumerator interface, because the implementation is
			// explicit.
			this.mintCurIndex = -1;
		}
		#endregion
		#endregion

		#region Properties


		#region Current
		/// <summary>Gets the current item for this step of the enumeration process.</summary>
		/// <value>
		/// <see cref="IEnumerator.Current" />.
		/// This will return an item-instance for the current
		/// index within scope.
		/// </value>
		public object Current {
			get {
				// There is no bounds check here. Reading Current before MoveNext, or after
				// MoveNext returned false, passes -1 or Count to GetItemByIndex, and what happens
				// then is up to the collection.
				return this.mobjEnumerable.GetItemByIndex(this.mintCurIndex);
			}
		}
		#endregion

		#region GetEnumerator()
		/// <summary>Always returns a <see langword="null" /> reference.</summary>
		public IEnumerator GetEnumerator() {
			return null;
		}
		#endregion

		#endregion
	} // ColEnumerator

} // Talvolia.Belmevel.Serialization
