/*
 * Enumerates nothing: MoveNext always returns false and Current is always null, so any loop over
 * it ends at once; Reset does nothing.
 */
using System.Collections;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes
{
    class EmptyEnumerator : IEnumerator
    {
        #region IEnumerator Members

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return false;
        }

        public void Reset()
        {
        }

        #endregion
    }
}
