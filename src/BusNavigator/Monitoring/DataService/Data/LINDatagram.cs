/*
 * Holds the captured fields of one LIN frame as a plain value type, each labelled with a
 * DisplayString caption. The constructor fills every field from its arguments, without checking or
 * deriving anything. The static VirtualFields list describes extra named columns, such as names,
 * signals, colour and the monitor and measurement times, that are not stored in the struct itself.
 * Only the two time entries give DataField a non-null last argument.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
namespace torneTec.BusNavigator.Monitoring.DataService.Data
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Represents a single LIN datagram.
    /// </summary>
    public struct LINDatagram
    {
        [DisplayString("ID")]
        public byte id;

        [DisplayString("Controller ID")]
        public byte controllerID;

        [DisplayString("DLC")]
        public byte dataLengthCode;

        [DisplayString("Dir")]
        public Direction direction;

        /// <summary>
        /// frameType is the only field here without a DisplayString label.
        /// </summary>
        public LINFrameType frameType;

        [DisplayString("Event")]
        public EventID eventID;

        [DisplayString("Event Detail")]
        public EventIDDetail eventSubID;

        [DisplayString("Online Time")]
        public double onlineTimestamp;

        [DisplayString("Application Time")]
        public double applicationTimestamp;

        /// <summary>
        /// deltatime is stored exactly as passed; nothing in this struct computes it from
        /// onlineTimestamp or applicationTimestamp.
        /// </summary>
        [DisplayString("Delta Time")]
        public double deltatime;

        /// <summary>
        /// The array is kept by reference, so copies of this struct share one byte array, and a
        /// change to its contents shows in every copy. Its length is not checked against
        /// dataLengthCode.
        /// </summary>
        [DisplayString("Data")]
        public byte[] rawBytes;

        [DisplayString("Status")]
        public FrameStatus frameStatus;

        [DisplayString("Checksum")]
        public byte checksum;

        [DisplayString("Checksum Mode")]
        public ChecksumMode checksumMode;

        /// <summary>
        /// The parameter order differs from the field order: frameType comes after frameStatus, and
        /// the last parameter, mode, fills checksumMode. Callers must pass arguments by position in
        /// this order.
        /// </summary>
        public LINDatagram(byte id, byte controllerId, byte dataLengthCode, Direction direction,
            double onlineTimestamp, double applicationTimestamp, double deltatime, byte[] rawBytes,
            FrameStatus frameStatus, LINFrameType frameType, EventID eventID, EventIDDetail eventSubID,
            byte checksum, ChecksumMode mode)
        {
            this.id = id;
            this.controllerID = controllerId;
            this.dataLengthCode = dataLengthCode;
            this.direction = direction;
            this.onlineTimestamp = onlineTimestamp;
            this.applicationTimestamp = applicationTimestamp;
            this.deltatime = deltatime;
            this.rawBytes = rawBytes;
            this.frameStatus = frameStatus;
            this.frameType = frameType;
            this.eventID = eventID;
            this.eventSubID = eventSubID;
            this.checksum = checksum;
            this.checksumMode = mode;
        }

        /// <summary>
        /// IEnumerable, that holds the virtual fields of <see cref="LINDatagram"/>, i.e. those
        /// fields that don't represent actual data but provide information about the datagram.
        /// </summary>
        public static IEnumerable<DataField> VirtualFields = new List<DataField>()
        {
            new DataField(typeof(string), "Blockset Type", null),
            new DataField(typeof(string), "Name", null),
            new DataField(typeof(string), "Controller Name", null),
            new DataField(typeof(Signal[]), "Signals", false, null),
            new DataField(typeof(int), "SignalCount", false, null),
            new DataField(typeof(DisplayColor), "Color", null),
            new DataField(typeof(LIN_Identifier), "Identifier", null),
            new DataField(typeof(int), "Database ID", null),
            new DataField(typeof(string), "Database Name", null),
            new DataField(typeof(LINType), "Type", null),
            new DataField(typeof(double), "Monitor Time", "monitorTimestamp"),
            new DataField(typeof(double), "Measurement Time", "measurementTimestamp"),
            new DataField(typeof(string), "Icon Name", null),
            new DataField(typeof(DateTime), "Date", null),
            new DataField(typeof(DateTime), "Time", null)
        };
    }
}
