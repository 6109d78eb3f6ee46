namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Describes the interface of a BusCodingInterval.
    /// </summary>
    public interface IBusCodingInterval
    {
        /// <summary>
        /// Checks the the validity of the coded signal value, like that it is not an error code.
        /// For now it is only checked for unsigned datatypes if the datatype value is in the range of missing, error, reserved or out of range.
        /// </summary>                    
        BusCodingInterval.BusCodingValidity Validity { get; }

        /// <summary>
        /// Data type of this interval
        /// </summary>
        BusCoding.BusCodingDataType DataType { get; }

        /// <summary>
        /// Returns the lower limit
        /// </summary>
        object LowerLimit { get; }

        /// <summary>
        /// Returns the type of the lower interval.
        /// </summary>
        BusCodingInterval.BusCodingIntervalType LowerLimitIntervalType { get; }

        /// <summary>
        /// Returns the upper limit
        /// </summary>
        object UpperLimit { get; }

        /// <summary>
        /// Returns the type of the upper interval.
        /// </summary>
        BusCodingInterval.BusCodingIntervalType UpperLimitIntervalType { get; }

        /// <summary>
        /// Additional description
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Checks if the given value is within this interval.
        /// </summary>
        /// <param name="value">The value to test.</param>
        /// <returns>Is the given value within this interval?</returns>
        bool IsInInterval(object value);
    }
}
