using System;
using System.Collections.Generic;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    /// <summary>
    /// This class is used for sorting/comparing lines according to the application time.
    /// </summary>
    class GenericLogFileLineContainerApplicationTimeComparer : IComparer<IGenericLogFileLineContainer>
    {
        /// <summary>
        /// Performs a comparison on application time
        /// </summary>
        public int Compare(IGenericLogFileLineContainer x, IGenericLogFileLineContainer y)
        {
            // A null on either side counts as equal to anything, so nulls keep no fixed place in a
            // sort.
            if (x == null || y == null)
                return 0;

            return x.ApplicationTime.CompareTo(y.ApplicationTime);
        }
    }
}
