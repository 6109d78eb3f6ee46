using System;
using System.Collections.Generic;
using System.Linq;

namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Describes the interface of a BusCoding basic protocol data unit.
    /// </summary>
    public interface IBusLPDU
    {
        /// <summary>
        /// The name of this protocol data unit.
        /// </summary>
        string LPDUName { get; }

        /// <summary>
        /// Flag if byte order in this LPDU is high-to-low or low-to-high order.
        /// </summary>
        bool IsHighLowByteOrder { get; }

        /// <summary>
        /// The number of bytes of this PDU.
        /// </summary>
        byte LPDUNumBytes { get; }

        /// <summary>
        /// Return the internal raw data.
        /// </summary>
        byte[] RawDataCache { get; }

        /// <summary>
        /// The bit signal value which indicates that the LPDU or a signal within the PDU is updated. May be null, if this is unspecified or not supported for this PDU.
        /// </summary>
        IBusSignal UpdateBitSignal { get; }

        /// <summary>
        /// Test if this PDU has a signal update bit.
        /// </summary>
        bool HasUpdateBitSignal { get; }

        /// <summary>
        /// Adds an other IBusSignal. Will check if the signal is within the PDU.
        /// Will be set as a children PDU.
        /// </summary>
        /// <param name="signal">The IBusSignal</param>
        void AddSignal(IBusSignal signal);

        /// <summary>
        /// Adds a signal as this PDU's update bit. Can be used to set an exisitng signal as this PDU's update bit or to update the update bit signal.
        /// </summary>                
        /// <param name="signal">The IBusSignal</param>
        void AddUpdateBitSignal(IBusSignal signal);

        /// <summary>
        /// Removes an IBusSignal from the PDU.
        /// </summary>
        /// <param name="signal">The IBusSignal</param>
        void RemoveSignal(IBusSignal signal);

        /// <summary>
        /// Gets the signal specified by the signal name. Will return null if the LPDU has no signal with the specified name.
        /// </summary>
        /// <param name="signalName">The IBusSignal</param>
        IBusSignal GetSignal(string signalName);

        /// <summary>
        /// Gets the signal specified by the index of the signal
        /// </summary>
        /// <param name="signalIndex">The IBusSignal</param>
        IBusSignal GetSignal(int signalIndex);

        /// <summary>
        /// Returns a copy of the list of IBusSignals. Will return an empty list if the
        /// BusCodingLPDU has no signals.
        /// </summary>
        /// <returns></returns>
        List<IBusSignal> GetAllSignals();

        /// <summary>
        /// Returns a copy of the list of IBusSignals which may exclude the update bit signal.
        /// </summary>
        /// <param name="excludeUpdateBit">Exlucdes the update bit signal from list if true.</param>
        /// <returns>A copy of the list of IBusSignals</returns>
        List<IBusSignal> GetAllSignals(bool excludeUpdateBit);

        /// <summary>
        /// Set the IBusSignalValidity flag to IBusSignalValidity.Invalid for all the IBusSignals in this PDU
        /// </summary>
        void InvalidateAllSignalValues();

        /// <summary>
        /// Adds a signal to the LPDU. Will throw a exception if the signal has to many bits for
        /// the LPDU or the signal index is invalid.
        ///                     
        /// Will throw an ArgumentException if the signal with the specified signal name already exists, or
        /// the signal with the specified signalName does not fit in the LPDU.
        /// </summary>
        /// <param name="signalName">The signal to add.</param>
        /// <param name="unit">The unit of the signal.</param>
        /// <param name="startBit">The bit position of the signal which is the least significant bit in the PDU. Bit position LSB0 of the overall PDU.</param>
        /// <param name="bitLen">Bit length of the signal.</param>
        /// <param name="isHighLowByteOrder">The high-low byte order of the signal.</param>
        /// <param name="isHighLowBitOrder">The high-low bit order of the signal.</param>        
        /// <returns>The added signal.</returns>
        IBusSignal NewSignal(string signalName, string unit, uint startBit, byte bitLen, bool isHighLowByteOrder, bool isHighLowBitOrder, BitCountingType bitCounting);

        /// <summary>
        /// Adds a signal to the LPDU and set's its byte and bit order for a given CANSignalType. Will throw a exception if the signal has to many bits for
        /// the LPDU or the signal index is invalid.
        ///                     
        /// Will throw an ArgumentException if the signal with the specified signal name already exists, or
        /// the signal with the specified signalName does not fit in the LPDU.
        /// </summary>
        /// <param name="signalName">The name of the signal to add.</param>
        /// <param name="unit">The unit of the signal.</param>
        /// <param name="startBit">The bit position of the signal which is the least significant bit in the PDU. Bit position LSB0 of the overall PDU.</param>
        /// <param name="bitLen">Bit length of the signal.</param>
        /// <param name="signalType">The type of the CAN signal.</param> 
        /// <returns>The added signal.</returns>
        IBusSignal NewSignal(string signalName, string unit, uint startBit, byte bitLen, CANSignalType signalType);

        /// <summary>
        /// Adds a signal to the LPDU and set's its byte and bit order for a given CANSignalType. Will throw a exception if the signal has to many bits for
        /// the LPDU or the signal index is invalid.
        ///                     
        /// Will throw an ArgumentException if the signal with the specified signal name already exists, or
        /// the signal with the specified signalName does not fit in the LPDU.
        /// </summary>
        /// <param name="signalName">The name of the signal to add.</param>
        /// <param name="unit">The unit of the signal.</param>
        /// <param name="startBit">The bit position of the signal which is the least significant bit in the PDU. Bit position LSB0 of the overall PDU.</param>
        /// <param name="bitLen">Bit length of the signal.</param>
        /// <param name="signalType">The type of the CAN signal.</param> 
        /// <param name="isTheMultiplexor">Flag if this signal is the multiplexor signal of a MuxPDU or part of a dynamic or static MuxPDU.</param>  
        /// <param name="isModeDependant">Flag if this signal is mode dependant.</param>  
        /// <param name="multiplexorActiveValue">The signal value if it is the multiplexor, or the multiplexa active value.</param>         
        /// <returns>The added signal.</returns>
        IBusSignal NewSignal(string signalName, string unit, uint startBit, byte bitLen, CANSignalType signalType, bool isTheMultiplexor, bool isModeDependant, long multiplexorActiveValue);

        /// <summary>
        /// Removes all signals from the LPDU.
        /// </summary>
        void ClearAllSignals(); 

        /// <summary>
        /// Reads the values of all added signals from a given byte array.
        /// </summary>
        /// <param name="rawData">The raw data where the signal values sould be get from.</param>
        void ReadFromPayload(byte[] rawData);

        /// <summary>
        /// Writes the values of all added signals to a given byte array.
        /// </summary>
        /// <param name="rawData">The raw data where the signal values should be written to.</param>
        void WriteToPayload(byte[] rawData);
    }
}
