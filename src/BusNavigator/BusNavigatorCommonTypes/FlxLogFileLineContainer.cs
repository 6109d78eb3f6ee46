/*
 * Holds the fields of one FlexRay log file line (times, bus type, frame ID, direction, channel,
 * cluster index, cycle count, header CRC and payload) and renders it as text by passing itself to
 * LogFileHelper, either as a V2.0 line or as an ASC line for a given version. Two bytes pack
 * flags: message status bits 0 to 4 and header bits 0 to 4 are each exposed as a bool property
 * that reads or changes one bit and leaves the others alone. The byte properties and the bool
 * properties are therefore views of the same state. The payload buffer is sized from DataLength,
 * so DataLength must be set before payload bytes are written.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes
{
    using torneTec.BusNavigator.LogFileTools;

    public class FlxLogFileLineContainer : IFlxLogFileLineContainer, ICommonLogFileLineData, IFlxLogFileLineData
    {
        private double applicationTime;
        private LogFileBusType busType;

        private LogFileFlxChannel flxChannel;
        private byte flxClusterIndex;
        private byte flxCycleCount;
        private byte flxMessageStatusBits;
        private byte flxHeaderBits;
        private ushort flxCrcHeader;
        private ushort dataLength;
        /// <summary>
        /// Starts as true, so a new container counts as received until DirectionRx is set to false.
        /// </summary>
        bool directionRx = true;

        private int frameID;
        private double onlineTime;
        private double deltaTime;
        private byte[] payload;

        #region IFlxLogFileLineData members

        public LogFileBusType BusType
        {
            get { return busType; }
            set { busType = value; }
        }

        public double ApplicationTime
        {
            get { return applicationTime; }
            set { applicationTime = value; }
        }

        public double OnlineTime
        {
            get { return onlineTime; }
            set { onlineTime = value; }
        }

        public double DeltaTime
        {
            get { return deltaTime; }
            set { deltaTime = value; }
        }

        public byte[] Payload
        {
            get {
                // A new zero-filled buffer replaces the old one, losing its bytes, only when none
                // exists or it is shorter than DataLength; a longer buffer is kept. For example,
                // after DataLength 32 then 8 the array still holds 32 bytes, so DataLength, not
                // Payload.Length, gives the valid byte count.
                if ((payload == null) || (payload.Length < dataLength))
                    payload = new byte[dataLength];
                return payload;
            }
        }
        
        public int FrameID
        {
            get { return frameID; }
            set { frameID = value; }
        }

        public bool DirectionRx
        {
            get { return directionRx; }
            set { directionRx = value; }
        }

        public ushort DataLength 
        {
            get { return dataLength; }
            set { dataLength = value; }
        }

        public string LogFileLineV20
        {
            // Formatted from the current field values on every read; nothing is cached.
            get { return LogFileHelper.FlxLogFileLineV20(this); }
        }

        public string LogFileLineASC(LogFileVersion version)
        {
            return LogFileHelper.FlxLogFileLineASC(this, version);
        }

        #endregion

        #region IFlxLogFileLineContainer members

        public byte FlxClusterIndex
        {
            get { return flxClusterIndex; }
            set { flxClusterIndex = value; }
        }

        public byte FlxCycleCount
        {
            get { return flxCycleCount; }
            set { flxCycleCount = value; }
        }

        public LogFileFlxChannel FlxChannel
        {
            get { return flxChannel; }
            set { flxChannel = value; }
        }

        public byte FlxMessageStatusBits
        {
            // Assigning the whole byte replaces all five status flags at once, including any set
            // earlier through the bool properties.
            get { return flxMessageStatusBits; }
            set { flxMessageStatusBits = value; }
        }

        public bool FlxMessageStatusSupported
        {
            // Bit 0 (0x01). The setter ORs the bit in or clears it with the mask 0xFE; for example
            // 0x06 becomes 0x07 when set and stays 0x06 when cleared.
            get { return (flxMessageStatusBits & 0x01) > 0; }
            set
            {
                if (value)
                    flxMessageStatusBits |= 0x01;
                else
                    flxMessageStatusBits &= 0xFE;
            }
        }

        public bool FlxMessageStatusSVO
        {
            // Bit 1 (0x02); the mask 0xFD clears only this bit.
            get { return (flxMessageStatusBits & 0x02) > 0; }
            set
            {
                if (value)
                    flxMessageStatusBits |= 0x02;
                else
                    flxMessageStatusBits &= 0xFD;
            }
        }

        public bool FlxMessageStatusCEO
        {
            // Bit 2 (0x04); the mask 0xFB clears only this bit.
            get { return (flxMessageStatusBits & 0x04) > 0; }
            set
            {
                if (value)
                    flxMessageStatusBits |= 0x04;
                else
                    flxMessageStatusBits &= 0xFB;
            }
        }

        public bool FlxMessageStatusSEO
        {
            // Bit 3 (0x08); the mask 0xF7 clears only this bit.
            get { return (flxMessageStatusBits & 0x08) > 0; }
            set
            {
                if (value)
                    flxMessageStatusBits |= 0x08;
                else
                    flxMessageStatusBits &= 0xF7;
            }
        }

        public bool FlxMessageStatusES
        {
            // Bit 4 (0x10). Bits 5 to 7 have no bool property and can only be reached through
            // FlxMessageStatusBits.
            get { return (flxMessageStatusBits & 0x10) > 0; }
            set
            {
                if (value)
                    flxMessageStatusBits |= 0x10;
                else
                    flxMessageStatusBits &= 0xEF;
            }
        }

        public byte FlxHeaderBits
        {
            // Assigning the whole byte overwrites all five header flags at once.
            get { return flxHeaderBits; }
            set { flxHeaderBits = value; }
        }

        public bool FlxReservedBit
        {
            // Bit 0 (0x01) of the header byte, cleared with the mask 0xFE.
            get { return (flxHeaderBits & 0x01) > 0; }
            set
            {
                if (value)
                    flxHeaderBits |= 0x01;
                else
                    flxHeaderBits &= 0xFE;
            }
        }

        public bool FlxPreambleBit
        {
            // Bit 1 (0x02), cleared with the mask 0xFD.
            get { return (flxHeaderBits & 0x02) > 0; }
            set
            {
                if (value)
                    flxHeaderBits |= 0x02;
                else
                    flxHeaderBits &= 0xFD;
            }
        }

        public bool FlxNullFrameBit
        {
            // Bit 2 (0x04), cleared with the mask 0xFB.
            get { return (flxHeaderBits & 0x04) > 0; }
            set
            {
                if (value)
                    flxHeaderBits |= 0x04;
                else
                    flxHeaderBits &= 0xFB;
            }
        }

        public bool FlxSyncBit
        {
            // Bit 3 (0x08), cleared with the mask 0xF7.
            get { return (flxHeaderBits & 0x08) > 0; }
            set
            {
                if (value)
                    flxHeaderBits |= 0x08;
                else
                    flxHeaderBits &= 0xF7;
            }
        }

        public bool FlxStartupFrameBit
        {
            // Bit 4 (0x10), cleared with the mask 0xEF; the upper three header bits are only
            // reachable through FlxHeaderBits.
            get { return (flxHeaderBits & 0x10) > 0; }
            set
            {
                if (value)
                    flxHeaderBits |= 0x10;
                else
                    flxHeaderBits &= 0xEF;
            }
        }

        public ushort FlxCrcHeader
        {
            // Stored exactly as given; this class neither computes nor checks the CRC.
            get { return flxCrcHeader; }
            set { flxCrcHeader = value; }
        }

        #endregion
    }
}
