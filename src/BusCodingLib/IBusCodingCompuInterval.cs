using System;

namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Describes the interface of a Bus Coding CompuInterval element.
    /// A CompuInterval conserns value interval of a source Signal,
    /// which will be converted into a sepecified datatype.
    /// </summary>
    public interface IBusCodingCompuInterval
    {
        /// <summary>
        /// Unit of the converted signal value.
        /// </summary>
        string ConvertedUnit { get; }

        /// <summary>
        /// Type of the computation.
        /// </summary>
        BusCodingCompuInterval.BusCodingCompuType CompuType { get; }

        /// <summary>
        /// Datatype of the source signal value.
        /// </summary>
        BusCoding.BusCodingDataType SourceDataType { get; }

        /// <summary>
        /// Datatype of the converted signal value.
        /// </summary>
        BusCoding.BusCodingDataType ConvertedDataType { get; }

        /// <summary>
        /// Lower limit of this CompuInterval.
        /// </summary>
        object LowerLimit { get; }

        /// <summary>
        /// Type of interval at the lower limit.
        /// </summary>
        BusCodingInterval.BusCodingIntervalType LowerLimitIntervalType { get; }

        /// <summary>
        /// Upper limit of this CompuInterval.
        /// </summary>
        object UpperLimit { get; }

        /// <summary>
        /// Type of interval at the upper limit.
        /// </summary>
        BusCodingInterval.BusCodingIntervalType UpperLimitIntervalType { get; }

        /// <summary>
        /// An extensive description of this compu interval.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Calculates the converted value of a sourceValue.
        /// Caller has to make sure that the given sourceValue is within this CompuInterval.
        /// </summary>
        /// <param name="sourceValue">A valid sourceValue with the SourceDatatype of the CompuIntervals Coding.</param>
        /// <returns>The converted value of the source value.</returns>
        object ConvertedValue(object sourceValue);

        /// <summary>
        /// Return the source value of a converted value.
        /// Caller has to make sure that the given sourceValue is within this CompuInterval.
        /// </summary>
        /// <param name="convertedValue">The converted value.</param>
        /// <returns>The source value of the converted value.</returns>
        object SourceValue(object convertedValue);

        /// <summary>
        /// Checks if the given source value is within this CompuInterval.
        /// </summary>
        /// <param name="sourceValue">A valid source value with the datatype of the compu-interval's Coding.</param>
        /// <returns>Is the source value within this CompuInterval?</returns>
        bool SourceIsInCompuInterval(object sourceValue);

        /// <summary>
        /// Checks if the given converted value has its source value within this CompuInterval.
        /// </summary>
        /// <param name="convertedValue">A valid converted value with the ConvertedDataType of the compu-interval's Coding.</param>
        /// <returns>Has the source value of the converted value this CompuInterval?</returns>
        bool ConvertedIsInCompuInterval(object convertedValue);

        /// <summary>
        /// Returns a description of the value conversion for the given sourceValue.
        /// </summary>
        /// <param name="sourceValue">A valid source value with the datatype of the compu-interval's Coding.</param>
        /// <returns>Returns a the description of the source value in the converted unit. The source value must be within this CompuInterval.
        /// Use the CompuInterval.IsInterval methods to check this on before calling.</returns>
        string DescriptionWithValues(object sourceValue);
    }
}
