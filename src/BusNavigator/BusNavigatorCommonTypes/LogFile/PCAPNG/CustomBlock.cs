using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.PCAPNG
{
    using System.IO;

    /// <summary>
    /// This class represents a PCAPNG Custom Block
    /// </summary>
    public class CustomBlock : Block
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomBlock"/> class
        /// </summary>
        /// <param name="blockIdentifier">The block identifier.</param>
        public CustomBlock(int blockIdentifier)
            : base(blockIdentifier)
        {
        }

        /// <summary>
        /// Writes a custom block
        /// </summary>
        /// <param name="streamWriter">The binary writer of the corresponding stream</param>
        /// <param name="frame">The log file container</param>
        /// <returns>The number of bytes written</returns>
        public static int Write(BinaryWriter streamWriter, IGenericLogFileLineContainer frame)
        {
            // The sum starts at 0 and does not include the trailing length word, which is added
            // when the length is written.
            int written = 0;

            // Block header
            written += WriteInt32(streamWriter, (int)Definitions.PcapngBlockType.TornetecCustomBlock);
            written += WriteInt32(streamWriter, 0); // placeholder for the block total length
            written += WriteInt32(streamWriter, Definitions.PrivateEnterpriseNumber);

            // write "monitoring event"
            written += WriteCustomOptionDouble(streamWriter, Definitions.CustomBinaryNonCopy, Definitions.CustomDcbMonevTargettime, frame.EventContainer.TargetTime);
            written += WriteCustomOptionDouble(streamWriter, Definitions.CustomBinaryNonCopy, Definitions.CustomDcbMonevSynctime, frame.EventContainer.OnlineTimestamp);
            // The event type is widened and stored as an 8-byte integer option.
            written += WriteCustomOptionInt64(streamWriter, Definitions.CustomBinaryNonCopy, Definitions.CustomDcbMonevMonitoringEventType, (int)frame.EventContainer.EventType);
            written += WriteCustomOptionInt64(streamWriter, Definitions.CustomBinaryNonCopy, Definitions.CustomDcbMonevOnlineDateTime, frame.EventContainer.OnlineDateTime.Ticks);

            written += WriteOptionEndOfOpt(streamWriter); // Opt_endofopt

            // Write the total length of the block to the end of the block
            WriteInt32(streamWriter, written + sizeof(UInt32));

            // Seeking back over "written" bytes lands just after the 4-byte block type, which is
            // where the length placeholder sits. It is then overwritten with the final length.
            streamWriter.Seek(-written, SeekOrigin.Current);

            WriteInt32(streamWriter, written + sizeof(UInt32));

            // The writer returns to the end so the next block is appended after this one.
            streamWriter.Seek(0, SeekOrigin.End);
            return written + sizeof(UInt32);
        }
    }
}
