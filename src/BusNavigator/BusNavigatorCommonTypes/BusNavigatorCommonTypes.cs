using System;

using System.Xml.Serialization;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Services;
using System.Resources;
using System.ComponentModel;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes
{
    /// <summary>
    /// Holds information about the log file line
    /// </summary>
    public enum LogFileLineType
    {
        /// <summary>
        /// Lines that carry neither data nor a recognised section marker, such as comments or blank
        /// lines, fall into this value. It is the first member, so its implicit value is 0 and it
        /// is also what default(LogFileLineType) yields.
        /// </summary>
        Invalid,        // No Valid data or comment
        /// <summary>
        /// This marks the start of a data section, so the lines that follow belong to that section.
        /// </summary>
        SectionInfo,    // Start of any data section
        /// <summary>
        /// This is an optional header line inside a section, if the format has one.
        /// </summary>
        Header,         // Section Header Information, if any
        /// <summary>
        /// This is an ordinary frame entry.
        /// </summary>
        Valid,          // Data entries
        /// <summary>
        /// This is a frame entry that describes a bus event rather than plain frame data.
        /// </summary>
        ValidEvent      // Data entries regarding an Event
    }

    /// <summary>
    /// Holds version Information of the log file
    /// </summary>
    public enum LogFileVersion
    {
        /// <summary>
        /// Unknown version
        /// </summary>
        UNKNOWN = 0,

        /// <summary>
        /// ASC File BusMaster
        /// Message: (AbsTime) (Ctrl) (HexId) (DecId)x (St.ID/x) (Dir) (DLC) [8bytes hex data]
        /// Status: (AbsTime) E T (Date) (Type) (BaudRate)
        /// Error: (AbsTime) E F (Date) 739 (Mode) (Node)
        /// </summary>
        ASC_HEX_BASED_ABS_TIME = 2,

        /// <summary>
        /// ASC File BusMaster
        /// Message: (AbsTime) (Ctrl) (DecId) [St.ID/x] (Dir) (DLC) [8bytes hex data]
        /// Status: (AbsTime) E T (Date) (Type) (BaudRate)
        /// Error: (AbsTime) E F (Date) 739 (Mode) (Node)
        /// </summary>
        ASC_DEC_BASED_ABS_TIME = 4,

        /// <summary>
        /// Version for ECU Test Man. Ver 1.0
        /// CAN LOG: time (deltatime) (CANUnqiueID) (MsgID) (Direction) (DataLen): [ Data ]
        /// LIN LOG: time (deltatime) (Channel) (MsgID) (Direction) (DataLen): [ Data ] (CHECKSUM|STATUS)
        /// </summary>
        BNV_10 = 10,

        /// <summary>
        /// Version for ECU Test Man. Ver 1.0
        /// CAN LOG: time (deltatime) (CANUnqiueID) (MsgID) (Direction) (DataLen): [ Data ] (Type)
        /// LIN LOG: time (deltatime) (Channel) (MsgID) (Direction) (DataLen): [ Data ] (CHECKSUM|STATUS) (Type)
        /// </summary>
        BNV_CD_37 = 15,

        /// <summary>
        /// Version for ECU Test Man. Ver 2.0
        /// CAN LOG: time (deltatime) (CANUnqiueID) (MsgID) (Direction) (DataLen): [ Data ] (Type)
        /// LIN LOG: time (deltatime) (Channel) (MsgID) (Direction) (DataLen): [ Data ] (Type) (CHECKSUM|STATUS) (LIN STATUS)
        /// </summary>
        BNV_20 = 20
    }

    /// <summary>
    /// Enum explaining Bus Type.
    /// </summary>
    public enum LogFileBusType
    {
        /// <summary>
        /// CAN Bus
        /// </summary>
        CAN,

        /// <summary>
        /// LIN Bus
        /// </summary>
        LIN,

        /// <summary>
        /// FlexRay Bus.
        /// </summary>
        FlexRay,
    }

    /// <summary>
    /// Enum explaining the Cluster Channel A / B. This is only meaningful for FlexRay Bus.
    /// </summary>
    public enum LogFileFlxChannel
    {
        /// <summary>
        /// FlexRay Channel A
        /// </summary>
        A,

        /// <summary>
        /// FlexRay Channel B
        /// </summary>
        B,
    }

    /// <summary>
    /// Return Values for load log file result
    /// </summary>
    public enum LogLoadResult
    {

        /// <summary>
        /// Log File does not exist
        /// </summary>
        LogFileNotExists,

        /// <summary>
        /// Log File does not contain any Valid entries
        /// </summary>
        LogFileIncorrect,

        /// <summary>
        /// Log File is empty
        /// </summary>
        LogFileEmpty,

        /// <summary>
        /// Log File successfully Loaded
        /// </summary>
        LogFileLoaded,

        /// <summary>
        /// Loading of the file was cancelled
        /// </summary>
        LogFileLodingCancelled,

        /// <summary>
        /// Unknown error occured
        /// </summary>
        UnknownError
    }

    /// <summary>
    /// Common Interface for CAN/LIN Log File Line Items
    /// </summary>
    public interface ICommonLogFileLineData
    {
        /// <summary>
        /// This property selects the bus. It tells which of the bus-specific interfaces
        /// (ICANLINLogFileLineData or IFlxLogFileLineData) carries meaningful values for this line.
        /// </summary>
        LogFileBusType BusType { get; set; }
        /// <summary>
        /// Application relative Time
        /// </summary>
        double  ApplicationTime { get; set; }

        /// <summary>
        /// Online Time
        /// </summary>
        double OnlineTime { get; set; }
        
        /// <summary>
        /// Delta Time
        /// </summary>
        double DeltaTime { get; set; }
        
        /// <summary>
        /// Bytes that represents the message payload
        /// </summary>
        byte[] Payload { get; }

        /// <summary>
        /// Id of the message
        /// </summary>
        int FrameID { get; set; }

        /// <summary>
        /// Direction of the Message
        /// </summary>
        bool DirectionRx { get; set; } // RX (receive) is always true. Tx (transmit) is always false.

        /// <summary>
        /// Length of the message in identically Representing the byte data
        /// </summary>
        ushort DataLength { get; set; }

        /// <summary>
        /// Generates the Log File String based on the V1.0 of BNV
        /// First Line Of ASC File
        ///     date OnlineTime date
        /// Other Lines:
        ///     Time Channel	ID	 Dir	DataLen:	data0	data1	data2	data3	data4	data5	data6	data7	CheckSum|BusEvent	LINState|Type	LINStatusByte
        /// </summary>
        string LogFileLine { get; }

        /// <summary>
        /// Generates the Log File String based on the V2.0 of BNV
        /// First Line Of ASC File
        ///     date OnlineTime date
        /// Other Lines:
        ///     OnlineTime ApplicationTime Channel ID Dir DataLen: data0 data1 data2 data3 data4 data5 data6 data7 Type CheckSum|BusEvent LINState LINStatusByte
        /// </summary>
        string LogFileLineV20 { get; }

        /// <summary>
        /// Generates the Log File String based on the Vector ASC Format
        /// Either BusMaster or CANOe/Canalyzer
        /// First Line Of ASC File
        ///     date OnlineTime date
        /// Other Lines BusMaster:
        ///     OnlineTime CAN Channel ID Dir Standard|ID/x DataLen [Data]
        ///     OnlineTime LIN Channel ID Tx DataLen [Data]
        /// Other Lines CANOe/Canalyzer:
        ///     ApplicationTime Channel ID Dir BusEvent DataLen [Data]
        ///     ApplicationTime Channel ID Dir Type Checksum DataLen [Data]
        /// </summary>
        /// <param name="version">ASC Flavor Version. Is either decimal based or hex based format</param>
        string LogFileLineASC(LogFileVersion version);
    }

    /// <summary>
    /// CAN and LIN fields share one interface. Only the group that matches BusType is meaningful
    /// for a given line.
    /// </summary>
    public interface ICANLINLogFileLineData
    {
        // CAN Specific Values
        /// <summary>
        /// Unique CAN ID.
        /// </summary>
        uint CANUniqueID { get; set; }
        /// <summary>
        /// Database or unit Id. 0 means all database / configuration.
        /// </summary>
        int DatabaseID { get; set; }
        /// <summary>
        /// Whether CAN id is extended or Standard CAN id
        /// </summary>
        bool ExtendedID { get; set; }
        /// <summary>
        /// CAN Bus Status
        /// </summary>
        byte CANBusStatus { get; set; }

        // LIN Specific Values
        /// <summary>
        /// LIN Checksum
        /// </summary>
        byte LINChecksum { get; set; }
        /// <summary>
        /// LIN Status
        /// </summary>
        byte LINStatus { get; set; }
        /// <summary>
        /// LIN Event
        /// </summary>
        byte LINEvent { get; set; }
        /// <summary>
        /// LIN Sub Event
        /// </summary>
        byte LINSubEvent { get; set; }

    }

    // FlexRay Specific Values.
    public interface IFlxLogFileLineData
    {
        /// <summary>
        /// Cluster index of the FlexRay Cluster
        /// </summary>
        byte FlxClusterIndex { get; set;  }

        /// <summary>
        /// Cycle count of the frame
        /// </summary>
        byte FlxCycleCount { get; set; }

        /// <summary>
        /// Channel of the FlexRay cluster. Either Channel A or Channel B
        /// </summary>
        LogFileFlxChannel FlxChannel { get; set; }

        /// <summary>
        /// FlexRay frame status bits
        /// </summary>
        byte FlxMessageStatusBits { get; set; }

        /// <summary>
        /// Flag to indicate whether Supported
        /// </summary>
        bool FlxMessageStatusSupported { get; set; }

        /// <summary>
        /// Flag to indicated whether SVO is supported
        /// </summary>
        bool FlxMessageStatusSVO { get; set; }

        /// <summary>
        /// Flag to indicate whether CEO is supported
        /// </summary>
        bool FlxMessageStatusCEO { get; set; }

        /// <summary>
        /// Flag to indicate whether SEO is supported
        /// </summary>
        bool FlxMessageStatusSEO { get; set; }

        /// <summary>
        /// Flag to indicate whether Empty Set Supported
        /// </summary>
        bool FlxMessageStatusES { get; set; }

        /// <summary>
        /// Flex Ray Frame Header Bits
        /// </summary>
        byte FlxHeaderBits { get; set; }

        /// <summary>
        /// Flag to indicate whether Reserved Bit set or not
        /// </summary>
        bool FlxReservedBit { get; set; }

        /// <summary>
        /// Flag to indicate whether Preamble bit set or not
        /// </summary>
        bool FlxPreambleBit { get; set; }

        /// <summary>
        /// Flag to indicat ewhether Null Frame Bit set or not
        /// </summary>
        bool FlxNullFrameBit { get; set; }

        /// <summary>
        /// Flag to indicate whether Sync Bit set or not
        /// </summary>
        bool FlxSyncBit { get; set; }

        /// <summary>
        /// Flag to indicate whether Startup Frame Bit set or not
        /// </summary>
        bool FlxStartupFrameBit { get; set; }

        /// <summary>
        /// FlexRay CRC Header Value
        /// </summary>
        ushort FlxCrcHeader { get; set; }
    }

    /// <summary>
    /// Represents Generic Log File Line Container that contain atleast one variant of log data.
    /// </summary>
    public interface IGenericLogFileLineContainer : ICommonLogFileLineData, ICANLINLogFileLineData, IFlxLogFileLineData
    {

        /// <summary>
        /// If this container has any/all CAN Bus data or not.
        /// </summary>
        bool ContainsCANData { get; }

        /// <summary>
        /// If this container has any/all LIN Bus data or not.
        /// </summary>
        bool ContainsLINData { get; }

        /// <summary>
        /// If this container has any/all FlexRay Bu sdata or not.
        /// </summary>
        bool ContainsFlxData { get; }

        /// <summary>
        /// Whether this container has event data or not.
        /// </summary>
        bool ContainsEventData { get; }

        /// <summary>
        /// Whether this container has anonymous event data or not.
        /// </summary>
        bool ContainsAnonymousEventData { get; }

        /// <summary>
        /// The CAN or LIN or mixed container.
        /// </summary>
        ILogFileLineContainer CanLinContainer { get; }

        /// <summary>
        /// The Flx Container
        /// </summary>
        IFlxLogFileLineContainer FlxContainer { get; }

        /// <summary>
        /// The container with event information.
        /// </summary>
        Internal.IMonitoringEvent EventContainer { get; }

        /// <summary>
        /// The return type is object, so callers must know the concrete type to use the result.
        /// </summary>
        object AsDatagram();
    }

    /// <summary>
    /// Represents a Common Filter Condition 
    /// </summary>
    public interface ILogFileFilterCondition
    {

        /// <summary>
        /// The maximum desired controller ID.
        /// Note: Filter will filter all messages greater than the maximum controller Id.
        ///       If user doesn't want to limit upon maximum controller id set this to int.MaxValue
        /// </summary>
        int ControllerMaxId { get; }

        /// <summary>
        /// The minimum desired controller Id.
        /// Note: Filter will filter all messages lower than the minimum controller Id.
        ///       If user doesn't want to limit upon minimum controller id set this to int.MinValue
        /// </summary>
        int ControllerMinId { get; }

        /// <summary>
        /// The maximum frame Id desired by the user for filtering.
        /// </summary>
        int FrameMaxId { get;  }

        /// <summary>
        /// The minimum frame Id desired by the user for filtering 
        /// </summary>
        int FrameMinId { get; set; }

        /// <summary>
        /// The direction of the desired messages.
        /// </summary>
        Automation.Direction FrameDirection { get; }


        /// <summary>
        /// The behavior of the filter, whether it should operate on to filter IN or filter OUT.
        /// </summary>
        Automation.FilterConditionBehavior FilterBehavior { get; set; }
    }

    
    /// <summary>
    /// Frame timing takes CAN/LIN frames and FlexRay frames through separate methods, because they
    /// arrive as different container interfaces.
    /// </summary>
    public interface ILogFileFrameTiming
    {
        /// <summary>
        /// This takes CAN and LIN frames. FlexRay frames go through AddFlxFrameData instead.
        /// </summary>
        void AddFrameData(ILogFileLineContainer frameData);
        /// <summary>
        /// This takes FlexRay frames only.
        /// </summary>
        void AddFlxFrameData(IFlxLogFileLineContainer frameData);
    }
}
