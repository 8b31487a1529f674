/*
 * Every read, enumeration and sync call goes straight to the wrapped list. The IList mutators are
 * implemented explicitly, so they are reachable only through an IList reference, and there they
 * throw NotSupportedException. The public surface offers only reads. IsReadOnly and IsFixedSize
 * both report true, so callers that check them before writing leave the view alone.
 */
using System;
using System.Collections;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// A read-only view of a list. It reads through to the list it wraps, so items added to that
	/// list later show up here; every change made through the view is refused.
	/// </summary>
	public class ROCollection : IROCollection, IList
	{
		private IList _innerList;

		public ROCollection(IList innerList)
		{
			// Rejecting null here lets every member below use _innerList without its own check.
			if (innerList == null)
				throw new ArgumentNullException("innerList");
			_innerList = innerList;
		}

		#region IROCollection Members

		public object this[int Index]
		{
			get { return _innerList[Index]; }
		}

		public bool Contains(object Value)
		{
			return _innerList.Contains(Value);
		}

		#endregion

		#region IList Members

		object IList.this[int Index]
		{
			get { return _innerList[Index]; }
			// This setter is reachable only by casting to IList; the public indexer above has no
			// setter at all.
			set { throw new NotSupportedException("The collection is read-only."); }
		}

		public int IndexOf(object Value)
		{
			return _innerList.IndexOf(Value);
		}

		public bool IsReadOnly
		{
			get { return true; }
		}

		public bool IsFixedSize
		{
			// This reports true even though Count follows the wrapped list and grows when that
			// list does.
			get { return true; }
		}

		int IList.Add(object Value)
		{
			throw new NotSupportedException("The collection is read-only.");
		}

		void IList.Insert(int Index, object Value)
		{
			throw new NotSupportedException("The collection is read-only.");
		}

		void IList.Remove(object Value)
		{
			throw new NotSupportedException("The collection is read-only.");
		}

		void IList.RemoveAt(int Index)
		{
			throw new NotSupportedException("The collection is read-only.");
		}

		void IList.Clear()
		{
			throw new NotSupportedException("The collection is read-only.");
		}

		#endregion

		#region ICollection Members

		public int Count
		{
			get { return _innerList.Count; }
		}

		public bool IsSynchronized
		{
			get { return _innerList.IsSynchronized; }
		}

		public object SyncRoot
		{
			get { return _innerList.SyncRoot; }
		}

		public void CopyTo(Array array, int index)
		{
			_innerList.CopyTo(array, index);
		}

		public IEnumerator GetEnumerator()
		{
			// This is the wrapped list's own enumerator, so changing that list mid-loop behaves
			// exactly as that list's enumerator does.
			return _innerList.GetEnumerator();
		}

		#endregion
	}
}
