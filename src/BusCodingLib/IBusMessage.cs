/*
 * Contract for a bus message: look up, add and remove its signals, create new signals through
 * factory overloads, and convert the whole message to and from a raw byte array. A signal made by
 * NewSignal takes part in DecodeMessage and EncodeMessage only after it is passed to AddSignal.
 */
using System.Collections.Generic;



namespace torneTec.BusCodingLib

{

    // defines a CAN bus message

    public interface IBusMessage

    {

        // getter methods

        string MessageName { get; }



        //setter methods

        void AddSignal(IBusSignal signal);

        void RemoveSignal(IBusSignal signal);



        IBusSignal GetSignal(string signalName);

        /// <summary>
        /// In BusMessage the index is the signal's position in insertion order, and an out-of-range
        /// index returns null.
        /// </summary>
        IBusSignal GetSignal(int signalIndex);

        List<IBusSignal> GetAllSignals();



        // factory methods

        IBusSignal NewSignal(

            string signalName,

        string unit,

            System.UInt32 startBit,

            byte bitLen,

            bool isHighLowByteOrder,

            bool isHighLowBitOrder,

            BitCountingType bitCounting,

            double factor,

            double offset,

            CANSignalDataType signalDataType);



        /// <summary>
        /// Shorter overloads set byte order and bit layout through one CANSignalType instead of
        /// three separate arguments.
        /// </summary>
        IBusSignal NewSignal(

            string signalName,

        string unit,

            System.UInt32 startBit,

            byte bitLen,

            CANSignalType signalType,

            CANSignalDataType signalDataType);



        IBusSignal NewSignal(

            string signalName,

        string unit,

            System.UInt32 startBit,

            byte bitLen,

            CANSignalType signalType,

            double factor,

            double offset,

            CANSignalDataType signalDataType);



        /// <summary>
        /// isTheMultiplexor marks the mode-selecting signal; isModeDependant with
        /// multiplexorActiveValue ties a signal to one mode.
        /// </summary>
        IBusSignal NewSignal(

            string signalName,

        string unit,

            System.UInt32 startBit,

            byte bitLen,

            CANSignalType signalType,

            bool isTheMultiplexor,

            bool isModeDependant,

            System.UInt64 multiplexorActiveValue,

            CANSignalDataType signalDataType);



        IBusSignal NewSignal(

            string signalName,

        string unit,

            System.UInt32 startBit,

            byte bitLen,

            CANSignalType signalType,

            double factor,

            double offset,

            bool isTheMultiplexor,

            bool isModeDependant,

            System.UInt64 multiplexorActiveValue,

            CANSignalDataType signalDataType);



        void ClearAllSignals();



        void DecodeMessage(byte[] rawData);

        /// <summary>
        /// Writes into the caller's array in place, touching only the bits of the signals that are
        /// encoded.
        /// </summary>
        void EncodeMessage(byte[] rawData);

    }

}
