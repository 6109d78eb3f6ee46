/*
 * Wraps one log-file line behind a single interface. The line is CAN or LIN frame data, FlexRay
 * frame data, a parsed monitoring event, or an unparsed text line. The constructors decide which
 * of four private holders gets filled: a shared CAN/LIN inner container, a FlexRay inner
 * container, an event object, or a raw string. The readonly bus type fixed at construction then
 * routes every property to the matching inner container. The datagram constructors turn bus
 * datagrams into container fields, and AsDatagram with its private getters turns those fields back
 * into datagrams. On the way, the LIN checksum mode is packed into status bits and CAN status, CAN
 * error and LIN event frames are marked by reserved frame IDs. SelfTest runs this round trip on
 * sample frames and asserts that each field survives.
 */
using System.Diagnostics;
using System.Linq;
using torneTec.BusNavigator.Monitoring.DataService.Data;
using torneTec.BusNavigator.Monitoring.RingBufferStrategy;
using torneTec.BusNavigator.Monitoring;
using torneTec.BusNavigator.Internal;
using torneTec.BusNavigator.Internals;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes
{
    /// <summary>
    /// Container for a single log file line holding CAN, LIN, Flexray or event data
    /// </summary>
    public class GenericLogFileLineContainer : IGenericLogFileLineContainer // May be accessed through the Interface ICommonLogFileLineData, ICANLINLogFileLineData, IFlxLogFileLineData
    {
        /// <summary>
        /// Fixed at construction. Every property switch below dispatches on this field, not on the
        /// BusType property, so for the whole life of the instance it decides which inner container
        /// receives reads and writes.
        /// </summary>
        private readonly LogFileBusType busType;

        /// <summary>
        /// Used for CAN and LIN data, NOT used for Flexray
        /// </summary>
        private readonly ILogFileLineContainer canLinContainer;

        /// <summary>
        /// Used for all Event datas CAN,LIN,Flexray
        /// </summary>
        private readonly IMonitoringEvent eventContainer;

        /// <summary>
        /// Used for Anonymous Events, value stored in field anonymousEventLine. 
        /// The content will be send directly to the file, so do not check the validity of the content
        /// </summary>
        private readonly string anonymousEventLine;

        /// <summary>
        /// Used for Flexray data
        /// </summary>
        private readonly IFlxLogFileLineContainer flxContainer;

        /// <summary>
        /// Default Constructor, creates an empty Instance according to its bustype
        /// </summary>
        /// <param name="busType"></param>
        public GenericLogFileLineContainer(LogFileBusType busType)
        {
            this.busType = busType;
            // Only CAN, LIN and FlexRay get an inner container. For any other bus type value both
            // containers stay null, and the bus properties fall back to their default branches
            // (-1, 0, false, null, or true for DirectionRx).
            switch (busType)
            {
                case LogFileBusType.CAN:
                case LogFileBusType.LIN:
                    {
                        // CAN and LIN share one container type. The bus type is copied into it
                        // because the BusType getter prefers the container's own value over the
                        // field.
                        this.canLinContainer = new LogFileLineContainer();
                        this.canLinContainer.BusType = this.busType;
                        break;
                    }
                case LogFileBusType.FlexRay:
                    {
                        // The FlexRay container is the only holder filled for FlexRay;
                        // canLinContainer stays null, so the CAN/LIN-only properties take their
                        // FlexRay branches.
                        this.flxContainer = new FlxLogFileLineContainer();
                        this.flxContainer.BusType = this.busType;
                        break;
                    }
            }
        }

        /// <summary>
        /// Constructor used to handle MonitoringEvents
        /// </summary>
        /// <param name="monEvent"></param>
        /// <param name="busType"></param>
        public GenericLogFileLineContainer(IMonitoringEvent monEvent, LogFileBusType busType)
        {
            // No bus container is created here, so only the event-aware members have data to
            // return: ContainsEventData, OnlineTime, LogFileLineV20 and LogFileLineASC. The bus
            // type is kept so that BusType, which falls back to this field when no container
            // exists, still reports a bus.
            this.busType = busType;
            this.eventContainer = monEvent;
        }

        /// <summary>
        /// Constructor to create a GenericLogFileLineContainer from a log line format
        /// </summary>
        /// <param name="eventLogFileLine"></param>
        /// <param name="busType"></param>
        /// <param name="version"></param>
        public GenericLogFileLineContainer(string eventLogFileLine, LogFileBusType busType, LogFileVersion version)
        {
            this.busType = busType;

            // Which holder gets filled depends only on the format version. ASC formats and UNKNOWN
            // keep the raw text, and BNV_20 is parsed into an event. BNV_10, BNV_CD_37 and any
            // unlisted version leave the instance with no data, so both ContainsEventData and
            // ContainsAnonymousEventData are false.
            switch (version)
            {
                case LogFileVersion.ASC_HEX_BASED_ABS_TIME:
                case LogFileVersion.ASC_DEC_BASED_ABS_TIME:
                case LogFileVersion.UNKNOWN:
                    {   // Data cannot be parsed, send the complete line directly to the file
                        // Setting this field is what makes ContainsAnonymousEventData true and
                        // makes LogFileLineASC return this text for every requested version.
                        this.anonymousEventLine = eventLogFileLine;
                        break;
                    }
                case LogFileVersion.BNV_10:
                case LogFileVersion.BNV_CD_37:
                    {   // The line equals the old structure, no further handling
                        // out of scope, not possible to handle from the past.
                        break;
                    }
                case LogFileVersion.BNV_20:
                    {
                        // construct the event data
                        this.eventContainer = MonitoringEvent.Construct(eventLogFileLine);
                        break;
                    }
            }
        }

        #region ctor for converting

        /// <summary>
        /// Create a <code>GenericLogFileLineContainer</code> from a CANDatagram.
        /// </summary>
        /// <param name="canDatagram">The <code>CANDatagram</code>.</param>
        public GenericLogFileLineContainer(CANDatagram canDatagram)
        {
            // The inner container must exist and carry its bus type before any setter below runs.
            // Every setter dispatches to canLinContainer through the busType field, so busType has
            // to be CAN by then.
            this.canLinContainer = new LogFileLineContainer();
            this.busType = LogFileBusType.CAN;
            this.canLinContainer.BusType = this.busType;

            // The bus status byte is stored for every frame kind, but the CanDatagram getter reads
            // it back only for Status frames. Data and Error frames come back with BusStatus.None.
            this.CANBusStatus = (byte)canDatagram.busStatus;

            // Only Rx maps to true; None, Tx and any other value become false. So a datagram with
            // Direction.None comes back from AsDatagram as Direction.Tx.
            switch (canDatagram.direction)
            {
                case Direction.Rx:
                    {
                        this.DirectionRx = true;
                        break;
                    }
                case Direction.None:
                case Direction.Tx:
                default:
                    {
                        this.DirectionRx = false;
                        break;
                    }
            }

            // Anything other than Standard, including unlisted values, is stored as extended. The
            // CanDatagram getter maps the flag straight back to Standard or Extended.
            switch (canDatagram.idFormat)
            {
                case IdFormat.Standard:
                    {
                        this.ExtendedID = false;
                        break;
                    }
                case IdFormat.Extended:
                default:
                    {
                        this.ExtendedID = true; // The default value for a FrameID is 29 bit.
                        break;
                    }
            }

            // The frame kind is encoded in FrameID. Data frames keep their real ID, while status
            // and error frames get reserved values from LogFileHelper that the CanDatagram getter
            // recognises to restore the kind. The original ID of a status or error frame is not
            // kept, and an unlisted frame type leaves FrameID as the container had it.
            switch (canDatagram.frameType)
            {
                case CANFrameType.Data:
                    {
                        this.FrameID = (int)canDatagram.id;
                        break;
                    }
                case CANFrameType.Status:
                    {
                        this.FrameID = LogFileHelper.MagicFrameIdForCANBusStatusFrame;
                        break;
                    }
                case CANFrameType.Error:
                    {
                        this.FrameID = LogFileHelper.MagicFrameIdForCANErrorFrame;
                        break;
                    }
            }

            // The controller ID is stored in CANUniqueID. The getter casts it back to byte, so
            // only the low eight bits survive a round trip.
            this.CANUniqueID = canDatagram.controllerID;
            // DataLength must be assigned before the copy loop, because the loop bound is read
            // back from this property.
            this.DataLength = canDatagram.dataLengthCode;
            this.OnlineTime = canDatagram.onlineTimestamp;
            this.ApplicationTime = canDatagram.applicationTimestamp;
            this.DeltaTime = canDatagram.deltatime;

            // Copies DataLength bytes one at a time into the array returned by Payload. Both
            // rawBytes and that array must hold at least DataLength elements, or an
            // IndexOutOfRangeException is thrown. Example: the self-test's 7-byte payload with
            // dataLengthCode 7 copies indexes 0 to 6.
            for (int index = 0; index < this.DataLength; index++)
            {
                this.Payload[index] = canDatagram.rawBytes[index];
            }
        }

        /// <summary>
        /// Create a <code>GenericLogFileLineContainer</code> from a LINDatagram.
        /// </summary>
        /// <param name="linDatagram">The <code>LINDatagram</code>.</param>
        public GenericLogFileLineContainer(LINDatagram linDatagram)
        {
            // Same order as the CAN constructor: the container and bus type come first so that the
            // setters below reach canLinContainer.
            this.canLinContainer = new LogFileLineContainer();
            this.busType = LogFileBusType.LIN;
            this.canLinContainer.BusType = this.busType;

            // Status frames are stored under the reserved LIN event ID so that the LinDatagram
            // getter can tell them apart; the real ID of a status frame is not kept. An unlisted
            // frame type leaves FrameID unchanged.
            switch (linDatagram.frameType)
            {
                case LINFrameType.Data:
                    {
                        this.FrameID = linDatagram.id;
                        break;
                    }
                case LINFrameType.Status:
                    {
                        this.FrameID = LogFileHelper.MagicFrameIdForLINEvent;
                        break;
                    }
            }

            // Same direction mapping as for CAN: only Rx is stored as received, so None comes back
            // as Tx.
            switch (linDatagram.direction)
            {
                case Direction.Rx:
                    {
                        this.DirectionRx = true;
                        break;
                    }
                case Direction.None:
                case Direction.Tx:
                default:
                    {
                        this.DirectionRx = false;
                        break;
                    }
            }

            // LINStatus holds the frame status, and after the switch below also the checksum mode,
            // as flag bits in one byte. The LinDatagram getter splits them apart again with
            // checkFrameStatus.
            this.LINStatus = (byte)linDatagram.frameStatus;

            // The checksum mode is encoded as two flags from the Automation FrameStatus set.
            // Classic adds none, ClassicLoopback adds ChecksumLoopback, Enhanced adds
            // ChecksumEnhanced, and EnhancedLoopback adds both. Because the flags are ORed onto
            // the frame status byte, the decode in LinDatagram relies on them not sharing bits
            // with the status values it tests.
            switch (linDatagram.checksumMode)
            {
                case ChecksumMode.Classic:
                    {
                        break;
                    }
                case ChecksumMode.ClassicLoopback:
                    {
                        this.LINStatus |= (byte)torneTec.BusNavigator.Automation.FrameStatus.ChecksumLoopback;
                        break;
                    }
                case ChecksumMode.Enhanced:
                    {
                        this.LINStatus |= (byte)torneTec.BusNavigator.Automation.FrameStatus.ChecksumEnhanced;
                        break;
                    }
                case ChecksumMode.EnhancedLoopback:
                    {
                        this.LINStatus |= (byte)torneTec.BusNavigator.Automation.FrameStatus.ChecksumLoopback;
                        this.LINStatus |= (byte)torneTec.BusNavigator.Automation.FrameStatus.ChecksumEnhanced;
                        break;
                    }
            }

            // Event and sub-event IDs are returned by the getter only for status frames; data
            // frames get None for both. The checksum byte is returned for both kinds.
            this.LINEvent = (byte)linDatagram.eventID;
            this.LINSubEvent = (byte)linDatagram.eventSubID;
            this.LINChecksum = (byte)linDatagram.checksum;

            this.ExtendedID = false; // LIN has no Extended Frame ID.
            this.CANUniqueID = linDatagram.controllerID;
            this.DataLength = linDatagram.dataLengthCode;
            this.OnlineTime = linDatagram.onlineTimestamp;
            this.ApplicationTime = linDatagram.applicationTimestamp;
            this.DeltaTime = linDatagram.deltatime;

            // Same byte-wise copy as for CAN, bounded by the DataLength just set, with the same
            // length precondition on rawBytes and Payload.
            for (int index = 0; index < this.DataLength; index++)
            {
                this.Payload[index] = linDatagram.rawBytes[index];
            }
        }


        /// <summary>
        /// Create a <code>GenericLogFileLineContainer</code> from a FLXDatagram.
        /// </summary>
        /// <param name="flxDatagram">The <code>FLXDatagram</code>.</param>
        public GenericLogFileLineContainer(FLXDatagram flxDatagram)
        {
            // The FlexRay container is used instead of the CAN/LIN one. The CAN/LIN-only setters
            // would drop values for this bus type, so only the Flx properties carry the frame's
            // extra fields.
            this.flxContainer = new FlxLogFileLineContainer();
            this.busType = LogFileBusType.FlexRay;
            this.flxContainer.BusType = this.busType;

            // Same direction mapping as for CAN and LIN: only Rx becomes true.
            switch (flxDatagram.direction)
            {
                case Direction.Rx:
                    {
                        this.DirectionRx = true;
                        break;
                    }
                case Direction.None:
                case Direction.Tx:
                default:
                    {
                        this.DirectionRx = false;
                        break;
                    }
            }

            // The status bits are written as zero before the switch below sets the single flag
            // that matches messageStatus. None and unlisted values set no flag.
            FlxMessageStatusBits = 0x00;

            // Whether message status is supported is stored apart from the flags and passed back
            // unchanged by the FlxDatagram getter.
            this.FlxMessageStatusSupported = flxDatagram.messageStatusSupported;
            switch (flxDatagram.messageStatus)
            {
                case FLXMessageStatus.SlotBoundaryViolation:
                    {
                        this.FlxMessageStatusSVO = true;
                        break; 
                    }
                case FLXMessageStatus.ContentError:
                    {
                        this.FlxMessageStatusCEO = true;
                        break;
                    }
                case FLXMessageStatus.SyntaxError:
                    {
                        this.FlxMessageStatusSEO = true;
                        break;
                    }
                case FLXMessageStatus.EmptySlot:
                    {
                        this.FlxMessageStatusES = true;
                        break;
                    }
                case FLXMessageStatus.None:
                default:
                    {
                        break;
                    }
            }

            // FrameID is stored as int and cast back to ushort in the getter, and clusterID is
            // kept as FlxClusterIndex.
            this.FrameID = flxDatagram.id;
            this.FlxClusterIndex = flxDatagram.clusterID;
            this.OnlineTime = flxDatagram.onlineTimestamp;
            this.ApplicationTime = flxDatagram.applicationTimestamp;
            this.DeltaTime = flxDatagram.deltatime;

            // Only channel A maps to A; B and any other channel value become B. The getter passes
            // a bool that is true only for A. In the self-test, a false channel argument is stored
            // as B and comes back as false.
            switch (flxDatagram.channel)
            {
                case torneTec.BusNavigator.Automation.ChannelType.A:
                    {
                        this.FlxChannel = LogFileFlxChannel.A;
                        break;
                    }
                case torneTec.BusNavigator.Automation.ChannelType.B:
                default:
                    {
                        this.FlxChannel = LogFileFlxChannel.B;
                        break;
                    }
            }

            // The header flags, header CRC and cycle count are copied unchanged and passed back in
            // the same order by the FlxDatagram getter.
            this.FlxPreambleBit = flxDatagram.payloadPreambleBit;
            this.FlxNullFrameBit = flxDatagram.nullFrameBit;
            this.FlxSyncBit = flxDatagram.syncBit;
            this.FlxStartupFrameBit = flxDatagram.startUpBit;
            this.FlxCrcHeader = flxDatagram.crcHeader;
            this.FlxCycleCount = flxDatagram.cycleCount;

            // DataLength is set before the loop, which is bounded by it. Example: the self-test's
            // 11-byte payload with length 11 copies indexes 0 to 10.
            this.DataLength = flxDatagram.dataLengthCode;
            for (int index = 0; index < this.DataLength; index++)
            {
                this.Payload[index] = flxDatagram.rawBytes[index];
            }
        }

        #endregion

        #region Convenience Methods

        /// <summary>
        /// Rebuilds a CANDatagram from the stored fields and reverses the CAN constructor. The
        /// direction comes from DirectionRx, the ID format from ExtendedID, and the frame kind from
        /// the reserved FrameID values.
        /// </summary>
        private CANDatagram CanDatagram
        {
            get
            {
                Direction direction = Direction.Tx;
                if (this.DirectionRx == true)
                {
                    direction = Direction.Rx;
                }

                IdFormat idFormat = IdFormat.Standard;
                if (this.ExtendedID == true)
                {
                    idFormat = IdFormat.Extended;
                }

                CANFrameType frameType = CANFrameType.Data;
                // The frame kind is recovered only from FrameID. Any container whose FrameID
                // equals one of the reserved values is returned as a Status or Error frame,
                // whatever it was built from.
                if (FrameID == LogFileHelper.MagicFrameIdForCANBusStatusFrame)
                {
                    frameType = CANFrameType.Status;
                }
                else if (FrameID == LogFileHelper.MagicFrameIdForCANErrorFrame)
                {
                    frameType = CANFrameType.Error;
                }

                // The three branches differ only in bus status and frame kind, and only Status
                // frames carry the stored CANBusStatus. Example: self-test 1.3 stores
                // BusStatus.Passive and gets it back, while 1.1 and 1.2 use None on both sides.
                switch (frameType)
                {
                    case CANFrameType.Data:
                        {
                            return new CANDatagram(
                                    (uint)this.FrameID,
                                    idFormat,
                                    (byte)this.CANUniqueID,
                                    (byte)this.DataLength,
                                    direction,
                                    this.OnlineTime,
                                    this.ApplicationTime,
                                    this.DeltaTime,
                                    this.Payload,
                                    BusStatus.None,
                                    CANFrameType.Data);
                        }

                    case CANFrameType.Status:
                        {
                            return new CANDatagram(
                                    (uint)this.FrameID,
                                    idFormat,
                                    (byte)this.CANUniqueID,
                                    (byte)this.DataLength,
                                    direction,
                                    this.OnlineTime,
                                    this.ApplicationTime,
                                    this.DeltaTime,
                                    this.Payload,
                                    (BusStatus)this.CANBusStatus,
                                    CANFrameType.Status);
                        }

                    case CANFrameType.Error:
                        {
                            return new CANDatagram(
                                    (uint)this.FrameID,
                                    idFormat,
                                    (byte)this.CANUniqueID,
                                    (byte)this.DataLength,
                                    direction,
                                    this.OnlineTime,
                                    this.ApplicationTime,
                                    this.DeltaTime,
                                    this.Payload,
                                    BusStatus.None,
                                    CANFrameType.Error);
                        }

                    default:
                        {
                            return new CANDatagram();
                        }
                }
            }
        }

        /// <summary>
        /// Rebuilds a LINDatagram and reverses the LIN constructor. The reserved event FrameID
        /// selects a status frame. For data frames, the LINStatus byte is split into checksum mode
        /// and frame status.
        /// </summary>
        private LINDatagram LinDatagram
        {
            get
            {
                Direction linDirection = Direction.Tx;
                if (this.DirectionRx == true)
                {
                    linDirection = Direction.Rx;
                }

                LINFrameType linFrameType = LINFrameType.Data;
                if (LogFileHelper.MagicFrameIdForLINEvent == this.FrameID)
                {
                    linFrameType = LINFrameType.Status;
                }

                switch (linFrameType)
                {
                    case LINFrameType.Data:
                        {
                            ChecksumMode linChecksumMode = ChecksumMode.Classic;

                            // Decodes the two checksum flags back into a mode. Both set gives
                            // EnhancedLoopback, only loopback gives ClassicLoopback, only enhanced
                            // gives Enhanced, and neither gives Classic. Example: self-test 2.1
                            // stores ClassicLoopback, so only the loopback bit is set and
                            // ClassicLoopback is returned.
                            if (checkFrameStatus(BusNavigator.Automation.FrameStatus.ChecksumLoopback))
                            {
                                if (checkFrameStatus(BusNavigator.Automation.FrameStatus.ChecksumEnhanced))
                                {
                                    linChecksumMode = ChecksumMode.EnhancedLoopback;
                                }
                                else
                                {
                                    linChecksumMode = ChecksumMode.ClassicLoopback;
                                }
                            }
                            else if (checkFrameStatus(BusNavigator.Automation.FrameStatus.ChecksumEnhanced))
                            {
                                linChecksumMode = ChecksumMode.Enhanced;
                            }
                            else
                            {
                                linChecksumMode = ChecksumMode.Classic;
                            }

                            // The frame status is chosen by fixed priority: ChecksumError, then
                            // SlaveNotResponding, then ResponseTimeout (reported as DataLost),
                            // then FramingError. If none of these bits is set, the result stays
                            // Ok, and when several are set only the first in this order is
                            // returned.
                            FrameStatus linFrameStatus = FrameStatus.Ok;

                            if (checkFrameStatus(BusNavigator.Automation.FrameStatus.ChecksumError))
                            {
                                linFrameStatus = FrameStatus.ChecksumError;
                            }
                            else if (checkFrameStatus(BusNavigator.Automation.FrameStatus.SlaveNotResponding))
                            {
                                linFrameStatus = FrameStatus.SlaveNotResponding;
                            }
                            else if (checkFrameStatus(BusNavigator.Automation.FrameStatus.ResponseTimeout))
                            {
                                linFrameStatus = FrameStatus.DataLost;
                            }
                            else if (checkFrameStatus(BusNavigator.Automation.FrameStatus.FramingError))
                            {
                                linFrameStatus = FrameStatus.FramingError;
                            }

                            // FrameID, controller ID and length are cast to byte. The event IDs
                            // are fixed to None for data frames, while the stored checksum is
                            // passed back.
                            return new LINDatagram(
                                        (byte)this.FrameID,
                                        (byte)this.CANUniqueID,
                                        (byte)this.DataLength,
                                        linDirection,
                                        this.OnlineTime,
                                        this.ApplicationTime,
                                        this.DeltaTime,
                                        this.Payload,
                                        linFrameStatus,
                                        LINFrameType.Data,
                                        EventID.None,
                                        EventIDDetail.None,
                                        this.LINChecksum,
                                        linChecksumMode);
                        }

                    case LINFrameType.Status:
                        {
                            // Status frames always come back with FrameStatus.Ok and Classic
                            // checksum mode, whatever LINStatus holds; the event and sub-event
                            // come from the stored bytes. Self-test 2.2 uses exactly these values,
                            // so its comparison holds.
                            return new LINDatagram(
                                        (byte)this.FrameID,
                                        (byte)this.CANUniqueID,
                                        (byte)this.DataLength,
                                        linDirection,
                                        this.OnlineTime,
                                        this.ApplicationTime,
                                        this.DeltaTime,
                                        this.Payload,
                                        FrameStatus.Ok,
                                        LINFrameType.Status,
                                        (EventID)this.LINEvent,
                                        (EventIDDetail)this.LINSubEvent,
                                        this.LINChecksum,
                                        ChecksumMode.Classic);
                        }

                    default:
                        {
                            return new LINDatagram();
                        }
                }
            }
        }

        /// <summary>
        /// Rebuilds an FLXDatagram from the FlexRay fields. The message status is taken from the
        /// individual flags in the fixed order ContentError, EmptySlot, SyntaxError,
        /// SlotBoundaryViolation, so if several flags are set only the first one found is returned.
        /// No flag gives None.
        /// </summary>
        private FLXDatagram FlxDatagram
        {
            get
            {
                Direction flxDirection = Direction.Tx;
                if (this.DirectionRx == true)
                {
                    flxDirection = Direction.Rx;
                }

                FLXMessageStatus messageStatus = FLXMessageStatus.None;
                if (FlxMessageStatusCEO == true)
                {
                    messageStatus = FLXMessageStatus.ContentError;
                }
                else if (this.FlxMessageStatusES == true)
                {
                    messageStatus = FLXMessageStatus.EmptySlot;
                }
                else if (this.FlxMessageStatusSEO == true)
                {
                    messageStatus = FLXMessageStatus.SyntaxError;
                }
                else if (this.FlxMessageStatusSVO == true)
                {
                    messageStatus = FLXMessageStatus.SlotBoundaryViolation;
                }

                // The channel is passed as a bool that is true only for channel A. Example:
                // self-test 3.1 passes SlotBoundaryViolation. The constructor sets only the SVO
                // flag, the three earlier checks above fail, and SlotBoundaryViolation is
                // returned.
                return new FLXDatagram(
                            (ushort)this.FrameID,
                            this.FlxClusterIndex,
                            (byte)this.DataLength,
                            flxDirection,
                            this.OnlineTime,
                            this.ApplicationTime,
                            this.DeltaTime,
                            this.Payload,
                            LogFileFlxChannel.A == this.FlxChannel,
                            this.FlxPreambleBit,
                            this.FlxNullFrameBit,
                            this.FlxSyncBit,
                            this.FlxStartupFrameBit,
                            this.FlxCrcHeader,
                            this.FlxCycleCount,
                            this.FlxMessageStatusSupported,
                            (FLXMessageStatus)messageStatus);
            }
        }
        #endregion // Convenience Methods

        #region Interface Implementation
        /// <summary>
        /// For event containers the timestamp comes from the event. Otherwise it is read from the
        /// inner container chosen by busType, with -1 when there is no source.
        /// </summary>
        public double OnlineTime
        {
            get
            {
                if (this.ContainsEventData)
                {
                    if (null != this.eventContainer)
                    {
                        return this.eventContainer.OnlineTimestamp;
                    }
                    else
                    {   // should not be reached
                        return -1;
                    }
                }
                else
                {
                    switch (this.busType)
                    {
                        case LogFileBusType.CAN:
                        case LogFileBusType.LIN:
                            {
                                return canLinContainer.OnlineTime;
                            }
                        case LogFileBusType.FlexRay:
                            {
                                return flxContainer.OnlineTime;
                            }
                        default:
                            {   // should not be reached
                                return -1;
                            }
                    }
                }
            }
            // Writes are ignored for events and for bus types without an inner container, so the
            // event's own timestamp cannot be changed through this wrapper.
            set
            {
                if (this.ContainsEventData)
                {
                    ;  // no data is set for Events
                }
                else
                {
                    switch (this.busType)
                    {
                        case LogFileBusType.CAN:
                        case LogFileBusType.LIN:
                            {
                                canLinContainer.OnlineTime = value;
                                break;
                            }
                        case LogFileBusType.FlexRay:
                            {
                                flxContainer.OnlineTime = value;
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Event text takes priority over bus data. An anonymous raw line is not consulted here,
        /// unlike in LogFileLineASC.
        /// </summary>
        public string LogFileLineV20
        {
            get
            {
                if (this.ContainsEventData)
                {
                    if (null != this.eventContainer)
                    {
                        return this.eventContainer.LogFileLineV20;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    switch (this.busType)
                    {
                        case LogFileBusType.CAN:
                        case LogFileBusType.LIN:
                            {
                                return canLinContainer.LogFileLineV20;
                            }
                        case LogFileBusType.FlexRay:
                            {
                                return flxContainer.LogFileLineV20;
                            }
                        default:
                            {
                                return null;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the sources in the order event, anonymous raw line, bus container. The version
        /// argument is passed only to the bus containers; events and raw lines return the same text
        /// for every version.
        /// </summary>
        public string LogFileLineASC(LogFileVersion version)
        {
            if (this.ContainsEventData)
            {
                return this.eventContainer.LogFileLineASC;
            }
            else if (this.ContainsAnonymousEventData)
            {
                return anonymousEventLine;
            }
            else
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            return canLinContainer.LogFileLineASC(version);
                        }
                    case LogFileBusType.FlexRay:
                        {
                            return flxContainer.LogFileLineASC(version);
                        }
                    default:
                        {
                            return null;
                        }
                }
            }
        }

        /// <summary>
        /// Uses the BusType property, which may come from the inner container, so a BusType changed
        /// through the setter shows up here. Event containers never count as bus data, and the same
        /// holds for ContainsLINData and ContainsFlxData.
        /// </summary>
        public bool ContainsCANData
        {
            get
            {
                return !this.ContainsEventData && (this.BusType == LogFileBusType.CAN);
            }
        }

        public bool ContainsLINData
        {
            get
            {
                return !this.ContainsEventData && (this.BusType == LogFileBusType.LIN);
            }
        }

        public bool ContainsFlxData
        {
            get
            {
                return !this.ContainsEventData && (this.BusType == LogFileBusType.FlexRay);
            }
        }

        /// <summary>
        /// True whenever an event object was supplied or parsed. This takes priority over bus data
        /// in the Contains checks, OnlineTime and the line getters.
        /// </summary>
        public bool ContainsEventData
        {
            get
            {
                return null != this.eventContainer ? true : false;
            }
        }

        /// <summary>
        /// True only when the line constructor was given an ASC or UNKNOWN version and a non-null
        /// line. Such an instance holds neither a bus container nor an event.
        /// </summary>
        public bool ContainsAnonymousEventData
        {
            get
            {
                return null != this.anonymousEventLine ? true : false;
            }
        }

        /// <summary>
        /// Exposes the wrapped holders directly so that callers can reach members this class does
        /// not forward. Each of these properties returns null when the instance was built without
        /// that holder.
        /// </summary>
        public IMonitoringEvent EventContainer
        {
            get
            {
                return this.eventContainer;
            }
        }

        public ILogFileLineContainer CanLinContainer
        {
            get
            {
                return this.canLinContainer;
            }
        }

        public IFlxLogFileLineContainer FlxContainer
        {
            get
            {
                return this.flxContainer;
            }
        }

        /// <summary>
        /// Returns a CANDatagram, LINDatagram or FLXDatagram as object, chosen by busType, so
        /// callers cast according to the bus type as SelfTest does. Any other bus type gives null.
        /// The getters read the bus container, so this needs an instance that holds one.
        /// </summary>
        public object AsDatagram()
        {
            object result = null;
            switch (busType)
            {
                case LogFileBusType.CAN:
                    {
                        result = this.CanDatagram;
                        break;
                    }
                case LogFileBusType.LIN:
                    {
                        result = this.LinDatagram;
                        break;
                    }
                case LogFileBusType.FlexRay:
                    {
                        result = this.FlxDatagram;
                        break;
                    }
            }
            return result;
        }

        /// <summary>
        /// Prefers the inner container's value and falls back to the field when no container
        /// exists. An unrecognised field value reports CAN.
        /// </summary>
        public LogFileBusType BusType
        {
            get
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            return null != canLinContainer ? canLinContainer.BusType : this.busType;
                        }
                    case LogFileBusType.FlexRay:
                        {
                            return null != flxContainer ? flxContainer.BusType : this.busType;
                        }
                    default:
                        {
                            return LogFileBusType.CAN;
                        }
                }
            }
            // Only the inner container's value changes; the readonly busType field keeps routing
            // every property to the same container. Example: setting LIN on a CAN container makes
            // BusType and ContainsLINData report LIN, while reads still go to canLinContainer. For
            // FlexRay instances the value lands in flxContainer in the same way.
            set
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            canLinContainer.BusType = value;
                            break;

                        }
                    case LogFileBusType.FlexRay:
                        {
                            flxContainer.BusType = value;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Unlike OnlineTime, this and the following bus properties do not check for event data.
        /// They always go to the inner container chosen by busType, and a bus type without one
        /// reads as -1 and ignores writes.
        /// </summary>
        public double ApplicationTime
        {
            get
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            return canLinContainer.ApplicationTime;
                        }
                    case LogFileBusType.FlexRay:
                        {
                            return flxContainer.ApplicationTime;
                        }
                    default:
                        {
                            return -1;
                        }
                }
            }
            set
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            canLinContainer.ApplicationTime = value;
                            break;
                        }
                    case LogFileBusType.FlexRay:
                        {
                            flxContainer.ApplicationTime = value;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Same routing as ApplicationTime. The three timestamps are copied separately in every
        /// converting constructor and passed back in the same order by every datagram getter.
        /// </summary>
        public double DeltaTime
        {
            get
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            return canLinContainer.DeltaTime;
                        }
                    case LogFileBusType.FlexRay:
                        {
                            return flxContainer.DeltaTime;
                        }
                    default:
                        {
                            return -1;
                        }
                }
            }
            set
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            canLinContainer.DeltaTime = value;
                            break;
                        }
                    case LogFileBusType.FlexRay:
                        {
                            flxContainer.DeltaTime = value;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// There is no setter. The constructors' copy loops write element by element into the array
        /// this getter returns from the inner container. Other bus types return null.
        /// </summary>
        public byte[] Payload
        {
            get
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            return canLinContainer.Payload;
                        }
                    case LogFileBusType.FlexRay:
                        {
                            return flxContainer.Payload;
                        }
                    default:
                        {
                            return null;
                        }
                }
            }
        }

        /// <summary>
        /// Holds either the real bus ID or one of the reserved LogFileHelper values that mark CAN
        /// status, CAN error or LIN event frames. Bus types without a container read as -1.
        /// </summary>
        public int FrameID
        {
            get
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            return canLinContainer.FrameID;
                        }
                    case LogFileBusType.FlexRay:
                        {
                            return flxContainer.FrameID;
                        }
                    default:
                        {
                            return -1;
                        }
                }
            }
            set
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            canLinContainer.FrameID = value;
                            break;
                        }
                    case LogFileBusType.FlexRay:
                        {
                            flxContainer.FrameID = value;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Bounds the payload copy in the constructors and is cast to byte in every datagram
        /// getter, so lengths above 255 do not round-trip. Other bus types read as 0.
        /// </summary>
        public ushort DataLength
        {
            get
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            return canLinContainer.DataLength;
                        }
                    case LogFileBusType.FlexRay:
                        {
                            return flxContainer.DataLength;
                        }
                    default:
                        {
                            return 0;
                        }
                }
            }
            set
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            canLinContainer.DataLength = value;
                            break;
                        }
                    case LogFileBusType.FlexRay:
                        {
                            flxContainer.DataLength = value;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// CAN and LIN only: FlexRay reads return 0 and writes are discarded, which is why the FLX
        /// constructor never sets it. The same pattern holds for DatabaseID, ExtendedID,
        /// CANBusStatus and the LIN properties below.
        /// </summary>
        public uint CANUniqueID
        {
            get
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            return canLinContainer.CANUniqueID;
                        }
                    case LogFileBusType.FlexRay:
                    default:
                        {
                            return 0;
                        }
                }
            }
            set
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            canLinContainer.CANUniqueID = value;
                            break;
                        }
                    case LogFileBusType.FlexRay:
                    default:
                        {
                            break;
                        }
                }
            }
        }

        public int DatabaseID
        {
            get
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            return canLinContainer.DatabaseID;
                        }
                    case LogFileBusType.FlexRay:
                    default:
                        {
                            return -1;
                        }
                }
            }
            set
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            canLinContainer.DatabaseID = value;
                            break;
                        }
                    case LogFileBusType.FlexRay:
                    default:
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// The LIN constructor always stores false; FlexRay reads false and ignores writes.
        /// </summary>
        public bool ExtendedID
        {
            get
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            return canLinContainer.ExtendedID;
                        }
                    case LogFileBusType.FlexRay:
                    default:
                        {
                            return false;
                        }
                }
            }
            set
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            canLinContainer.ExtendedID = value;
                            break;
                        }
                    case LogFileBusType.FlexRay:
                    default:
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Stored for LIN as well, since both buses share one container, although only CanDatagram
        /// reads it back.
        /// </summary>
        public byte CANBusStatus
        {
            get
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            return canLinContainer.CANBusStatus;
                        }
                    case LogFileBusType.FlexRay:
                    default:
                        {
                            return 0;
                        }
                }
            }
            set
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            canLinContainer.CANBusStatus = value;
                            break;
                        }
                    case LogFileBusType.FlexRay:
                    default:
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Copied in from the LIN datagram and passed back for both data and status frames.
        /// </summary>
        public byte LINChecksum
        {
            get
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            return canLinContainer.LINChecksum;
                        }
                    case LogFileBusType.FlexRay:
                    default:
                        {
                            return 0;
                        }
                }
            }
            set
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            canLinContainer.LINChecksum = value;
                            break;
                        }
                    case LogFileBusType.FlexRay:
                    default:
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// The packed byte of frame status and checksum flags that checkFrameStatus reads. FlexRay
        /// reads 0, so every checkFrameStatus call on a FlexRay instance returns false.
        /// </summary>
        public byte LINStatus
        {
            get
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            return canLinContainer.LINStatus;
                        }
                    case LogFileBusType.FlexRay:
                    default:
                        {
                            return 0;
                        }
                }
            }
            set
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            canLinContainer.LINStatus = value;
                            break;
                        }
                    case LogFileBusType.FlexRay:
                    default:
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Holds the LIN event ID for status frames; the LinDatagram getter casts it back to
        /// EventID only in the Status branch.
        /// </summary>
        public byte LINEvent
        {
            get
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            return canLinContainer.LINEvent;
                        }
                    case LogFileBusType.FlexRay:
                    default:
                        {
                            return 0;
                        }
                }
            }
            set
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            canLinContainer.LINEvent = value;
                            break;
                        }

                    case LogFileBusType.FlexRay:
                    default:
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Holds the sub-event for status frames and is cast back to EventIDDetail only in the
        /// Status branch.
        /// </summary>
        public byte LINSubEvent
        {
            get
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            return canLinContainer.LINSubEvent;
                        }
                    case LogFileBusType.FlexRay:
                    default:
                        {
                            return 0;
                        }
                }
            }
            set
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            canLinContainer.LINSubEvent = value;
                            break;
                        }

                    case LogFileBusType.FlexRay:
                    default:
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// CAN and LIN only: FlexRay and other bus types return null, unlike LogFileLineV20 and
        /// LogFileLineASC, which also handle FlexRay.
        /// </summary>
        public string LogFileLine
        {
            get
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            return canLinContainer.LogFileLine;
                        }
                    case LogFileBusType.FlexRay:
                    default:
                        {
                            return null;
                        }
                }
            }
        }

        /// <summary>
        /// Unknown bus types report true (received), while writes to them are dropped.
        /// </summary>
        public bool DirectionRx
        {
            get
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            return canLinContainer.DirectionRx;
                        }
                    case LogFileBusType.FlexRay:
                        {
                            return flxContainer.DirectionRx;
                        }
                    default:
                        {
                            return true;
                        }
                }
            }
            set
            {
                switch (this.busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        {
                            canLinContainer.DirectionRx = value;
                            break;
                        }
                    case LogFileBusType.FlexRay:
                        {
                            flxContainer.DirectionRx = value;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// The Flx properties have no bus-type check and forward straight to flxContainer. That
        /// field is null for CAN, LIN, event and raw-line instances, so callers should check
        /// ContainsFlxData first to avoid a NullReferenceException.
        /// </summary>
        public byte FlxClusterIndex
        {
            get
            {
                return flxContainer.FlxClusterIndex;
            }
            set
            {
                flxContainer.FlxClusterIndex = value;
            }
        }

        /// <summary>
        /// Copied from the datagram's cycle count and passed back unchanged; the self-test uses 63.
        /// </summary>
        public byte FlxCycleCount
        {
            get
            {
                return flxContainer.FlxCycleCount;
            }
            set
            {
                flxContainer.FlxCycleCount = value;
            }
        }

        /// <summary>
        /// Only A or B is ever stored by the FLX constructor. The getter turns the value into a
        /// bool that is true for A.
        /// </summary>
        public LogFileFlxChannel FlxChannel
        {
            get
            {
                return flxContainer.FlxChannel;
            }
            set
            {
                flxContainer.FlxChannel = value;
            }
        }

        /// <summary>
        /// Written as zero by the FLX constructor before the individual status flag is set. How
        /// these bits relate to the four flags below is up to the inner container.
        /// </summary>
        public byte FlxMessageStatusBits
        {
            get
            {
                return flxContainer.FlxMessageStatusBits;
            }
            set
            {
                flxContainer.FlxMessageStatusBits = value;
            }
        }

        public bool FlxMessageStatusSupported
        {
            get
            {
                return flxContainer.FlxMessageStatusSupported;
            }
            set
            {
                flxContainer.FlxMessageStatusSupported = value;
            }
        }

        /// <summary>
        /// One of the four message status flags. FlxDatagram checks them in the order CEO, ES, SEO,
        /// SVO, so this one is reported only when the other three are clear.
        /// </summary>
        public bool FlxMessageStatusSVO
        {
            get
            {
                return flxContainer.FlxMessageStatusSVO;
            }
            set
            {
                flxContainer.FlxMessageStatusSVO = value;
            }
        }

        /// <summary>
        /// Checked first by FlxDatagram, so a set CEO flag wins over every other status flag.
        /// </summary>
        public bool FlxMessageStatusCEO
        {
            get
            {
                return flxContainer.FlxMessageStatusCEO;
            }
            set
            {
                flxContainer.FlxMessageStatusCEO = value;
            }
        }

        public bool FlxMessageStatusSEO
        {
            get
            {
                return flxContainer.FlxMessageStatusSEO;
            }
            set
            {
                flxContainer.FlxMessageStatusSEO = value;
            }
        }

        public bool FlxMessageStatusES
        {
            get
            {
                return flxContainer.FlxMessageStatusES;
            }
            set
            {
                flxContainer.FlxMessageStatusES = value;
            }
        }

        /// <summary>
        /// Forwarded like the other header fields, but the datagram conversions in this class
        /// neither fill nor read it; the same holds for FlxReservedBit.
        /// </summary>
        public byte FlxHeaderBits
        {
            get
            {
                return flxContainer.FlxHeaderBits;
            }
            set
            {
                flxContainer.FlxHeaderBits = value;
            }
        }

        public bool FlxReservedBit
        {
            get
            {
                return flxContainer.FlxReservedBit;
            }
            set
            {
                flxContainer.FlxReservedBit = value;
            }
        }

        public bool FlxPreambleBit
        {
            get
            {
                return flxContainer.FlxPreambleBit;
            }
            set
            {
                flxContainer.FlxPreambleBit = value;
            }
        }

        public bool FlxNullFrameBit
        {
            get
            {
                return flxContainer.FlxNullFrameBit;
            }
            set
            {
                flxContainer.FlxNullFrameBit = value;
            }
        }

        public bool FlxSyncBit
        {
            get
            {
                return flxContainer.FlxSyncBit;
            }
            set
            {
                flxContainer.FlxSyncBit = value;
            }
        }

        public bool FlxStartupFrameBit
        {
            get
            {
                return flxContainer.FlxStartupFrameBit;
            }
            set
            {
                flxContainer.FlxStartupFrameBit = value;
            }
        }

        /// <summary>
        /// Copied unchanged in both directions; the self-test uses 11.
        /// </summary>
        public ushort FlxCrcHeader
        {
            get
            {
                return flxContainer.FlxCrcHeader;
            }
            set
            {
                flxContainer.FlxCrcHeader = value;
            }
        }
        #endregion // Interface Implementation

        #region regression tests
        /// <summary>
        /// Asserts field-by-field equality of two CAN datagrams. The checks include
        /// absoluteTimestamp and busLoad, which this class never stores, so those match only
        /// through the datagram constructor. The payload is compared up to the first datagram's
        /// length only. Debug.Assert is compiled out of release builds, so these checks run only in
        /// debug builds.
        /// </summary>
        private static void compareCanDatagrams(CANDatagram cd, CANDatagram cd2)
        {
            Debug.Assert(cd.absoluteTimestamp == cd2.absoluteTimestamp);
            Debug.Assert(cd.applicationTimestamp == cd2.applicationTimestamp);
            Debug.Assert(cd.busLoad == cd2.busLoad);
            Debug.Assert(cd.busStatus == cd2.busStatus);
            Debug.Assert(cd.controllerID == cd2.controllerID);
            Debug.Assert(cd.dataLengthCode == cd2.dataLengthCode);
            Debug.Assert(cd.deltatime == cd2.deltatime);
            Debug.Assert(cd.direction == cd2.direction);
            Debug.Assert(cd.id == cd2.id);
            Debug.Assert(cd.idFormat == cd2.idFormat);
            Debug.Assert(cd.onlineTimestamp == cd2.onlineTimestamp);
            Debug.Assert(cd.frameType == cd2.frameType);

            for (int i = 0; i < cd.dataLengthCode; i++)
            {
                Debug.Assert(cd.rawBytes[i] == cd2.rawBytes[i]);
            }
        }

        /// <summary>
        /// Same pattern for LIN datagrams, including checksum mode, frame status and event IDs,
        /// which the conversion carries through LINStatus and the event bytes.
        /// </summary>
        private static void compareLinDatagrams(LINDatagram ld, LINDatagram ld2)
        {
            Debug.Assert(ld.absoluteTimestamp == ld2.absoluteTimestamp);
            Debug.Assert(ld.applicationTimestamp == ld2.applicationTimestamp);
            Debug.Assert(ld.checksum == ld2.checksum);
            Debug.Assert(ld.checksumMode == ld2.checksumMode);
            Debug.Assert(ld.controllerID == ld2.controllerID);
            Debug.Assert(ld.dataLengthCode == ld2.dataLengthCode);
            Debug.Assert(ld.deltatime == ld2.deltatime);
            Debug.Assert(ld.direction == ld2.direction);
            Debug.Assert(ld.eventID == ld2.eventID);
            Debug.Assert(ld.eventSubID == ld2.eventSubID);
            Debug.Assert(ld.frameStatus == ld2.frameStatus);
            Debug.Assert(ld.frameType == ld2.frameType);
            Debug.Assert(ld.id == ld2.id);
            Debug.Assert(ld.onlineTimestamp == ld2.onlineTimestamp);

            for (int i = 0; i < ld.dataLengthCode; i++)
            {
                Debug.Assert(ld.rawBytes[i] == ld2.rawBytes[i]);
            }
        }

        /// <summary>
        /// Same pattern for FlexRay. controllerID and reservedBit are not passed by FlxDatagram, so
        /// they match only if both datagrams get the same values from their constructors.
        /// </summary>
        private static void compareFlxDatagrams(FLXDatagram fd, FLXDatagram fd2)
        {
            Debug.Assert(fd.absoluteTimestamp == fd2.absoluteTimestamp);
            Debug.Assert(fd.applicationTimestamp == fd2.applicationTimestamp);
            Debug.Assert(fd.channel == fd2.channel);
            Debug.Assert(fd.clusterID == fd2.clusterID);
            Debug.Assert(fd.controllerID == fd2.controllerID);
            Debug.Assert(fd.crcHeader == fd2.crcHeader);
            Debug.Assert(fd.cycleCount == fd2.cycleCount);
            Debug.Assert(fd.dataLengthCode == fd2.dataLengthCode);
            Debug.Assert(fd.deltatime == fd2.deltatime);
            Debug.Assert(fd.direction == fd2.direction);
            Debug.Assert(fd.id == fd2.id);
            Debug.Assert(fd.messageStatus == fd2.messageStatus);
            Debug.Assert(fd.messageStatusSupported == fd2.messageStatusSupported);
            Debug.Assert(fd.nullFrameBit == fd2.nullFrameBit);
            Debug.Assert(fd.onlineTimestamp == fd2.onlineTimestamp);
            Debug.Assert(fd.payloadPreambleBit == fd2.payloadPreambleBit);
            Debug.Assert(fd.reservedBit == fd2.reservedBit);
            Debug.Assert(fd.startUpBit == fd2.startUpBit);
            Debug.Assert(fd.syncBit == fd2.syncBit);

            for (int i = 0; i < fd.dataLengthCode; i++)
            {
                Debug.Assert(fd.rawBytes[i] == fd2.rawBytes[i]);
            }
        }

        /// <summary>
        /// Perform a regression test on this class by running all known monitoring events through the
        /// life cycle of the MonitoringEvent to its representation as GenericLogFileLineContainer and vice versa
        /// </summary>
        public static void SelfTest()
        {
            // 1.1 All kind of Data

            CANDatagram cd = new CANDatagram(0x000,
                    IdFormat.Extended,
                    1,
                    7,
                    Direction.Tx,
                    1.0,
                    2.0,
                    0.001,
                    new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06 },
                    BusStatus.None,
                    CANFrameType.Data);

            // Each case builds a datagram, wraps it with the matching converting constructor,
            // unwraps it with AsDatagram and compares both. Here a 7-byte extended Tx data frame
            // must come back as Data with the same ID, controller and timestamps.
            IGenericLogFileLineContainer container = new GenericLogFileLineContainer(cd);
            CANDatagram cd2 = (CANDatagram)container.AsDatagram();

            compareCanDatagrams(cd, cd2); // compare source and Target CANDatagram

            // 1.2 check error frame

            CANDatagram cdError = new CANDatagram((uint)LogFileHelper.MagicFrameIdForCANErrorFrame,
                    IdFormat.Extended,
                    1,
                    7,
                    Direction.Tx,
                    1.0,
                    2.0,
                    0.001,
                    new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06 },
                    BusStatus.None,
                    CANFrameType.Error);
            // The error case passes the reserved error ID as the datagram ID, so the stored
            // FrameID and the one the getter returns both equal it and the id comparison holds.
            IGenericLogFileLineContainer containerError = new GenericLogFileLineContainer(cdError);
            CANDatagram cd2Error = (CANDatagram)containerError.AsDatagram();

            compareCanDatagrams(cdError, cd2Error); // compare source and Target CANDatagram

            // 1.3 check bus status frame

            CANDatagram cdStatus = new CANDatagram((uint)LogFileHelper.MagicFrameIdForCANBusStatusFrame,
                    IdFormat.Extended,
                    1,
                    7,
                    Direction.Tx,
                    1.0,
                    2.0,
                    0.001,
                    new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06 },
                    BusStatus.Passive,
                    CANFrameType.Status);
            // Status case: BusStatus.Passive must survive, which works only because the Status
            // branch of CanDatagram passes CANBusStatus back.
            IGenericLogFileLineContainer containerStatus = new GenericLogFileLineContainer(cdStatus);
            CANDatagram cd2Status = (CANDatagram)containerStatus.AsDatagram();

            compareCanDatagrams(cdStatus, cd2Status); // compare source and Target CANDatagram


            // 2.1 LinDatagram

            LINDatagram ld = new LINDatagram(0x00,
                    1,
                    7,
                    Direction.Rx,
                    1.0,
                    2.0,
                    0.001,
                    new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06 },
                    FrameStatus.ChecksumError,
                    LINFrameType.Data,
                    EventID.None,
                    EventIDDetail.None,
                    0x14,
                    ChecksumMode.ClassicLoopback);

            // A data frame with ChecksumError and ClassicLoopback. The constructor ORs the
            // loopback flag into LINStatus, and the getter must recover both the status and the
            // mode from that one byte.
            IGenericLogFileLineContainer container2 = new GenericLogFileLineContainer(ld);
            LINDatagram ld2 = (LINDatagram)container2.AsDatagram();

            compareLinDatagrams(ld, ld2);

            // 2.2 LinEvent
            LINDatagram ldEvent = new LINDatagram((byte)LogFileHelper.MagicFrameIdForLINEvent,
                    1,
                    7,
                    Direction.Rx,
                    1.0,
                    2.0,
                    0.001,
                    new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06 },
                    FrameStatus.Ok,
                    LINFrameType.Status,
                    EventID.Sleep,
                    EventIDDetail.NoBusActivity,
                    0x16,
                    ChecksumMode.Classic);

            // Event frame: Sleep and NoBusActivity travel through LINEvent and LINSubEvent, and Ok
            // and Classic match the fixed values the Status branch returns.
            IGenericLogFileLineContainer containerEvent = new GenericLogFileLineContainer(ldEvent);
            LINDatagram ld2Event = (LINDatagram)containerEvent.AsDatagram();

            compareLinDatagrams(ldEvent, ld2Event);

            // 3.1 Flexray Data

            FLXDatagram cds = new FLXDatagram(2,
                    1,
                    11,
                    Direction.Tx,
                    0.1,
                    0.2,
                    0.1,
                    new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a },
                    false,                                                  // channel A / B
                    true,                                                   // preamble bit
                    false,                                                  // null frame bit
                    true,                                                   // sync bit
                    false,                                                  // startup frame bit
                    11,                                                     // headerCrc
                    63,                                                     // cycle Count
                    true,                                                   // MessageStatus Supported
                    FLXMessageStatus.SlotBoundaryViolation);                // message status

            // FlexRay case: channel B, the header flags, CRC 11, cycle 63 and the
            // SlotBoundaryViolation status must all come back unchanged through the FlxContainer
            // fields.
            IGenericLogFileLineContainer cdscontainer = new GenericLogFileLineContainer(cds);
            FLXDatagram cds2 = (FLXDatagram)cdscontainer.AsDatagram();

            compareFlxDatagrams(cds, cds2);

        }
        #endregion // regression tests

        /// <summary>
        /// Tests with a bitwise AND whether any bit of the given flag is set in LINStatus, so a
        /// flag value of 0 always gives false. Example: with LINStatus 0x06 and a flag of 0x04 the
        /// AND is 0x04, so the result is true.
        /// </summary>
        private bool checkFrameStatus(torneTec.BusNavigator.Automation.FrameStatus status)
        {
            return (this.LINStatus & (byte)status) > 0;
        }
    }

}
