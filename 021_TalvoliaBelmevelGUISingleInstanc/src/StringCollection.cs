/*
 * Holds strings in CollectionBase's untyped inner list. Each typed member forwards to List and
 * casts on read, and the nested enumerator gives foreach string items. The startup event data uses
 * it to keep its copy of the command arguments.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace Talvolia.Belmevel.GUI.SingleInstanceFramework
{
	[Serializable()]
	public class StringCollection : CollectionBase {
		public StringCollection() {}
		public StringCollection(StringCollection value) {AddRange(value);}
		/// <summary>
		/// Copies the array items in order; a null array throws when AddRange reads its Length.
		/// </summary>
		public StringCollection(string[] value) {AddRange(value);}
 
		public string this[int index] {
			// Throws InvalidCastException if something other than a string was stored through the
			// untyped IList view.
			get { return( (string) List[index]);}
			set { List[index] = value;}
		}
 
		public int Add(string value)  { return(List.Add(value)); }
 
		public void AddRange(string[] value) {
			for (int i = 0; i < value.Length; i = i + 1) {Add(value[i]);}
		}
 
		public void AddRange(StringCollection value) {
			for (int i = 0; i < value.Count; i = i + 1) {Add(value[i]);}
		}
 
		public bool Contains(string value) {return(List.Contains(value));}
 
		public void CopyTo(string[] array, int index) {((ICollection) (List)).CopyTo(array, index);}
 
		public int IndexOf(string value) {return(List.IndexOf(value));}
 
		public void Insert(int index, string value) { List.Insert(index, value); }
 
		public StringEnumerator GetEnumerator() {return new StringEnumerator(this);}
 
		public void Remove(string value) {List.Remove(value);}
 
		public class StringEnumerator : IEnumerator {
			IEnumerator baseEnumerator;
			IEnumerable temp;

			public StringEnumerator(StringCollection mappings) {
				this.temp = mappings;
				// The IEnumerable cast reaches CollectionBase's enumerator; calling the typed
				// GetEnumerator instead would only build another StringEnumerator.
				this.baseEnumerator = temp.GetEnumerator();
			}

			/// <summary>
			/// Like the wrapped enumerator, this is invalid before the first MoveNext and after
			/// MoveNext returns false.
			/// </summary>
			public string Current {
				get {return ((string) (this.baseEnumerator.Current));}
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
