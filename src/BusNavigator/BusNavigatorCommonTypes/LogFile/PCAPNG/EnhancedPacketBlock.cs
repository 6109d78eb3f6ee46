using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.PCAPNG
{
    using System.IO;

    /// <summary>
    /// This class represents a PCAPNG EPB
    /// </summary>
    public class EnhancedPacketBlock : Block
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnhancedPacketBlock"/> class
        /// </summary>
        /// <param name="blockIdentifer">The block identifier</param>
        public EnhancedPacketBlock(int blockIdentifer)
            : base(blockIdentifer)
        {
        }

        /// <summary>
        /// Writes an EPB
        /// </summary>
        /// <param name="streamWriter">The binary writer of the corresponding stream</param>
        /// <param name="frame">The log file container</param>
        /// <param name="referenceTime">The reference time</param>
        /// <param name="externalDataSource">Boolean value indicating whether ControlDesk is data source provider or not</param>
        /// <returns>The number of bytes written</returns>
        public static unsafe int Write(BinaryWriter streamWriter, IGenericLogFileLineContainer frame, UInt64 referenceTime, bool externalDataSource = true)
        {
            int written = 0;

            // Block header
            written += WriteInt32(streamWriter, (int)Definitions.PcapngBlockType.EnhancedPacketBlock);
            written += WriteInt32(streamWriter, 0); // placeholder for the block total length
            written += WriteInt32(streamWriter, Definitions.InterfaceId); // interface ID

            // Time stamp
            Data.ETHDatagram ethFrame = frame.EthDatagram;
            // The application timestamp is in seconds and is scaled by 1e8 to units of 10 ns,
            // matching the IfTsresol of 8 written in the IDB. Example: 1.5 s becomes 150000000
            // units added to referenceTime.
            byte[] timeStamp = BitConverter.GetBytes(referenceTime + (UInt64)(ethFrame.ApplicationTimestamp * 1e8));
            int i;
            // The timestamp is written high 32 bits first, then low 32 bits, each half in the
            // writer's byte order, as the block layout requires. ReadTimeStamp reverses this
            // order.
            for (i = 4; i < 8; i++)
            {
                written += WriteUByte(streamWriter, (byte)timeStamp.GetValue(i));
            }
            for (i = 0; i < 4; i++)
            {
                written += WriteUByte(streamWriter, (byte)timeStamp.GetValue(i));
            }

            // The captured and original lengths both exclude the raw frame header that precedes
            // the Ethernet bytes.
            int packetLength = ethFrame.RawFrame.Length - sizeof(Data.EthernetApiRawFrameHeader);
            written += WriteInt32(streamWriter, packetLength);
            written += WriteInt32(streamWriter, packetLength);

            // Variable Data
            written += WritePacketData(streamWriter, ethFrame);

            // Custom options and the end-of-options marker are written only for internal sources.
            // External blocks end right after the packet data.
            if (!externalDataSource)
            {
                written += WriteCustomOptionInt32(streamWriter, Definitions.CustomBinaryNonCopy, Definitions.CustomEpbFrameType, (byte)ethFrame.FrameType);
                // Bus type 4 is written as a fixed value for every Ethernet frame.
                written += WriteCustomOptionInt32(streamWriter, Definitions.CustomBinaryNonCopy, Definitions.CustomEpbBusType, 4);
                written += WriteCustomOptionDouble(streamWriter, Definitions.CustomBinaryNonCopy, Definitions.CustomEpbSyncTime, ethFrame.RawSyncTimeStamp);
                written += WriteCustomOptionDouble(streamWriter, Definitions.CustomBinaryNonCopy, Definitions.CustomEpbDeltaTime, ethFrame.Deltatime);
                // The raw frame header is read by reinterpreting the first bytes of RawFrame. This
                // requires RawFrame to be at least sizeof(EthernetApiRawFrameHeader) bytes long.
                fixed (byte* pRawFrame = &ethFrame.RawFrame[0])
                {
                    Data.EthernetApiRawFrameHeader rawFrame = *(Data.EthernetApiRawFrameHeader*)pRawFrame;
                    written += WriteCustomOptionUInt32(streamWriter, Definitions.CustomBinaryNonCopy, Definitions.CustomEpbFlags, rawFrame.Flags);
                }
                fixed (byte* pRawFrame = &ethFrame.RawFrame[0])
                {
                    Data.EthernetApiRawFrameHeader rawFrame = *(Data.EthernetApiRawFrameHeader*)pRawFrame;
                    written += WriteCustomOptionUInt32(streamWriter, Definitions.CustomBinaryNonCopy, Definitions.CustomEpbReserved, rawFrame.Reserved);
                }
                written += WriteCustomOptionDouble(streamWriter, Definitions.CustomBinaryNonCopy, Definitions.CustomEpbControllerTimestamp, ethFrame.ControllerTimestamp);
                written += WriteCustomOptionDouble(streamWriter, Definitions.CustomBinaryNonCopy, Definitions.CustomEpbApplicationTimestamp, ethFrame.ApplicationTimestamp);

                written += WriteOptionEndOfOpt(streamWriter);
            }

            // Write the total length of the block to the end of the block
            WriteInt32(streamWriter, written + sizeof(UInt32)); 

            // Seeking back over "written" bytes lands just after the block type, which is where
            // the length placeholder sits.
            streamWriter.Seek(-written, SeekOrigin.Current);

            WriteInt32(streamWriter, written + sizeof(UInt32)); 

            streamWriter.Seek(0, SeekOrigin.End);

            return written + sizeof(UInt32); 
        }

        /// <summary>
        /// Writes the packet data of the EPB
        /// </summary>
        /// <param name="streamWriter">The binary writer of the stream</param>
        /// <param name="datagram">The Ethernet datagram</param>
        /// <returns>The number of bytes written</returns>
        private static unsafe int WritePacketData(BinaryWriter streamWriter, Data.ETHDatagram datagram)
        {
            int rawFrameOffset = sizeof(Data.EthernetApiRawFrameHeader);
            int payloadLength = datagram.RawFrame.Length;
            // Only the bytes after the raw frame header are stored as packet data. A RawFrame
            // shorter than the header makes this size negative and throws.
            byte[] payload = new byte[payloadLength - rawFrameOffset];
            int j = 0;
            for (int i = rawFrameOffset; i < payloadLength; i++)
            {
                payload[j] = datagram.RawFrame[i];
                j++;
            }

            return WriteByteArray(streamWriter, payload);
        }

        /// <summary>
        /// Reads an interface ID
        /// </summary>
        /// <param name="streamReader">The binary reader of the corresponding stream</param>
        /// <param name="interfaceID">The interface ID</param>
        /// <returns>The number of bytes read</returns>
        public static int ReadInterfaceID(BinaryReader streamReader, ref int interfaceID)
        {
            interfaceID = streamReader.ReadInt32();
            return sizeof(int);
        }

        /// <summary>
        /// Reads a 64 bit timestamp
        /// </summary>
        /// <param name="streamReader">The binary reader of the corresponding stream</param>
        /// <param name="timeStamp">The timestamp to read</param>
        /// <param name="timeResolution">The time resolution of the time stamp (10^(-timeResolution)=resolution of the time stamp)</param>
        /// <returns>The number of bytes read, 0 for failure</returns>
        public static int ReadTimeStamp(BinaryReader streamReader, ref double timeStamp, sbyte timeResolution = 6)
        {
            byte[] timeArray = new byte[sizeof(UInt64)];
            UInt64 timeUInt64 = 0;
            int i;
            // The high 32-bit word comes first in the file, so it is stored in bytes 4..7 before
            // the array is converted to one 64-bit value.
            for (i = 4; i < 8; i++)
            {
                timeArray.SetValue(streamReader.ReadByte(), i);
            }
            for (i = 0; i < 4; i++)
            {
                timeArray.SetValue(streamReader.ReadByte(), i);
            }

            timeUInt64 = BitConverter.ToUInt64(timeArray, 0);

            // A positive resolution is a power of ten. Example: 6 with a raw value of 2500000
            // gives 2.5 seconds.
            if (0 < timeResolution && 127 > timeResolution)
            {
                timeStamp = (timeUInt64 / Math.Pow(10, timeResolution));
            }
            else if (0 > timeResolution && -127 < timeResolution)
            {
                int pot = timeResolution;
                // A negative resolution selects a power of two. The top bit marks the base, so
                // only the low 7 bits give the exponent.
                pot &= 0x7F;  // only 7 lower bits will change the power

                timeStamp = (timeUInt64 / Math.Pow(2, pot));
            }
            else
            {
                // Any other value, including 0, falls back to microseconds.
                timeResolution = 6; //assume default
                timeStamp = (timeUInt64 / Math.Pow(10, timeResolution));
            }

            return sizeof(UInt64);
        }

        /// <summary>
        /// Converts the PCAPNG timestamp to GMT time
        /// </summary>
        /// <param name="timeStamp">The time stamp to convert</param>
        /// <returns>The converted timestamp</returns>
        public static DateTime ConvertPcapngTimeToDateTime(double timeStamp)
        {
            // The Kind is Unspecified, even though the result is meant to be taken as UTC since
            // 1970.
            DateTime converted = new DateTime(1970, 1, 1, 0, 0, 0);

            converted = converted.AddSeconds(timeStamp);
            return converted;
        }

        /// <summary>
        /// Returns the local time offset since january 1st 1970 in seconds
        /// </summary>
        /// <returns>The calculated offset</returns>
        public static long GetUTCToLocalOffset()
        {
            DateTime utcNow = DateTime.UtcNow;
            long utcTicks = utcNow.Ticks;
            long localTicks = utcNow.ToLocalTime().Ticks;
            // Ticks are 100 ns, so dividing by 10^7 gives seconds. Example: UTC+2 gives 7200.
            return (localTicks - utcTicks) / 10000000;
        }
    }
}
