/*
 * Holds the fields of one CAN or LIN log entry as mutable properties and renders them as text by
 * passing them to LogFileHelper in one of three layouts: LogFileLine, LogFileLineV20 or
 * LogFileLineASC. Callers fill the properties, setting DataLength before writing into Payload, and
 * then read a formatting member; each formatter reads Payload, which may allocate a buffer sized
 * from DataLength.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes
{
    public class LogFileLineContainer : ILogFileLineContainer, ICommonLogFileLineData, ICANLINLogFileLineData
    {
        private double applicationTime;
        private LogFileBusType busType;
        private byte canBusStatus;
        private uint canUniqueID;
        /// <summary>
        /// Starts at -1 rather than 0, so an entry whose DatabaseID is never assigned reports -1.
        /// </summary>
        private int databaseID = -1;
        private ushort dataLength;
        private double deltaTime;
        private bool directionRx;
        private bool extendedID;
        private int frameID;
        private byte linChecksum;
        private byte linEvent;
        private byte linStatus;
        private byte linSubEvent;
        private double onlineTime;
        private byte[] payload;

        public LogFileBusType BusType
        {
            get { return busType; }
            set { busType = value; }
        }

        public double ApplicationTime
        {
            get => applicationTime; set => applicationTime = value;
        }

        public double OnlineTime
        {
            get => onlineTime; set => onlineTime = value;
        }

        public double DeltaTime
        {
            get => deltaTime; set => deltaTime = value;
        }

        public byte[] Payload
        {
            get
            {
                // The buffer is created lazily and only grows: when it is missing or shorter than
                // DataLength it is replaced by a zeroed array of DataLength bytes, losing its old
                // bytes, while a longer array is kept. For example, with DataLength 8 the first
                // read gives 8 bytes; after DataLength is set to 4 the same 8-byte array comes
                // back, so Length can exceed DataLength.
                if (payload == null || payload.Length < dataLength)
                {
                    payload = new byte[dataLength];
                }

                return payload;
            }
        }

        public int FrameID
        {
            get
            {
                return frameID;
            }
            set
            {
                frameID = value;
            }
        }

        public bool DirectionRx
        {
            get
            {
                return directionRx;
            }
            set
            {
                directionRx = value;
            }
        }

        public ushort DataLength
        {
            get
            {
                return dataLength;
            }
            set
            {
                dataLength = value;
            }
        }

        public uint CANUniqueID
        {
            get
            {
                return canUniqueID;
            }
            set
            {
                canUniqueID = value;
            }
        }

        public int DatabaseID
        {
            get
            {
                return databaseID;
            }
            set
            {
                databaseID = value;
            }
        }

        public bool ExtendedID
        {
            get
            {
                return extendedID;
            }
            set
            {
                extendedID = value;
            }
        }

        public byte CANBusStatus
        {
            get
            {
                return canBusStatus;
            }
            set
            {
                canBusStatus = value;
            }
        }

        public byte LINChecksum { get => linChecksum; set => linChecksum = value; }

        public byte LINStatus { get => linStatus; set => linStatus = value; }

        public byte LINEvent { get => linEvent; set => linEvent = value; }

        public byte LINSubEvent { get => linSubEvent; set => linSubEvent = value; }

        public string LogFileLine
        {
            get
            {

                // Passes only the basic CAN fields; BusType, OnlineTime, CANBusStatus and the LIN
                // bytes are not part of this layout.
                return LogFileHelper.LogFileLine(ApplicationTime, DeltaTime, CANUniqueID, DatabaseID, ExtendedID, FrameID, DirectionRx, DataLength, Payload);
            }
        }

        public string LogFileLineV20
        {
            get
            {
                // Adds BusType, OnlineTime, CANBusStatus and the four LIN bytes to the fields that
                // LogFileLine uses.
                return LogFileHelper.LogFileLineV20(BusType, OnlineTime, ApplicationTime, DeltaTime, CANUniqueID, DatabaseID, ExtendedID, FrameID, CANBusStatus, LINChecksum, LINStatus, LINEvent, LINSubEvent, DirectionRx, DataLength, Payload);
            }
        }

        public string LogFileLineASC(LogFileVersion version)
        {
            // Takes the layout version from the caller and leaves out OnlineTime, DeltaTime,
            // DatabaseID and LINStatus.
            return LogFileHelper.LogFileLineASC(version, BusType, ApplicationTime, CANUniqueID, LINChecksum, LINEvent, LINSubEvent, ExtendedID, FrameID, CANBusStatus, DirectionRx, DataLength, Payload);
        }
    }
}
