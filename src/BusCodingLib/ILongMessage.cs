using System.Linq;
using static torneTec.BusCodingLib.LongMessage;

namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Describes the interface of the TP-Manager root class.
    /// </summary>
    public interface ILongMessage
    {
        /// <summary>
        /// Gets the ConnectionAbortReason. 255 if nothing aborted. Can return 0 too, CAR Other Error.
        /// </summary>
        int ConnAbortReason { get; }

        /// <summary>
        /// Gets the ContainedPGN value.
        /// </summary>
        uint ContainedPGN { get; }

        /// <summary>
        /// Can be used for indexing multiple messages of the same type at the same time.
        /// </summary>
        uint CANUniqueID { get; }

        /// <summary>
        /// Gets the CanID value.
        /// </summary>
        uint CanID { get; }

        /// <summary>
        /// Gets the SourceAddress value.
        /// </summary>
        byte Source { get; }

        /// <summary>
        /// Gets the DestinationAddress value.
        /// </summary>
        byte Destination { get; }

        /// <summary>
        /// The read payload. If you read this over its length, it will return 0xFF values.
        /// </summary>
        byte[] Payload { get; }

        /// <summary>
        /// Test if the current Trasport Protocol System encountered a error or is unknown.
        /// </summary>
        bool HasProtocolError { get; }

        /// <summary>
        /// The CAN priority of the message. It is a 3 bit value, so the allowed priorities are 0..7.
        /// </summary>
        byte Prio { get; }

        /// <summary>
        /// The transferred total bytes of the current message.
        /// </summary>
        ushort ReceivedBytes { get; }

        /// <summary>
        /// The transferred 7 byte packets of a single BAM stream if haven't agrred on the bytes without errors.
        /// This is the theoretical upper limit of received bytes.
        /// </summary>
        byte ReceivedPackets { get; }

        /// <summary>
        /// The timestamp the Application received this message from the stream.
        /// Generated from DS1401 timer Chip ticks.
        /// </summary>
        double ApplicationTimestamp { get; }

        /// <summary>
        /// The timestamp generated from DAP PC timer ticks.
        /// </summary>
        double OnlineTimestamp { get; }

        /// <summary>
        /// Adds a TP message to the current stream.
        /// </summary>
        /// <param name="hardwareTimeStamp">The message timestamp. May be not specified by the hardware if 0.</param>
        /// <param name="globalTimestamp">A synchronized timestamp eg a torneTec GlobalTimestamp. May be 0 if not specified.</param>
        /// <param name="canIdentifier">The CAN identifier of the CAN message containing the TP data.</param>
        /// <param name="canUniqueId">Any ID for reference to the containment message.</param>
        /// <param name="transportRawData">The CAN raw data of the message containing TP data.</param>        
        bool AddMessage(double hardwareTimeStamp, double globalTimestamp, uint canIdentifier, uint canUniqueId, byte[] transportRawData);

        /// <summary>
        /// Checks if the provided argumented data would be expected by the current stream.
        /// </summary>
        /// <param name="hardwareTimeStamp">The message timestamp</param>
        /// <param name="globalTimestamp">A synchronized timestamp eg a torneTec GlobalTimestamp. May be 0 if not specified.</param>
        /// <param name="canIdentifier">The CAN identifier of the CAN message containing the TP data.</param>
        /// <param name="canUniqueId">Any ID for reference to the containment message.</param>
        /// <param name="transportRawData">The CAN raw data of the message containing TP data.</param>
        /// <param name="validConnAbort">The connection was aborted but aligns with the stream as it's a valid E0AM message or a other embedded abort message.</param>
        /// <returns></returns>
        bool IsExpectedMessage(double hardwareTimeStamp, double globalTimestamp, uint canIdentifier, uint canUniqueId, byte[] transportRawData, ref bool validConnAbort);

        /// <summary>
        /// Obtains a byte of the payload by its index. This is restricted on the according E0AM control byte message.
        /// </summary>
        /// <param name="index">Stream index, which byte to be returned.</param>
        /// <returns>Payload byte as [0...255].</returns>
        byte GetRawByte(ushort index);

        /// <summary>
        /// True if participants are goind a P2P communication.
        /// </summary>
        /// <returns></returns>
        bool IsP2PMode();

        /// <summary>
        /// Check if the number of transferred byte aligns with the according size in the E0AM control bytes message.
        /// </summary>
        /// <returns>True when the full payload was transmitted.</returns>
        bool MessageIsComplete();

        /// <summary>
        /// An iterator method to handle the raw payload referenced by a callback iterator delegate.
        /// </summary>
        /// <param name="callback">The iterator callback delegate.</param>        
        void RawDataIterator(IteratorDelegateForRawByte callback);
    }
}
