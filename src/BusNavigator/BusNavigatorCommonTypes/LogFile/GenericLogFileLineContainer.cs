/*
 * Wraps one log-file line behind a single set of properties. The line can be a CAN, CAN FD or LIN
 * frame, an Ethernet datagram, a monitoring event, a bus statistic record or a raw line that was
 * not parsed. Each constructor fills at most one backing store: the inner frame container, the
 * Ethernet datagram, the event, one statistic model or the raw text. The readonly busType chosen
 * at construction routes every later property access; getters without a store return defaults such
 * as -1, 0, null or NaN, and setters write into the store for their bus type or else throw or do
 * nothing. AsDatagram turns lines back into CAN, LIN or Ethernet datagrams, numbering CAN and LIN
 * lines through a static counter per frame identifier that InitFrameCount resets, and times are
 * kept in seconds here but in Stopwatch ticks in the datagrams.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.BusStatistic;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Base;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Can;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Lin;
using torneTec.BusNavigator.Internal;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    /// <summary>
    /// Implements the generic, common and CAN/LIN line interfaces over the same fields, so a caller
    /// can read any line through whichever interface it holds; which members carry real values
    /// depends on the constructor used.
    /// </summary>
    public class GenericLogFileLineContainer : IGenericLogFileLineContainer, ICommonLogFileLineData, ICANLINLogFileLineData
    {
        /// <summary>
        /// Fixed at construction; every property switches on this field rather than on the BusType
        /// property. The CAN datagram constructor keeps it at CAN even for FD frames and marks only
        /// the inner container as CANFD, so each switch has to treat CAN and CANFD alike.
        /// </summary>
        private readonly LogFileBusType busType;

        /// <summary>
        /// Only set for CAN, CANFD and LIN frame lines. Every other kind leaves it null, and
        /// properties that delegate here then return their defaults.
        /// </summary>
        private readonly ILogFileLineContainer canLinContainer;
        /// <summary>
        /// Set by the monitoring-event constructor and by the text constructor for event lines.
        /// While it is set, ContainsEventData is true, and SyncTime, ApplicationTime and the
        /// log-line getters answer from the event before they look at the bus type.
        /// </summary>
        private readonly IMonitoringEvent eventContainer;

        /// <summary>
        /// Holds a line that the text constructor did not classify: an UNKNOWN-version line, or an
        /// ASC line without the leading comment marker. LogFileLineASC gives it back unchanged.
        /// </summary>
        private readonly string anonymousEventLine;
        
        /// <summary>
        /// At most one of the two statistic models is set, chosen by the bus type given at
        /// construction: CAN and CANFD share the CAN model, and LIN uses the LIN model.
        /// </summary>
        private readonly BusStatisticValueModelCan statisticContainerCan;
        private readonly BusStatisticValueModelLin statisticContainerLin;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="busType"></param>
        public GenericLogFileLineContainer(LogFileBusType busType)
        {
            this.busType = busType;

            // Creates an empty store that the setters fill later; the CANFD case differs only in
            // marking the inner container as FD.
            switch (busType)
            {
                case LogFileBusType.CAN:
                case LogFileBusType.LIN:
                    this.canLinContainer = new LogFileLineContainer { BusType = this.busType };
                    break;
                case LogFileBusType.CANFD:
                    this.canLinContainer = new LogFileLineContainer { BusType = this.busType ,
                        IsCanFD = true};
                    break;
                case LogFileBusType.Ethernet:
                    // Ethernet lines get a blank datagram and no inner container, so the getters
                    // that serve only CAN and LIN return their defaults for them.
                    this.EthDatagram = new ETHDatagram();
                    break;
                default:
                    // Any other bus type has no store to create and is rejected at once.
                    throw new ArgumentOutOfRangeException(nameof(busType), busType, null);
            }
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="monEvent"></param>
        /// <param name="busType"></param>
        public GenericLogFileLineContainer(IMonitoringEvent monEvent, LogFileBusType busType = LogFileBusType.CAN/*generic*/)
        {
            // The bus type defaults to CAN even for events that belong to no bus, so every
            // bus-type switch treats an event line as CAN. Members that check ContainsEventData
            // first return the event's values. Members that don't check it find canLinContainer
            // null here and return their defaults.
            this.busType = busType;
            this.eventContainer = monEvent;
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="statisticModel"></param>
        /// <param name="busType"></param>
        public GenericLogFileLineContainer(IBusStatisticValueModel statisticModel, LogFileBusType busType)
        {
            this.busType = busType;
            switch (this.busType)
            {
                case LogFileBusType.CAN:
                case LogFileBusType.CANFD:
                    // A soft cast: a model of the wrong type for the bus type leaves the field
                    // null, so ContainsStatisticData reports false instead of the constructor
                    // throwing.
                    statisticContainerCan = statisticModel as BusStatisticValueModelCan;
                    break;
                case LogFileBusType.LIN:
                    statisticContainerLin = statisticModel as BusStatisticValueModelLin;
                    break;
                // Ethernet and any other bus type have no statistic model and throw.
                default: throw new ArgumentOutOfRangeException(nameof(busType));
            }
        }

        /// <summary>
        /// Parses one text line according to its log format. Each branch fills one of
        /// eventContainer, a statistic model or anonymousEventLine; a version outside the listed
        /// cases reaches default and fills none, which leaves every getter on its default path.
        /// busType is stored without a check.
        /// </summary>
        public GenericLogFileLineContainer(string eventLogFileLine, LogFileBusType busType, LogFileVersion version)
        {
            this.busType = busType;
            switch (version)
            {
                case LogFileVersion.BNV_20:
                    eventContainer = MonitoringEvent.ConstructV20_ASC(eventLogFileLine);
                    break;
                case LogFileVersion.BNV_30:
                    // In the BNV_30 format, a line containing the word Statistic is parsed as CSV
                    // statistic data and every other line is an event. The direct casts below
                    // throw InvalidCastException if the parser returns the model of the other bus.
                    if (eventLogFileLine.Contains("Statistic"))
                    {
                        switch (busType)
                        {
                            case LogFileBusType.CAN:
                            case LogFileBusType.CANFD:
                                statisticContainerCan = (BusStatisticValueModelCan)BusStatisticReader.ParseLineCsv(eventLogFileLine, busType);
                                break;
                            case LogFileBusType.LIN:
                                statisticContainerLin = (BusStatisticValueModelLin)BusStatisticReader.ParseLineCsv(eventLogFileLine, busType);
                                break;
                            default: throw new ArgumentOutOfRangeException(nameof(busType));
                        }
                    }
                    else{
                        eventContainer = MonitoringEvent.ConstructV30(eventLogFileLine);
                    }
                    
                    break;
                case LogFileVersion.UNKNOWN:
                    // Lines of an unknown format are stored verbatim, with no bus parsing
                    // attempted.
                    anonymousEventLine = eventLogFileLine;
                    break;
                case LogFileVersion.ASC_HEX_BASED_ABS_TIME:
                case LogFileVersion.ASC_DEC_BASED_ABS_TIME:
                    // ASC files carry events and statistics as comment lines that start with "//
                    // "; any other ASC line is kept raw as an anonymous line.
                    if (eventLogFileLine.StartsWith("// "))
                    {
                        if (eventLogFileLine.Contains("Statistic"))
                        {
                            switch (busType)
                            {
                                case LogFileBusType.CAN:
                                case LogFileBusType.CANFD:
                                    statisticContainerCan = (BusStatisticValueModelCan)BusStatisticReader.ParseLineAsc(eventLogFileLine, busType);
                                    break;
                                case LogFileBusType.LIN:
                                    statisticContainerLin = (BusStatisticValueModelLin)BusStatisticReader.ParseLineAsc(eventLogFileLine, busType);
                                    break;
                                default: throw new ArgumentOutOfRangeException(nameof(busType));
                            }
                        }
                        else
                        {
                            // Substring(3) strips the three-character "// " marker before event
                            // parsing; the BNV_20 branch passes its line to the same parser
                            // without any stripping.
                            eventContainer = MonitoringEvent.ConstructV20_ASC(eventLogFileLine.Substring(3));
                        }
                    }
                    else
                    {
                        anonymousEventLine = eventLogFileLine;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="canDatagram"></param>
        public GenericLogFileLineContainer(CANDatagram canDatagram)
        {
            // The inner container and busType must be set before any property setter below runs,
            // because each setter switches on busType and writes into canLinContainer.
            this.canLinContainer = new LogFileLineContainer();
            this.busType = LogFileBusType.CAN;
            this.canLinContainer.BusType = busType;
            // Copied for every frame type, but CanDatagram hands it back only for status frames;
            // data and error frames get a fresh BusStatus.None there.
            CANBusStatus = canDatagram.BusStatusInformation;
            // Every direction other than Rx is stored as Tx, that is DirectionRx false.
            switch (canDatagram.Direction)
            {
                case Direction.Rx:
                    this.DirectionRx = true;
                    break;
                default:
                    this.DirectionRx = false;
                    break;
            }

            switch (canDatagram.IdFormat)
            {
                case IdFormat.Standard:
                    this.ExtendedID = false;
                    break;
                case IdFormat.Extended:
                    this.ExtendedID = true;
                    break;
                // The FD formats keep busType at CAN but switch the inner container to CANFD, so
                // BusType reports CANFD while routing stays unchanged; IsFast records whether the
                // bit-rate switch was Fast.
                case IdFormat.FDStandard:
                    this.ExtendedID = false;
                    this.IsCanFD = true;
                    this.IsFast = canDatagram.BitRateSwitch == BitRateSwitch.Fast;
                    this.canLinContainer.BusType = LogFileBusType.CANFD;
                    break;
                case IdFormat.FDExtended:
                    this.ExtendedID = true;
                    this.IsCanFD = true;
                    this.IsFast = canDatagram.BitRateSwitch == BitRateSwitch.Fast;
                    this.canLinContainer.BusType = LogFileBusType.CANFD;
                    break;
            }

            // Status and error frames have no identifier of their own. The magic IDs stored here
            // are what CanDatagram reads later to rebuild the frame type.
            switch (canDatagram.FrameType)
            {
                case CANFrameType.Data:
                    FrameID = (int)canDatagram.Id;
                    break;
                case CANFrameType.Status:
                    FrameID = LogFileConstants.MagicFrameIdForCANBusStatusFrame;
                    break;
                case CANFrameType.Error:
                    FrameID = LogFileConstants.MagicFrameIdForCANErrorFrame;
                    break;
            }

            // The controller ID goes into CANUniqueID, the same field the LIN constructor fills.
            this.CANUniqueID = canDatagram.ControllerId;

            // Status frames carry no payload, so their length is forced to 0. Otherwise the DLC
            // gives the byte count; for CAN FD it is decoded (DLC 9 is 12 bytes).
            this.DataLength = canDatagram.FrameType == CANFrameType.Status ? 0u : this.IsCanFD ? LogFileConstants.CanFdDataLengths[canDatagram.DataLengthCode] : canDatagram.DataLengthCode;
            // Dividing by Stopwatch.Frequency, which is ticks per second, turns the raw tick count
            // into seconds; CanDatagram multiplies by it again.
            this.SyncTime = canDatagram.RawSyncTimeStamp / Stopwatch.Frequency;
            this.ApplicationTime = canDatagram.ApplicationTimestamp;
            this.DeltaTime = canDatagram.Deltatime;
            this.DeltaTimeLastFrame = canDatagram.DeltaTimeLastFrame;

            // Copies DataLength bytes, so a status frame with length 0 copies nothing. For FD the
            // decoded byte count is used, so both RawBytes and the inner payload array must hold
            // at least that many bytes.
            for (var i = 0; i < this.DataLength; i++)
            {
                this.Payload[i] = canDatagram.RawBytes[i];
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="linDatagram"></param>
        public GenericLogFileLineContainer(LINDatagram linDatagram)
        {
            // As in the CAN constructor, the container and busType come first so the setters below
            // have somewhere to write.
            this.canLinContainer = new LogFileLineContainer();
            this.busType = LogFileBusType.LIN;
            this.canLinContainer.BusType = busType;

            // A LIN status frame is marked by the magic event ID instead of its own identifier,
            // and LinDatagram tests for that ID to rebuild the frame type. Any other frame type
            // leaves FrameID as the inner container had it.
            switch (linDatagram.FrameType)
            {
                case LINFrameType.Data:
                    FrameID = linDatagram.Id;
                    break;
                case LINFrameType.Status:
                    FrameID = LogFileConstants.MagicFrameIdForLINEvent;
                    break;
            }

            switch (linDatagram.Direction)
            {
                case Direction.Rx:
                    this.DirectionRx = true;
                    break;
                default:
                    this.DirectionRx = false;
                    break;
            }

            // LINStatus packs the frame status byte together with flags for the checksum model:
            // the loopback models set the active-error flag, the enhanced models set the enhanced
            // flag, and Classic sets neither. LinDatagram reads the same two flags back to choose
            // the model.
            this.LINStatus = (byte)linDatagram.FrameStatus;
            switch (linDatagram.ChecksumModel)
            {
                case ChecksumModel.ClassicLoopback:
                    this.LINStatus |= (byte)LinFrameStatus.LIN_MSG_ACTIVE_ERROR_FLAG;
                    break;
                case ChecksumModel.Enhanced:
                    this.LINStatus |= (byte)LinFrameStatus.LIN_MSG_ENHANCED_MODEL_FLAG;
                    break;
                case ChecksumModel.EnhancedLoopback:
                    this.LINStatus |= (byte)LinFrameStatus.LIN_MSG_ACTIVE_ERROR_FLAG;
                    this.LINStatus |= (byte)LinFrameStatus.LIN_MSG_ENHANCED_MODEL_FLAG;
                    break;
                case ChecksumModel.Classic:
                    break;
            }

            // The event and sub-event IDs are narrowed to bytes; LinDatagram casts them back to
            // their enums for status frames.
            this.LINEvent = (byte)linDatagram.EventId;
            this.LINSubEvent = (byte)linDatagram.EventSubId;
            this.LINChecksum = linDatagram.Checksum;
            this.ExtendedID = false;
            this.CANUniqueID = linDatagram.ControllerId;
            // For LIN the DLC is used directly as the byte count, with no FD-style decoding.
            this.DataLength = linDatagram.DataLengthCode;
            this.SyncTime = linDatagram.RawSyncTimeStamp / Stopwatch.Frequency;
            this.ApplicationTime = linDatagram.ApplicationTimestamp;
            // DeltaTimeLastFrame is not set for LIN; its getter returns NaN for LIN lines in any
            // case.
            this.DeltaTime = linDatagram.Deltatime;

            for (var i = 0; i < this.DataLength; i++)
            {
                this.Payload[i] = linDatagram.RawBytes[i];
            }
        }

        /// <summary>
        /// Concurrent dictionary to store the frame count for each identifier
        /// </summary>
        private static readonly ConcurrentDictionary<long, uint> IdentifierFrameCountDict = 
            new ConcurrentDictionary<long, uint>();

        /// <summary>
        /// The frame count this line got when it was first converted into a datagram
        /// </summary>
        private uint? frameCount;
        
        /// <summary>
        /// Converts this object into a CAN datagram
        /// </summary>
        private CANDatagram CanDatagram
        {
            // Rebuilds a CANDatagram from the stored fields by reversing the CAN constructor:
            // flags become enums, magic IDs become frame types, seconds become ticks, and an FD
            // byte count becomes a DLC again. Each read also fetches a frame count, which is
            // assigned only on the first read.
            get
            {
                var Dir = Direction.Tx;
                if (DirectionRx)
                {
                    Dir = Direction.Rx;
                }

                IdFormat idFormat;
                if (ExtendedID)
                {
                    idFormat = IsCanFD ? IdFormat.FDExtended : IdFormat.Extended;
                }
                else
                {
                    idFormat = IsCanFD ? IdFormat.FDStandard : IdFormat.Standard;
                }

                // Classic CAN frames get BitRateSwitch.None; only FD frames carry Fast or Slow,
                // taken from IsFast.
                var bitRateSwitch = IsCanFD ?(IsFast ? BitRateSwitch.Fast : BitRateSwitch.Slow) : BitRateSwitch.None;
                
                // The frame type is recovered from FrameID alone: the status magic ID is tested
                // first, then the error magic ID, and any other ID is treated as data.
                var frameType = CANFrameType.Data;
                if (FrameID == LogFileConstants.MagicFrameIdForCANBusStatusFrame)
                {
                    frameType = CANFrameType.Status;
                }
                else
                {
                    if (FrameID == LogFileConstants.MagicFrameIdForCANErrorFrame)
                    {
                        frameType = CANFrameType.Error;
                    }
                }
                var canId = new CAN_Identifier(Dir, (uint)this.FrameID, (byte)this.CANUniqueID, 0, idFormat);
                // The counter key is computed from the direction, ID, controller and format, so
                // lines with equal values share one counter. Example: three such lines converted
                // in turn get counts 1, 2 and 3, and reading the first again still gives 1 because
                // its count is cached in frameCount.
                long frameIdentifier = canId.GetIdentifier();
                
                // The update adds 1, or starts at 1 for a new key; each line is counted once,
                // however often it is converted.
                frameCount ??= IdentifierFrameCountDict.AddOrUpdate(
                    frameIdentifier, 
                    1, 
                    (id, count) => count + 1);
                // The datagram carries the DLC; for CAN FD it is the code of the byte count.
                var dataLengthCode = (byte)(this.IsCanFD ? (uint)Array.FindIndex(LogFileConstants.CanFdDataLengths, length => length >= this.DataLength) : this.DataLength);
                
                // The three branches differ only in the bus status and frame type they pass: a
                // status frame returns the stored CANBusStatus, while data and error frames get a
                // fresh BusStatus.None. SyncTime is multiplied back into ticks in each of them.
                switch (frameType)
                {
                    case CANFrameType.Data:
                        return new CANDatagram((uint)this.FrameID,
                                idFormat, bitRateSwitch,
                                (byte)this.CANUniqueID,
                                0,
                                dataLengthCode,
                                Dir,
                                this.SyncTime * Stopwatch.Frequency,
                                this.ApplicationTime,
                                this.DeltaTime,
                                this.Payload,
                                new BusStatusInformation(BusStatus.None, null, null, null),
                                CANFrameType.Data,
                                this.DeltaTimeLastFrame,
                                frameCount.Value
                            );

                    case CANFrameType.Status:
                        return new CANDatagram(
                                (uint)this.FrameID,
                                idFormat, bitRateSwitch,
                                (byte)this.CANUniqueID,
                                0,
                                dataLengthCode,
                                Dir,
                                this.SyncTime * Stopwatch.Frequency,
                                this.ApplicationTime,
                                this.DeltaTime,
                                this.Payload,
                                this.CANBusStatus,
                                CANFrameType.Status,
                                this.DeltaTimeLastFrame,
                                frameCount.Value
                            );

                    case CANFrameType.Error:
                        return new CANDatagram(
                                (uint)this.FrameID,
                                idFormat, bitRateSwitch,
                                (byte)this.CANUniqueID,
                                0,
                                dataLengthCode,
                                Dir,
                                this.SyncTime * Stopwatch.Frequency,
                                this.ApplicationTime,
                                this.DeltaTime,
                                this.Payload,
                                new BusStatusInformation(BusStatus.None, null, null, null),
                                CANFrameType.Error,
                                this.DeltaTimeLastFrame,
                                frameCount.Value
                            );

                    // frameType is always one of the three cases above, so this branch does not
                    // run.
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Converts this object into a LIN datagram
        /// </summary>
        private LINDatagram LinDatagram
        {
            // Rebuilds a LINDatagram by reversing the LIN constructor: the magic event ID marks a
            // status frame, the LINStatus flags give back the checksum model and frame status, and
            // seconds are scaled back to ticks. It shares the per-identifier counter and the
            // cached frameCount with the CAN path.
            get
            {
                var Dir = Direction.Tx;
                if (DirectionRx)
                {
                    Dir = Direction.Rx;
                }

                var frameType = LINFrameType.Data;
                if (LogFileConstants.MagicFrameIdForLINEvent == FrameID)
                {
                    frameType = LINFrameType.Status;
                }

                // The key is built from direction, frame ID and controller, as for CAN but without
                // an identifier format.
                var linId = new LIN_Identifier(Dir, (byte)FrameID, (byte)CANUniqueID, 0);
                long frameIdentifier = linId.GetIdentifier();
                
                frameCount ??= IdentifierFrameCountDict.AddOrUpdate(
                    frameIdentifier,
                    1,
                    (id, count) => count + 1);
                
                switch (frameType)
                {
                    case LINFrameType.Data:


                        // This is the inverse of the flag packing in the LIN constructor:
                        // active-error plus enhanced gives EnhancedLoopback, active-error alone
                        // ClassicLoopback, enhanced alone Enhanced, and neither gives Classic.
                        ChecksumModel checksumModel = ChecksumModel.Classic;
                        if (CheckFrameStatus(LinFrameStatus.LIN_MSG_ACTIVE_ERROR_FLAG))
                        {
                            checksumModel = CheckFrameStatus(LinFrameStatus.LIN_MSG_ENHANCED_MODEL_FLAG)
                                ? ChecksumModel.EnhancedLoopback
                                : ChecksumModel.ClassicLoopback;
                        }
                        else
                        {
                            checksumModel = CheckFrameStatus(LinFrameStatus.LIN_MSG_ENHANCED_MODEL_FLAG)
                                ? ChecksumModel.Enhanced
                                : ChecksumModel.Classic;
                        }

                        // The status flags are tested in a fixed order and the first match wins,
                        // so a checksum error hides a missing slave response, which in turn hides
                        // a buffer overflow and then a UART overrun. With none of them set the
                        // frame is Ok.
                        FrameStatus frameStatus = FrameStatus.Ok;
                        if (CheckFrameStatus(LinFrameStatus.LIN_MSG_CHECKSUM_ERROR_FLAG))
                        {
                            frameStatus = FrameStatus.ChecksumError;
                        }
                        else if (CheckFrameStatus(LinFrameStatus.LIN_MSG_NO_SLAVE_RESPONSE_FLAG))
                        {
                            frameStatus = FrameStatus.SlaveNotResponding;
                        }
                        else if (CheckFrameStatus(LinFrameStatus.LIN_MSG_RECEIVE_BUFFER_OVERFLOW))
                        {
                            frameStatus = FrameStatus.DataLost;
                        }
                        else if (CheckFrameStatus(LinFrameStatus.LIN_MSG_UART_OVERRUN_ERROR_FLAG))
                        {
                            frameStatus = FrameStatus.FramingError;
                        }

                        return new LINDatagram((byte)FrameID,
                            (byte)CANUniqueID,
                            0,
                            (byte)DataLength,
                            Dir,
                            SyncTime * Stopwatch.Frequency,
                            ApplicationTime,
                            DeltaTime,
                            Payload,
                            frameStatus,
                            LINFrameType.Data,
                            EventID.None,
                            EventIDDetail.None,
                            LINChecksum,
                            checksumModel,
                            frameCount.Value
                        );

                    // Status frames report FrameStatus.Ok and the Classic model whatever LINStatus
                    // holds; their content is the event and sub-event bytes cast back to the
                    // enums.
                    case LINFrameType.Status:
                        return new LINDatagram((byte)FrameID,
                            (byte)CANUniqueID,
                            0,
                            (byte)DataLength,
                            Dir,
                            SyncTime * Stopwatch.Frequency,
                            ApplicationTime,
                            DeltaTime,
                            Payload,
                            FrameStatus.Ok,
                            LINFrameType.Status,
                            (EventID)LINEvent,
                            (EventIDDetail)LINSubEvent,
                            LINChecksum,
                            ChecksumModel.Classic,
                            frameCount.Value
                        );
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ethDatagram"></param>
        public GenericLogFileLineContainer(ETHDatagram ethDatagram)
        {
            this.EthDatagram = ethDatagram;

            // The container keeps the caller's datagram object itself, so this in-place division,
            // which turns ticks into seconds, is visible to the caller as well. AsDatagram
            // multiplies the value back.
            EthDatagram.RawSyncTimeStamp /= Stopwatch.Frequency;
            this.busType = LogFileBusType.Ethernet;
        }

        /// <summary>
        /// Underlying Ethernet datagram
        /// </summary>
        public ETHDatagram EthDatagram { get; set; }
        
        public double SyncTime
        {
            get
            {
                // Event lines take their time from the event. Statistic and anonymous lines fall
                // through to the bus switch and get -1, as canLinContainer is null for them.
                if (ContainsEventData)
                {
                    return eventContainer.OnlineTimestamp;
                }
                
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        return canLinContainer?.SyncTime ?? -1d;
                    case LogFileBusType.Ethernet:
                        // After construction RawSyncTimeStamp holds seconds for Ethernet lines, so
                        // it is returned as it is.
                        return EthDatagram.RawSyncTimeStamp;
                    default:
                        return -1d;
                }
            }
            // The setter expects the store for the bus type to exist: canLinContainer for CAN,
            // CANFD and LIN, or EthDatagram for Ethernet. Any other bus type throws, and unlike
            // the getter it does not look at event data.
            set
            {
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        canLinContainer.SyncTime = value;
                        break;
                    case LogFileBusType.Ethernet:
                        EthDatagram.RawSyncTimeStamp = value;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public string LogFileLineV20
        {
            get
            {
                // Only event and frame lines have a V20 form; statistic, anonymous and Ethernet
                // lines give null, because they have no inner container or fall to the default
                // case.
                if (ContainsEventData)
                {
                    return eventContainer?.LogFileLineV20;
                }
                
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        return canLinContainer?.LogFileLineV20;
                    default:
                        return null;
                }
            }
        }
        
        public string LogFileLineV30
        {
            get
            {
                // Checked in the same order as the ASC getter: event, CAN statistic, LIN
                // statistic, then frame. An event that is not a MonitoringEvent gives null through
                // the soft cast.
                if (ContainsEventData)
                {
                    return (eventContainer as MonitoringEvent)?.LogFileLineV30;
                }
                
                // Both checks read the same CAN model, since CAN and CANFD share it.
                if (ContainsStatisticData(LogFileBusType.CAN) || ContainsStatisticData(LogFileBusType.CANFD))
                {
                    return StatisticContainerCan.ToLogfileLine(LogFileVersion.BNV_30);
                }
                if (ContainsStatisticData(LogFileBusType.LIN))
                {
                    return StatisticContainerLin.ToLogfileLine(LogFileVersion.BNV_30);
                }
                
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        return canLinContainer?.LogFileLineV30;
                    default:
                        return null;
                }
            }
        }
        
        /// <summary>
        /// The checks run in order event, anonymous text, statistic, then frame, and the first
        /// store present wins. version is used only by statistic and frame lines, and useSyncTime
        /// only by MonitoringEvent and frame lines.
        /// </summary>
        public string LogFileLineASC(bool useSyncTime, LogFileVersion version = LogFileVersion.ASC_DEC_BASED_ABS_TIME)
        {
            if (ContainsEventData)
            {
                if (eventContainer is MonitoringEvent asDefaultEvent)
                {
                    return asDefaultEvent.GetLogFileLineASC(useSyncTime);
                }

                // Other IMonitoringEvent implementations supply a fixed ASC line that ignores
                // useSyncTime.
                return eventContainer.LogFileLineASC;
            }

            if (ContainsAnonymousEventData)
            {
                return anonymousEventLine;
            }

            if (ContainsStatisticData(LogFileBusType.CAN) || ContainsStatisticData(LogFileBusType.CANFD))
            {
                return StatisticContainerCan.ToLogfileLine(version);
            }
            if (ContainsStatisticData(LogFileBusType.LIN))
            {
                return StatisticContainerLin.ToLogfileLine(version);
            }
                
            // Frame lines delegate to the inner container; Ethernet lines fall to the default case
            // and give null.
            switch (busType)
            {
                case LogFileBusType.CAN:
                case LogFileBusType.LIN:
                case LogFileBusType.CANFD:
                    return canLinContainer.LogFileLineASC(useSyncTime, version);
                default:
                    return null;
            }
        }
        /// <summary>
        /// The parameter busType hides the field, which is why the ETH case reads this.busType.
        /// Event and statistic lines never count as bus data. The CAN and LIN cases read the
        /// BusType property, which reports the inner container's type, so an FD frame built from a
        /// CAN datagram counts as CAN, and an anonymous line counts under the bus type it was
        /// given.
        /// </summary>
        public bool ContainsBusData(torneTec.BusNavigator.BusNavigatorCommonTypes.Data.BusType busType)
        {
            switch (busType)
            {
                case torneTec.BusNavigator.BusNavigatorCommonTypes.Data.BusType.CAN:
                    return !ContainsEventData
                           && !ContainsStatisticData()
                           && (BusType == LogFileBusType.CAN || BusType == LogFileBusType.CANFD);
                case torneTec.BusNavigator.BusNavigatorCommonTypes.Data.BusType.LIN:
                    return !ContainsEventData
                           && !ContainsStatisticData()
                           && BusType == LogFileBusType.LIN;
                case torneTec.BusNavigator.BusNavigatorCommonTypes.Data.BusType.ETH:
                    return !ContainsEventData
                           && !ContainsStatisticData()
                           && this.busType == LogFileBusType.Ethernet;
                default:
                    throw new ArgumentOutOfRangeException(nameof(busType));
            }
        }

        /// <summary>
        /// get value indicating whether this object contains data belonging to an event monitoring log file
        /// </summary>
        public bool ContainsEventData
        {
            get => eventContainer != null;
        }
        public bool ContainsAnonymousEventData
        {
            get => anonymousEventLine != null;
        }
        public IMonitoringEvent EventContainer
        {
            get => eventContainer;
        }
        
        /// <summary>
        /// get the underlying statistic can model container, or NULL if this is not a corresponding statistic line
        /// </summary>
        public BusStatisticValueModelCan StatisticContainerCan
        {
            get => statisticContainerCan;
        }
        public BusStatisticValueModelLin StatisticContainerLin
        {
            get => statisticContainerLin;
        }
        public ILogFileLineContainer CanLinContainer
        {
            get => canLinContainer;
        }

        /// <summary>
        /// Converts this object into its corresponding datagram type instance
        /// </summary>
        /// <returns></returns>
        public object AsDatagram()
        {
            // Event, statistic and anonymous lines use the same bus-type switch as frame lines.
            // For CAN or LIN they get a datagram of the default values, as canLinContainer is null.
            object datagram = null;
            switch (busType)
            {
                case LogFileBusType.CAN:
                case LogFileBusType.CANFD:
                    datagram = CanDatagram;
                    break;
                case LogFileBusType.LIN:
                    datagram = LinDatagram;
                    break;
                case LogFileBusType.Ethernet:
                    // Scales the stored timestamp back to ticks in place, reversing the Ethernet
                    // constructor. The returned object is the container's own datagram, and this
                    // container's SyncTime reads the scaled value afterwards.
                    EthDatagram.RawSyncTimeStamp *= Stopwatch.Frequency;
                    datagram = EthDatagram;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return datagram;
        }
        
        /// <summary>
        /// Initialize/Clear the Identifier-FrameCount dictionary
        /// </summary>
        public void InitFrameCount()
        {
            // Clears the counter shared by every instance, so the next conversion of any key
            // starts again at 1; lines already converted keep their cached frameCount.
            IdentifierFrameCountDict.Clear();
        }

        /// <summary>
        /// Bus type of this line
        /// </summary>
        public LogFileBusType BusType
        {
            // Prefers the inner container's type, which the CAN datagram constructor may have
            // changed to CANFD, and falls back to the field when there is no inner container.
            // Ethernet is fixed, and any other stored value reads as CAN.
            get
            {
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        return this.canLinContainer?.BusType ?? busType;
                    case LogFileBusType.Ethernet:
                        return LogFileBusType.Ethernet;
                    default:
                        return LogFileBusType.CAN;
                }
            }
            // Changes only the inner container's type; the busType field that drives routing stays
            // as it was. Ethernet and other lines throw.
            set
            {
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        this.canLinContainer.BusType = value;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(value));
                }
            }
        }
        
        /// <summary>
        /// Target timestamp
        /// </summary>
        public double ApplicationTime
        {
            get
            {
                // Event lines read TargetTime through a MonitoringEvent cast, so this branch
                // expects that concrete type. A statistic timestamp that holds no value reads as
                // 0, and a frame line without an inner container reads as -1.
                if (ContainsEventData)
                {
                    return (eventContainer as MonitoringEvent).TargetTime;
                }
                
                if (ContainsStatisticData(LogFileBusType.CAN) || ContainsStatisticData(LogFileBusType.CANFD))
                {
                    return StatisticContainerCan.Timestamp.Value.GetValueOrDefault();
                }
                if (ContainsStatisticData(LogFileBusType.LIN))
                {
                    return StatisticContainerLin.Timestamp.Value.GetValueOrDefault();
                }
                
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        return this.canLinContainer?.ApplicationTime ?? -1;
                    case LogFileBusType.Ethernet:
                        return EthDatagram.ApplicationTimestamp;
                    default:
                        return -1;
                }
            }
            set
            {
                // The setter has no event or statistic branch and writes only into the frame or
                // Ethernet store.
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                        case LogFileBusType.CANFD:
                        this.canLinContainer.ApplicationTime = value;
                        break;
                    case LogFileBusType.Ethernet:
                        EthDatagram.ApplicationTimestamp = value;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(value));
                }
            }
        }

        /// <summary>
        /// Delta time
        /// </summary>
        public double DeltaTime
        {
            get
            {
                // Unlike SyncTime and ApplicationTime, there is no event or statistic branch here,
                // so such lines read -1 when their bus type is CAN, CANFD or LIN.
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        return this.canLinContainer?.DeltaTime ?? -1;
                    case LogFileBusType.Ethernet:
                        return EthDatagram.Deltatime;
                    default:
                        return -1;
                }
            }
            set
            {
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        this.canLinContainer.DeltaTime = value;
                        break;
                    case LogFileBusType.Ethernet:
                        EthDatagram.Deltatime = value;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
        /// <summary>
        /// Delta time to last frame
        /// </summary>
        public double DeltaTimeLastFrame
        {
            get
            {
                // Only CAN and CANFD lines keep this value; LIN and Ethernet lines read NaN, and
                // the setter ignores them.
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.CANFD:
                        return canLinContainer?.DeltaTimeLastFrame ?? double.NaN;
                    default:
                        return double.NaN;
                }
            }
            set
            {
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.CANFD:
                        canLinContainer.DeltaTimeLastFrame = value;
                        break;
                    default:
                        break;
                }
            }     
        }

        public byte[] Payload
        {
            get
            {
                // For Ethernet the whole raw frame is the payload. The CAN and LIN constructors
                // write into this array element by element, so the inner container must already
                // provide it.
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        return this.canLinContainer?.Payload;
                    case LogFileBusType.Ethernet:
                        return EthDatagram.RawFrame;
                    default:
                        return null;
                }
            }
        }
        public int FrameID
        {
            get
            {
                // Ethernet lines have no frame ID and read -1, and the setter throws for them. For
                // status and error frames this field holds a magic ID rather than a real
                // identifier.
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        return this.canLinContainer?.FrameID ?? -1;
                    default:
                       return -1;
                }
            }
            set
            {
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        this.canLinContainer.FrameID = value;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(value));
                }
            }
        }
        public uint DataLength
        {
            get
            {
                // For Ethernet the length comes from the datagram, but it cannot be set through
                // this property.
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        return this.canLinContainer?.DataLength ?? 0;
                    case LogFileBusType.Ethernet:
                        return EthDatagram.DataLength;
                    default:
                        return 0;
                }
            }
            set
            {
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        this.canLinContainer.DataLength = value;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(value));
                }
            }
        }
        public uint CANUniqueID
        {
            get
            {
                // Holds the controller ID for CAN and LIN lines alike: both datagram constructors
                // fill it, and both datagram getters pass it on as the controller byte.
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        return this.canLinContainer?.CANUniqueID ?? 0;
                    default:
                        return 0;
                }
            }
            set
            {
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        this.canLinContainer.CANUniqueID = value;
                        break;
                    default:
                        break;
                }
            }
        }
        public int DatabaseID
        {
            get
            {
                // Neither datagram constructor sets this value. It reads -1 without an inner
                // container, and writes to non-frame lines are dropped.
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        return this.canLinContainer?.DatabaseID ?? -1;
                    default:
                        return -1;
                }
            }
            set
            {
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        this.canLinContainer.DatabaseID = value;
                        break;
                    default:
                        break;
                }
            }
        }
        
        public bool IsFast
        {
            get
            {
                // Only meaningful for CAN and CANFD: LIN lines always read false and the setter
                // ignores them. In the CAN constructor busType is already CAN when this is set, so
                // the write takes effect.
                return (busType == LogFileBusType.CAN || busType == LogFileBusType.CANFD) && this.canLinContainer?.IsFast == true;
            }
            set
            {
                if (busType == LogFileBusType.CAN || busType == LogFileBusType.CANFD)
                {
                    this.canLinContainer.IsFast = value;
                }
            }
        }
        public bool IsCanFD
        {
            get
            {
                // Decides whether DataLength is handled as a decoded FD byte count in the CAN
                // constructor and in CanDatagram. LIN lines always read false.
                return (busType == LogFileBusType.CAN || busType == LogFileBusType.CANFD) && this.canLinContainer?.IsCanFD == true;
            }
            set
            {
                if (busType == LogFileBusType.CAN || busType == LogFileBusType.CANFD)
                {
                    this.canLinContainer.IsCanFD = value;
                }
            }
        }
        public bool ExtendedID
        {
            get
            {
                // The LIN constructor sets this to false; CanDatagram reads it together with
                // IsCanFD to pick one of the four identifier formats.
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        return this.canLinContainer?.ExtendedID ?? false;
                    default:
                        return false;
                }
            }
            set
            {
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        this.canLinContainer.ExtendedID = value;
                        break;
                    default:
                        break;
                }
            }
        }

        public BusStatusInformation CANBusStatus
        {
            get
            {
                // Each default read builds a new BusStatusInformation with status None. For frame
                // lines, CanDatagram uses the stored value only for status frames.
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        return this.canLinContainer?.CANBusStatus ?? new BusStatusInformation(BusStatus.None, null, null, null);
                    default:
                        return new BusStatusInformation(BusStatus.None, null, null, null);
                }
            }
            set
            {
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        this.canLinContainer.CANBusStatus = value;
                        break;
                    default:
                        break;
                }
            }
        }
        public byte LINChecksum
        {
            get
            {
                // Passed through unchanged between a LINDatagram and this container, in both
                // directions.
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        return this.canLinContainer?.LINChecksum ?? 0;
                    default:
                        return 0;
                }
            }
            set
            {
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        this.canLinContainer.LINChecksum = value;
                        break;
                    default:
                        break;
                }
            }
        }
        public byte LINStatus
        {
            get
            {
                // Packs the frame status and the checksum-model flags; the LIN constructor writes
                // it, and CheckFrameStatus decodes it.
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        return this.canLinContainer?.LINStatus ?? 0;
                    default:
                        return 0;
                }
            }
            set
            {
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        this.canLinContainer.LINStatus = value;
                        break;
                    default:
                        break;
                }
            }
        }
        public byte LINEvent
        {
            get
            {
                // Only LIN status frames use this byte, which LinDatagram casts back to EventID.
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        return this.canLinContainer?.LINEvent ?? 0;
                    default:
                        return 0;
                }
            }
            set
            {
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        this.canLinContainer.LINEvent = value;
                        break;
                    default:
                        break;
                }
            }
        }
        public byte LINSubEvent
        {
            get
            {
                // Only LIN status frames use this byte, which LinDatagram casts back to
                // EventIDDetail.
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        return this.canLinContainer?.LINSubEvent ?? 0;
                    default:
                        return 0;
                }
            }
            set
            {
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        this.canLinContainer.LINSubEvent = value;
                        break;
                    default:
                        break;
                }
            }
        }
        
        public string LogFileLine
        {
            get
            {
                // Comes only from the inner container; event, statistic, anonymous and Ethernet
                // lines read null.
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        return this.canLinContainer?.LogFileLine;
                    default:
                        return null;
                }
            }
        }

        public bool DirectionRx
        {
            get
            {
                // Lines without an inner container read as received (true), so a CAN datagram
                // built from an event line gets Direction.Rx. Ethernet and other lines throw on
                // set.
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        return this.canLinContainer?.DirectionRx ?? true;
                    default:
                        return true;
                }
            }
            set
            {
                switch (busType)
                {
                    case LogFileBusType.CAN:
                    case LogFileBusType.LIN:
                    case LogFileBusType.CANFD:
                        this.canLinContainer.DirectionRx = value;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(value));
                }
            }
        }

        private static void CompareCanDatagrams(CANDatagram cd, CANDatagram cd2)
        {
        }

        private static void CompareLinDatagrams(LINDatagram ld, LINDatagram ld2)
        {
        }

        private static void CompareEthDatagrams(ETHDatagram ed1, ETHDatagram ed2)
        {
        }

        /// <summary>
        /// Round-trips sample CAN data, error and status frames, LIN data and status frames, and
        /// one Ethernet datagram through the container and AsDatagram. Each CAN and LIN conversion
        /// adds to the shared frame counter.
        /// </summary>
        public static void SelfTest()
        {
            var cd = new CANDatagram(0,
                IdFormat.Extended,
                BitRateSwitch.Slow,
                1,
                0,
                7,
                Direction.Rx,
                1d * Stopwatch.Frequency,
                2d,
                0.001,
                new byte[] { 0, 1, 2, 3, 4, 5, 6 },
                new BusStatusInformation(BusStatus.None, null, null, null),
                CANFrameType.Data,
                0);
            var gd = new GenericLogFileLineContainer(cd);
            var cd2 = (CANDatagram)gd.AsDatagram();
            CompareCanDatagrams(cd, cd2);
            
            var cdError = new CANDatagram((uint)LogFileConstants.MagicFrameIdForCANErrorFrame,
                IdFormat.Extended,
                BitRateSwitch.Slow,
                1,
                0,
                7,
                Direction.Rx,
                1d * Stopwatch.Frequency,
                2d,
                0.001,
                new byte[] { 0, 1, 2, 3, 4, 5, 6 },
                new BusStatusInformation(BusStatus.None, null, null, null),
                CANFrameType.Error,
                0);
            var gdError = new GenericLogFileLineContainer(cdError);
            var cdError2 = (CANDatagram)gdError.AsDatagram();
            CompareCanDatagrams(cdError, cdError2);
            
            var cdStatus = new CANDatagram((uint)LogFileConstants.MagicFrameIdForCANBusStatusFrame,
                IdFormat.Extended,
                BitRateSwitch.Slow,
                0,
                1,
                7,
                Direction.Rx,
                1d * Stopwatch.Frequency,
                2d,
                0.001,
                new byte[] { 0, 1, 2, 3, 4, 5, 6 },
                new BusStatusInformation(BusStatus.Passive, null, null, null),
                CANFrameType.Status,
                0);
            // The status sample declares 7 bytes, but the constructor stores a length of 0 for
            // status frames, so no payload is copied.
            var gdStatus = new GenericLogFileLineContainer(cdStatus);
            var cdStatus2 = (CANDatagram)gdStatus.AsDatagram();
            CompareCanDatagrams(cdStatus, cdStatus2);

            var ld = new LINDatagram(0,
                1,
                7,
                0,
                default(Direction),
                1d,
                2d,
                0.001,
                new byte[] { 0, 1, 2, 3, 4, 5, 6 },
                FrameStatus.ChecksumError,
                LINFrameType.Data,
                EventID.None,
                EventIDDetail.None,
                20,
                ChecksumModel.Enhanced,
                0);
            var gl = new GenericLogFileLineContainer(ld);
            var ld2 = (LINDatagram)gl.AsDatagram();
            CompareLinDatagrams(ld, ld2);
            
            // The magic event ID makes the container treat this as a status frame, so Sleep and
            // its detail travel through LINEvent and LINSubEvent.
            var ldStatus = new LINDatagram((byte)LogFileConstants.MagicFrameIdForLINEvent,
                1,
                7,
                0,
                default(Direction),
                1d,
                2d,
                0.001,
                new byte[] { 0, 1, 2, 3, 4, 5, 6 },
                FrameStatus.Ok,
                LINFrameType.Status,
                EventID.Sleep,
                EventIDDetail.SleepCommandRecieved,
                22,
                ChecksumModel.Classic,
                0
            );
            var glStatus = new GenericLogFileLineContainer(ldStatus);
            var ldStatus2 = (LINDatagram)glStatus.AsDatagram();
            CompareLinDatagrams(ldStatus, ldStatus2);

            var ed = new ETHDatagram(new byte[]{0, 1, 2, 3, 4, 5, 6, 7, 8, 9},
                1, 1d, 2d, 1d, 1);
            // ge keeps ed itself, so ed2 is the same object as ed once its timestamp has been
            // divided and then multiplied back.
            var ge = new GenericLogFileLineContainer(ed);
            var ed2 = (ETHDatagram)ge.AsDatagram();
            CompareEthDatagrams(ed, ed2);
        }

        /// <summary>
        /// Check LIN frame status
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        private bool CheckFrameStatus(LinFrameStatus status)
        {
            // True if any bit of the given flag is set in LINStatus; for a value with several
            // bits, one set bit is enough.
            return (LINStatus & (byte)status) > 0;
        }
        
        /// <summary>
        /// if it contains statistic information
        /// </summary>
        /// <param name="busType"></param>
        /// <returns></returns>
        public bool ContainsStatisticData(LogFileBusType busType)
        {
            // CAN and CANFD both map to the CAN model; Ethernet and other bus types throw rather
            // than return false.
            switch (busType)
            {
                case LogFileBusType.CAN:
                case LogFileBusType.CANFD:
                    return StatisticContainerCan != null;
                case LogFileBusType.LIN:
                    return StatisticContainerLin != null;
                default:
                    throw new ArgumentOutOfRangeException(nameof(busType));
            }
        }

        /// <summary>
        /// if it contains statistic information (in any case, doesn't matter CAN or LIN)
        /// </summary>
        /// <returns></returns>
        public bool ContainsStatisticData()
        {
            // Unlike the overload, this ignores the bus type and never throws.
            return StatisticContainerCan != null
                   || StatisticContainerLin != null;
        }
        
        /// <summary>
        /// Get statistic container with the present container 
        /// </summary>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        public IBusStatisticValueModel GetStatisticContainer()
        {
            // The CANFD query reads the CAN model, which CAN lines use too, so it covers both. The
            // CAN model is checked before the LIN model, and with neither present the call throws.
            if (ContainsStatisticData(LogFileBusType.CANFD))
            {
                return StatisticContainerCan;
            }
            if (ContainsStatisticData(LogFileBusType.LIN))
            {
                return StatisticContainerLin;
            }
            throw new InvalidOperationException("No statistic container found.");
        }
    }
}
