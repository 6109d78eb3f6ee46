using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data
{
    /// <summary>
    /// Describes the identifier of a frame.
    /// </summary>
    public interface IFrameIdentifier : IComparable, IFormattable
    {
        /// <summary>
        /// Returns the identifier value.
        /// </summary>
        long GetIdentifier();

        /// <summary>
        /// Formats the identifier.
        /// </summary>
        string ToString(string format, IFormatProvider formatProvider);
    }
}
