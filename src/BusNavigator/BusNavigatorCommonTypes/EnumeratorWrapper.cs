/*
 * Forwards Current, MoveNext and Reset to an enumerator given at construction, putting an
 * EmptyEnumerator in its place when that argument is null, so callers can loop over the wrapper
 * without a null check.
 */
using System.Collections;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes
{
    public class EnumeratorWrapper : IEnumerator
    {
        private IEnumerator internalEnumerator;

        public EnumeratorWrapper(IEnumerator usedEnumerator)
        {
            // Without this substitution a null source would fail with a NullReferenceException on
            // the first MoveNext; with it, the sequence is simply empty.
            if (usedEnumerator == null)
                this.internalEnumerator = new EmptyEnumerator();
            else
                this.internalEnumerator = usedEnumerator;
        }
        #region IEnumerator Members

        public object Current
        {
            get { return internalEnumerator.Current; }
        }

        public bool MoveNext()
        {
            return internalEnumerator.MoveNext();
        }

        public void Reset()
        {
            internalEnumerator.Reset();
        }

        #endregion
    }
}
