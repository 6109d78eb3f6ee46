using System;
using System.Collections.Generic;
using System.Linq;

namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Describes the interface of a BusCoding signal element.
    /// A signal is a value of a specific unit with optional codings for source data and converted values.
    /// It may have mode dependant and optional multiplexed (muliplexor, multiplexa) values which are part of mutliplexed PDUs.
    /// It's value may be encoded/decoded within on or more PDUs.
    /// A signal has an optional update bit. If no update bit signal is set the PDU has its own update bit.
    /// </summary>
    public interface IBusSignal
    {
        /// <summary>
        /// Returns true only if the signal was write on a valid raw byte array container  or read from a valid raw byte array.
        /// </summary>
        bool SignalValueValid { get; set; }

        /// <summary>
        /// Returns the number of added codings
        /// </summary>        
        int NumCodings { get; }

        /// <summary>
        /// Returns the unit of the signal.
        /// </summary>
        string Unit { get; }

        /// <summary>
        /// Returns the name of the signal.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Returns the bit length of the signal.
        /// </summary>
        uint BitLength { get; }

        /// <summary>
        /// Returns the signal value as a string together with some informations like the bit length, order and unit.
        /// E.g. 2 bit(s) MSBfirst signal value = 3 [no unit]
        /// </summary>
        string ValueStringLong { get; }

        /// <summary>
        /// Returns the value of the multiplexor if it is one or the value of the multiplexa if it is part of a mux PDU.
        /// </summary>
        long MultiplexorActiveValue { get; }

        /// <summary>
        /// Returns if this signal is the multiplexor of a mutliplexed PDU.
        /// </summary>
        bool IsTheMultiplexor { get; }

        /// <summary>
        /// Returns if this signal is part of a mode dependent PDU.
        /// </summary>
        bool IsModeDependent { get; }

        /// <summary>
        /// Returns while this signal is a signal update flag and has no own update flag signal, if the PDU has an update bit.
        /// </summary>
        bool HasUpdateBitSignal { get; }

        /// <summary>
        /// Returns or sets the update bit of the signal update flag.
        /// </summary>
        bool UpdateBit { get; set; }

        /// <summary>
        /// Returns the optional IBusSignal object of an signal update flag.
        /// </summary>
        IBusSignal UpdateBitSignal { get; }

        /// <summary>
        /// Returns the normalized internal start position for encode and decode operations.
        /// </summary>
        uint StartBitNorm { get; }

        /// <summary>
        /// Returns a short string of this signal. Use ValueStringLong if you need a more informative string.
        /// </summary>
        /// <returns>A strin gof this signal.</returns>
        string toString();

        /// <summary>
        /// Checks if something of the signal has changed between two version.
        /// </summary>
        /// <param name="sig">The signal to compare</param>
        /// <returns>Has something changed with the signal?</returns>
        bool IsEqual(IBusSignal sig);

        /// <summary>
        /// Decode the value of the signal for the data within the specified raw data.
        /// The values of all codings will be updated new.
        /// </summary>
        /// <param name="rawData">The raw data to use.</param>
        void Decode(byte[] rawData);

        /// <summary>
        /// Writes the value of the signal into a specified raw data.
        /// </summary>
        /// <param name="rawData">The target raw data</param>
        /// <exception cref="ArgumentNullException">If the PDUUpdateFlag or the SignalUpdateFlag are missing.</exception>
        void Encode(byte[] rawData);

        /// <summary>
        /// Adds a coding to the signal.
        /// </summary>
        /// <param name="name">The name of the coding.</param>
        /// <param name="canMMSourceDataType">The type of the source.</param>
        /// <param name="sourceBitLen">The bit length of the coded source value. This is used to calculate the bit range of the source in a PDU.</param>
        /// <param name="sourceUnit">The source unit, the signal will be undergone to be coded within a PDU.</param>
        /// <returns>The added IBusCoding.</returns>
        IBusCoding AddCoding(string name, int canMMSourceDataType, uint sourceBitLen, string sourceUnit = "");

        /// <summary>
        /// Adds a coding to the signal.
        /// </summary>
        /// <param name="name">The name of the coding.</param>
        /// <param name="sourceDataType">The type of the source.</param>
        /// <param name="sourceBitLen">The bit length of the coded source value. This is used to calculate the bit range of the source in a PDU.</param>
        /// <param name="sourceUnit">The source unit, the signal will be undergone to be coded within a PDU.</param>
        /// <returns>The added IBusCoding.</returns>
        IBusCoding AddCoding(string name, BusCoding.BusCodingDataType sourceDataType, uint sourceBitLen, string sourceUnit);

        /// <summary>
        /// Returns the coding at the specified index.
        /// Will throw an ArgumentOutOfRangeException if the given index is invalid.
        /// </summary>
        /// <param name="index">The coding index.</param>
        /// <returns>The specified BusCoding object found at the specified index.</returns>
        IBusCoding GetCoding(int index);

        /// <summary>
        /// Sets the value of the signal by a given source coding.
        /// Will throw an inner exception if the given sourceDataType has no coding.
        /// Will always write source value at the first coding.
        /// </summary>
        /// <param name="sourceValue">The new source value.</param>
        /// <param name="sourceDataType">The data type of the source value.</param>
        void SetSignalBySourceValue(object sourceValue, BusCoding.BusCodingDataType sourceDataType);

        /// <summary>
        /// Returns the source value according to the data type only found at the first coding.
        /// </summary>
        /// <param name="sourceDataType">The data type of the source value.</param>        
        /// <param name="bitlen"></param>        
        /// <returns>The source value with according to data type only found at the first coding.</returns>
        object GetSignalSourceValue(BusCoding.BusCodingDataType sourceDataType, uint bitlen);

        /// <summary>
        /// Returns the signal value as of the according coding.
        /// </summary>
        /// <param name="codingIndex">The according coding index.</param>
        /// <returns>The source value of the signal.</returns>
        object GetSignalSourceValue(int codingIndex);

        /// <summary>
        /// Returns the signal value as of the according coding.
        /// </summary>
        /// <param name="codingIndex">The according coding index.</param>
        /// <param name="activeSourceInterval">Output- The IBusCodingInterval compu interval containing the source that was active.</param>
        /// <returns>The source value of the signal.</returns>
        object GetSignalSourceValue(int codingIndex, out IBusCodingInterval activeSourceInterval);

        /// <summary>
        /// Returns the signal value in the compu interval's respective converted unit.
        /// </summary>
        /// <param name="codingIndex">The according coding index.</param>
        /// <returns>The converted value of the signal.</returns>
        object GetSignalConvertedValue(int codingIndex);

        /// <summary>
        /// Returns the signal value in the compu interval's respective converted unit.
        /// </summary>
        /// <param name="codingIndex">The according coding index.</param>
        /// <param name="activeSourceInterval">Output- The IBusCodingInterval compu interval containing the source value that was active.</param>
        /// <returns>The converted value of the signal.</returns>
        object GetSignalConvertedValue(int codingIndex, out IBusCodingCompuInterval activeSourceInterval);

        /// <summary>
        /// Returns the signal value in the compu interval's respective converted unit.
        /// </summary>
        /// <param name="codingIndex">The according coding index.</param>
        /// <param name="activeSourceInterval">Output- The active source interval which contains the source value that was active.</param>
        /// <param name="activeConvertedInterval">Output- The active converted interval which contains the converted value that was active.</param>
        /// <returns>The converted value of the signal.</returns>
        object GetSignalConvertedValue(int codingIndex, out IBusCodingInterval activeSourceInterval, out IBusCodingInterval activeConvertedInterval);

        /// <summary>
        /// Will return a list of converted values for the source, only if this signal values is set.
        /// As the values are returned within a list ojects this may have some time for producing lots of allocations.
        /// </summary>
        /// <param name="codingIndex">The according coding index.</param>
        /// <returns>A list of all compu intervals found within the according coding will check if the source value is within it.
        /// If not it will check all the others and return all matches.</returns>
        List<object> GetSignalConvertedValues(int codingIndex);

        /// <summary>
        /// Will return a list of converted values for all the internal codings for the signal and it's related source value.
        /// As the values are returned within a list ojects this may have some time for producing lots of GC allocations.
        /// </summary>
        /// <returns>A list of converted values for all codings. Use GetCodings() to correlate the values.</returns>
        List<object> GetSignalConvertedValues();

        /// <summary>
        /// Checks if the signal covers the specified bit position.
        /// </summary>
        /// <param name="pduBitPosition">The actual bit position of the PDU to check, same as frame bit position, as we are talking about stdPDU only!.</param>
        /// <param name="dlc">The DLC of the PDU.</param>
        /// <param name="signalBitIndex">The bit index of the signal bit end from LSB0.</param>
        /// <param name="signalBitDescr">Returns the name of the signal.</param>
        /// <returns></returns>
        bool IsCovered(uint pduBitPosition, ushort dlc, out byte signalBitIndex, out string signalBitDescr);

        /// <summary>
        /// Returns a toString string. Always the best, but slowest (reflections) way to get informations about an Object. Useful for debugging.
        /// </summary>
        string InternalTypeDescr { get; }        

    }
}
