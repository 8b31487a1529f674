/*
 * Holds the objects produced by one deserialization run. Every object is keyed by its
 * SerialObjectKey, and the objects added without a parent are also kept, in the order they were
 * added, as the roots. The integer indexer and Count cover only the roots. Key lookup,
 * ToArrayList(true) and RecursiveCount cover every object. Add rejects empty keys and duplicate
 * keys, so each key maps to one object.
 */
using System;
using System.Collections;

namespace Talvolia.Belmevel.Serialization {

	internal class DeserialResultSet
		: Talvolia.Belmevel.Common.BaseCollection
		, IDeserialResultSet
		, IEnumerable {

		/// <summary>
		/// All added objects. SerialObjectKey hashes and compares by its ToString text, so two keys
		/// with the same trimmed table name and ID find the same entry.
		/// </summary>
		private Hashtable mcolDeserials = null;

		/// <summary>
		/// Only objects added with HasParent false, in the order they were added.
		/// </summary>
		private ArrayList mcolRootObjects = null;

		public DeserialResultSet(){

			mcolDeserials = new Hashtable();

			mcolRootObjects = new ArrayList();
		}

		public void Add(object objDeserialized, SerialObjectKey Key, bool HasParent){

			if (Key.IsEmpty){
				
				throw new ArgumentException("May not use instance of " + typeof(SerialObjectKey).FullName + " with IsEmpty == true for uniquely identifying a deserialized object being added to a " + this.GetType().FullName + ".");
			}
 
			if (mcolDeserials.ContainsKey(Key)){

				throw new Exception("A deserialized object of the specified " + ((Key.GetType()).Name) + " has already been added to this " + this.GetType().FullName + ".");
			}

			mcolDeserials.Add(Key, objDeserialized);

			// An object with at least one parent relation is stored only in the keyed table, so it
			// never counts as a root.
			if (!HasParent){

				mcolRootObjects.Add(objDeserialized);
			}
		}

		public bool Contains(SerialObjectKey Key){

			return mcolDeserials.ContainsKey( Key );
		}

		public object this[int Index] {

			get {

				return mcolRootObjects[Index];
			}
		}

		public object this[SerialObjectKey Key]{

			get{

				// A missing key gives null rather than an exception.
				if ( this.Contains(Key) ){

					return mcolDeserials[Key];
				}

				return null;
			}
		}

		protected override object GetItemByIndex(int Index) {
			
			return this[Index];
		}

		/// <summary>
		/// With Recursive set, this returns every object in Hashtable enumeration order, which does
		/// not follow the order they were added. Otherwise it returns a shallow copy of the root
		/// list in the order the roots were added.
		/// </summary>
		public ArrayList ToArrayList(bool Recursive){

			if (mcolDeserials.Count == 0){

				return new ArrayList();
			}

			if (Recursive){

				ArrayList arlRet = new ArrayList();

				ArrayList arlKeys = new ArrayList(mcolDeserials.Keys);

				foreach (object objItem in arlKeys){

					arlRet.Add(mcolDeserials[objItem]);
				}

				return arlRet;
			}
			else {

				return (ArrayList)mcolRootObjects.Clone();
			}
		}

		/// <summary>
		/// This counts roots only. For example, a parent with three children added gives Count 1
		/// and RecursiveCount 4.
		/// </summary>
		public override int Count {

			get {

				return mcolRootObjects.Count;
			}
		}

		public int RecursiveCount {

			get {

				return mcolDeserials.Count;
			}
		}
	}
}
