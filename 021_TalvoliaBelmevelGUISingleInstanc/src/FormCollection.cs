/*
 * Gives a Form-typed face to CollectionBase's untyped inner list. Every member casts or forwards
 * to List, and the nested enumerator lets foreach yield Form items without the caller casting.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace Talvolia.Belmevel.GUI.SingleInstanceFramework
{
	[Serializable()]
	public class FormCollection : CollectionBase {
		public FormCollection() {}
		/// <summary>
		/// Adds the source items one by one, in order; a null argument throws when AddRange reads
		/// its Count.
		/// </summary>
		public FormCollection(FormCollection value) {AddRange(value);}
		public FormCollection(Form[] value) {AddRange(value);}
 
		public Form this[int index] {
			// Throws InvalidCastException if a non-Form item was stored through the untyped IList
			// view of the base class.
			get {return ((Form) (List[index]));}
			set {List[index] = value;}
		}
 
		public int Add(Form value) {return(List.Add(value));}
 
		public void AddRange(Form[] value) {
			for (int i = 0; i < value.Length; i = i + 1) {Add(value[i]);}
		}
 
		public void AddRange(FormCollection value) {
			for (int i = 0; i < value.Count; i = i + 1) {Add(value[i]);}
		}
 
		public bool Contains(Form value) {return(List.Contains(value));}
 
		public void CopyTo(Form[] array, int index) {((ICollection) (List)).CopyTo(array, index);}
 
		public int IndexOf(Form value) {return(List.IndexOf(value));}
 
		public void Insert(int index, Form value) {List.Insert(index, value);}
 
		/// <summary>
		/// Hides the base GetEnumerator so that foreach gets typed Form items.
		/// </summary>
		public FormEnumerator GetEnumerator() {return new FormEnumerator(this);}
 
		public void Remove(Form value) {List.Remove(value);}
 
		public class FormEnumerator : IEnumerator {
			IEnumerator baseEnumerator;
			IEnumerable temp;

			public FormEnumerator(FormCollection mappings) {
				this.temp = mappings;
				// Going through IEnumerable reaches CollectionBase's own enumerator; calling
				// GetEnumerator on the collection itself would only build another FormEnumerator.
				this.baseEnumerator = temp.GetEnumerator();
			}

			public Form Current {
				get {return ((Form) (this.baseEnumerator.Current));}
			}

			object IEnumerator.Current {
				get {return(this.baseEnumerator.Current);}
			}
	
			public bool MoveNext() {return(this.baseEnumerator.MoveNext());}
 
			bool IEnumerator.MoveNext() {return(this.baseEnumerator.MoveNext());}
	
			public void Reset() {this.baseEnumerator.Reset();}
	
			void IEnumerator.Reset() {this.baseEnumerator.Reset();}
		}
	}
}
