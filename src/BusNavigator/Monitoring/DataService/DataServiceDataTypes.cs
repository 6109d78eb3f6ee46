/*
 * Defines byte-sized enumerations that classify monitored bus traffic: bus kind, bus state, frame
 * kind, direction, checksum mode, LIN events and FlexRay details, many carrying DisplayString
 * text.
 */
using System;

namespace torneTec.BusNavigator.Monitoring.DataService
{
    /// <summary>
    /// ALL is 7, the sum of CAN, LIN and FLX (1 + 2 + 4), so it does not contain FLX_PDU (8).
    /// </summary>
    [Flags]
    public enum BusType : byte { NONE = 0, CAN = 1, LIN = 2, FLX = 4, FLX_PDU = 8, ALL = 7 };
}

namespace torneTec.BusNavigator.Monitoring.DataService.Data
{
    /// <summary>
    /// Values are single bits but the enum has no Flags attribute, so a combination such as 0x0A
    /// has no named member.
    /// </summary>
    public enum BusStatus : byte { [DisplayString("")]None = 0x00, [DisplayString("Bus Off")]Off = 0x01, [DisplayString("Bus Passive")]Passive = 0x02, [DisplayString("Bus Active")]Active = 0x04, [DisplayString("Bus Warning")]Warning = 0x08 };

    public enum CANFrameType : byte { None = 0x00, Data = 0x01, Status = 0x02, Error = 0x03 };

    /// <summary>
    /// Bit 0 marks the loopback variant and bit 1 the enhanced mode, e.g. EnhancedLoopback is 0x02
    /// | 0x01 = 0x03.
    /// </summary>
    public enum ChecksumMode : byte { [DisplayString("Classic checksum")]Classic = 0x00, [DisplayString("Classic checksum")]ClassicLoopback = 0x01, [DisplayString("Enhanced checksum")]Enhanced = 0x02, [DisplayString("Enhanced checksum")]EnhancedLoopback = 0x03 };

    public enum Direction : byte { Rx = 0x00, Tx = 0x01, RxTx = 0x02, None = 0x04 };

    public enum EventID : byte { [DisplayString("")]None, [DisplayString("Wake up")]WakeUp, [DisplayString("Sleep")]Sleep, [DisplayString("Header error")]HeaderError, [DisplayString("Bus error")]BusError, [DisplayString("System error")]SystemError };

    /// <summary>
    /// Unnumbered members count on from the previous one, giving groups 0 to 5, 10 to 12, then 20
    /// and 30.
    /// </summary>
    public enum EventIDDetail : byte { [DisplayString("")]None, [DisplayString("Wake up signal received")]WakeUpSignalRecieved, [DisplayString("Header received")]HeaderRecieved, [DisplayString("Sleep command received")]SleepCommandRecieved, [DisplayString("No bus activity")]NoBusActivity, [DisplayString("Forced by internal function call")]ForcedByInternalFunctionCall, [DisplayString("Header sync field error")]HeaderSyncFieldError = 10, [DisplayString("Header PID parity error")]HeaderPIDParityError, [DisplayString("Header bit error")]HeaderBitError, [DisplayString("Extra bytes detected")]ExtraBytesDetected = 20, [DisplayString("Data lost")]DataLost = 30 };

    public enum FLXChannel : byte { A, B }

    public enum FLX_IdentifierType : byte { CycleCount, CycleRepetition };

    public enum FLXMessageStatus : byte { None = 0x00, SlotBoundaryViolation = 0x01, ContentError = 0x02, SyntaxError = 0x04, EmptySlot = 0x08 };

    /// <summary>
    /// Ok means no bit set; errors combine, e.g. ChecksumError with DataLost is 0x01 | 0x04 = 0x05.
    /// </summary>
    [Flags]
    public enum FrameStatus : byte { [DisplayString("OK")]Ok = 0x00, [DisplayString("Checksum error")]ChecksumError = 0x01, [DisplayString("Slave Not Responding")]SlaveNotResponding = 0x02, [DisplayString("Data Lost")]DataLost = 0x04, [DisplayString("Framing Error")]FramingError = 0x08 };

    public enum IdFormat : byte { [DisplayString("STD")]Standard = 0x00, [DisplayString("XDT")]Extended = 0x01 };

    public enum LINFrameType : byte { Data = 0x00, Status = 0x01 };

    public enum LINType : byte { [DisplayString("")] Undefined, [DisplayString("Unconditional")]Unconditional, [DisplayString("Event Triggered")]EventTriggered, [DisplayString("Sporadic")]Sporadic, [DisplayString("Diagnostic")]Diagnostic };
    public enum PDUType : byte { PDU, MuxPDU, DynamicPDU, StaticPDU };
}
