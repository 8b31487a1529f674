using System;
using System.Collections;

namespace Talvolia.Belmevel.Common
{
    /// <summary>
    /// A virtual read-only collection base class.
    /// </summary>
    public abstract class BaseCollection : IColEnumerable, IList
    {
        public BaseCollection()
        {
        }

        /// <summary>
        /// Must be overriden by any sub-class to provide the item of the given index.
        /// </summary>
        protected abstract object GetItemByIndex(int Index);

        /// <summary>
        /// Must be overriden by any sub-class to provide the correct item collection count.
        /// </summary>
        public abstract int Count { get; }

        /// <summary>
        /// Interface required to set method access to public.
        /// </summary>
        object IColEnumerable.GetItemByIndex(int Index)
        {
            // Call the abstract function
            return GetItemByIndex(Index);
        }

        /// <summary>
        /// Provide an enumerator for the collection. Using the IColEnumerable
        /// interface insures that only the Count and GetItemByIndex need to be
        /// overriden by the subclass.
        /// </summary>
        public virtual IEnumerator GetEnumerator()
        {
            // Each Current call goes back to GetItemByIndex through IColEnumerable, so a subclass
            // only has to supply Count and GetItemByIndex to be enumerable.
            return new ColEnumerator(this);
        }

        #region IList Members
        // Standard IList interface support
        // GetEnumerator, Count and Item getter implemented above.

        bool IList.IsReadOnly
        {
            get { return true; }
        }

        /// <summary>
        /// Reads go to GetItemByIndex. Every mutating IList member throws FieldAccessException,
        /// which matches IsReadOnly and IsFixedSize both returning true.
        /// </summary>
        object IList.this[int index]
        {
            get { return GetItemByIndex(index); }
            set { throw new System.FieldAccessException("This collection is read-only"); }
        }

        void IList.RemoveAt(int index)
        {
            throw new System.FieldAccessException("This collection is read-only");
        }

        void IList.Insert(int index, object value)
        {
            throw new System.FieldAccessException("This collection is read-only");
        }

        void IList.Remove(object value)
        {
            throw new System.FieldAccessException("This collection is read-only");
        }

        /// <summary>
        /// Built on IndexOf, so an override of IndexOf changes Contains as well.
        /// </summary>
        public virtual bool Contains(object value)
        {
            return (IndexOf(value) >= 0);
        }

        void IList.Clear()
        {
            throw new System.FieldAccessException("This collection is read-only");
        }

        /// <summary>
        /// Linear scan in enumeration order. i counts the items seen, so the first match's position
        /// is returned, or -1 when nothing matches. Equals is called on the stored item, not on
        /// value.
        /// </summary>
        public virtual int IndexOf(object value)
        {
            int i = -1;
            foreach (object o in this)
            {
                i++;
                if (o.Equals(value)) return i;
            }
            return -1;
        }

        int IList.Add(object value)
        {
            throw new System.FieldAccessException("This collection is read-only");
        }

        bool IList.IsFixedSize
        {
            get { return true; }
        }

        #endregion

        #region ICollection Members

        bool ICollection.IsSynchronized
        {
            get { return true; }
        }

        /// <summary>
        /// A null array is ignored. Items go to consecutive slots starting at index, so the array
        /// needs index + Count slots or SetValue throws.
        /// </summary>
        public virtual void CopyTo(Array array, int index)
        {
            if (array == null) return;

            int i = 0;
            foreach (object o in this)
            {
                array.SetValue(o, (index + i));
                i++;
            }
        }

        object ICollection.SyncRoot
        {
            get { return null; }
        }

        #endregion
    }
}
