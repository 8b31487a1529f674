/*
 * Steps through any IColEnumerable by position, rereading Count on every MoveNext and fetching
 * Current through GetItemByIndex, so a source only has to supply those two members.
 */
using System;
using System.Collections;

namespace Talvolia.Belmevel.Common
{
    public class ColEnumerator : IEnumerator
    {
        private int mintCurIndex;
        private IColEnumerable mobjEnumerable;

        public ColEnumerator(IColEnumerable objEnumerable)
        {
            mobjEnumerable = objEnumerable;
            // Starts one before the first item, so the first MoveNext lands on index 0; Reset
            // returns to this same starting point.
            mintCurIndex = -1;
        }

        public bool MoveNext()
        {
            mintCurIndex = mintCurIndex + 1;
            return (mintCurIndex < mobjEnumerable.Count);
        }

        public object Current
        {
            get { return mobjEnumerable.GetItemByIndex(mintCurIndex); }
        }

        void IEnumerator.Reset()
        {
            mintCurIndex = -1;
        }

        public IEnumerator GetEnumerator()
        {
            return null;
        }
    }
}
