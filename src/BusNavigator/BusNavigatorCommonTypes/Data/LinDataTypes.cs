/*
 * Defines the LIN enums for checksum model, bus events and their details, frame status flags,
 * record kind and frame scheduling type. Each member carries a DisplayString that serves as its
 * readable label.
 */
using System;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Attributes;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data
{
    /// <summary>
    /// Checksum models of LIN frames.
    /// </summary>
    public enum ChecksumModel : byte
    {
        [DisplayString("Classic checksum")]
        Classic = 0,

        /// <summary>
        /// The loopback variants reuse their base model's text, so they display the same.
        /// Numerically, bit 0 (values 1 and 3) marks loopback and bit 1 (values 2 and 3) marks
        /// enhanced.
        /// </summary>
        [DisplayString("Classic checksum")]
        ClassicLoopback = 1,

        [DisplayString("Enhanced checksum")]
        Enhanced = 2,

        [DisplayString("Enhanced checksum")]
        EnhancedLoopback = 3,
    }

    /// <summary>
    /// Bus event identifiers.
    /// </summary>
    public enum EventID : byte
    {
        /// <summary>
        /// An empty display string makes None render as a blank label rather than a word.
        /// </summary>
        [DisplayString("")]
        None = 0,

        [DisplayString("Wake up")]
        WakeUp = 1,

        [DisplayString("Sleep")]
        Sleep = 2,

        [DisplayString("Header error")]
        HeaderError = 3,

        [DisplayString("Bus error")]
        BusError = 4,

        [DisplayString("System error")]
        SystemError = 5,
    }

    /// <summary>
    /// Details of bus events.
    /// </summary>
    public enum EventIDDetail : byte
    {
        [DisplayString("")]
        None = 0,

        [DisplayString("Wake up signal received")]
        WakeUpSignalRecieved = 1,

        [DisplayString("Header received")]
        HeaderRecieved = 2,

        [DisplayString("Sleep command received")]
        SleepCommandRecieved = 3,

        [DisplayString("No bus activity")]
        NoBusActivity = 4,

        [DisplayString("Forced by internal function call")]
        ForcedByInternalFunctionCall = 5,

        /// <summary>
        /// Detail codes are grouped by tens: 1 to 5 for wake, sleep and activity, 10 to 12 for
        /// header errors, 20 for extra bytes and 30 for lost data.
        /// </summary>
        [DisplayString("Header sync field error")]
        HeaderSyncFieldError = 10,

        [DisplayString("Header PID parity error")]
        HeaderPIDParityError = 11,

        [DisplayString("Header bit error")]
        HeaderBitError = 12,

        [DisplayString("Extra bytes detected")]
        ExtraBytesDetected = 20,

        [DisplayString("Data lost")]
        DataLost = 30,
    }

    /// <summary>
    /// Status flags of a frame.
    /// </summary>
    [Flags]
    public enum FrameStatus : byte
    {
        /// <summary>
        /// Ok is 0, meaning no bit is set. Each error is a single bit, so ChecksumError | DataLost
        /// = 5 records both at once.
        /// </summary>
        [DisplayString("OK")]
        Ok = 0,

        [DisplayString("Checksum error")]
        ChecksumError = 1,

        [DisplayString("Slave Not Responding")]
        SlaveNotResponding = 2,

        [DisplayString("Data Lost")]
        DataLost = 4,

        [DisplayString("Framing Error")]
        FramingError = 8,
    }

    /// <summary>
    /// Types of LIN frame records.
    /// </summary>
    public enum LINFrameType : byte
    {
        Data = 0,
        Status = 1,
    }

    /// <summary>
    /// Types of LIN frames.
    /// </summary>
    public enum LINType : byte
    {
        [DisplayString("")]
        Undefined = 0,

        [DisplayString("Unconditional")]
        Unconditional = 1,

        [DisplayString("Event Triggered")]
        EventTriggered = 2,

        [DisplayString("Sporadic")]
        Sporadic = 3,

        [DisplayString("Diagnostic")]
        Diagnostic = 4,
    }
}
