/*
 * Holds one CAN frame: identifier and its format, direction, controller and service numbers, data
 * length code, payload bytes, bus status, frame counter and several timestamps. DisplayString
 * attributes attach a caption text to each property. A static list describes further fields that
 * have no property on this class. Both full constructors share one assignment path, and the longer
 * one adds only the last-frame delta time.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.Attributes;
using System.Collections.Generic;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data {
    public class CANDatagram : IDatagram {
        [DisplayString("ID")]
        public uint Id { get; set; }
        [DisplayString("ID Format")]
        public IdFormat IdFormat { get; set; }

        [DisplayString("BRS")]
        public BitRateSwitch BitRateSwitch { get; set; }

        [DisplayString("Dir")]
        public Direction Direction { get; set; }

        public CANFrameType FrameType { get; set; }

        [DisplayString("Bus Status")]
        public BusStatusInformation BusStatusInformation { get; set; }

        [DisplayString("Count")]
        public ulong FrameCount { get; set; }

        [DisplayString("Controller ID")]
        public byte ControllerId { get; set; }

        [DisplayString("Service ID")]
        public byte ServiceId { get; set; }

        /// <summary>
        /// Stored apart from RawBytes; nothing in this class ties this code to the array's length.
        /// </summary>
        [DisplayString("Data Length")]
        public byte DataLengthCode { get; set; }

        /// <summary>
        /// Carries no DisplayString attribute, unlike the other timestamps here.
        /// </summary>
        public double RawSyncTimeStamp { get; set; }

        [DisplayString("Application Time")]
        public double ApplicationTimestamp { get; set; }

        [DisplayString("Delta Time")]
        public double Deltatime { get; set; }

        [DisplayString("Delta Time (Last Frame)")]
        public double DeltaTimeLastFrame { get; set; }

        [DisplayString("Data")]
        public byte[] RawBytes { get; set; }

        /// <summary>
        /// Assigns each argument to its property as given, with no checks. The caller's rawBytes
        /// array reference is kept rather than copied, and DeltaTimeLastFrame stays 0.
        /// </summary>
        public CANDatagram(uint id, IdFormat idFormat, BitRateSwitch sw, byte controllerId, byte serviceID, byte dataLengthCode, Direction direction, double rawSyncTimeStamp, double applicationTimestamp, double deltatime, byte[] rawBytes, BusStatusInformation busStatus, CANFrameType frameType, ulong frameCount = 0) {
            Id = id;
            IdFormat = idFormat;
            BitRateSwitch = sw;
            Direction = direction;
            FrameType = frameType;
            BusStatusInformation = busStatus;
            ControllerId = controllerId;
            ServiceId = serviceID;
            DataLengthCode = dataLengthCode;
            RawSyncTimeStamp = rawSyncTimeStamp;
            ApplicationTimestamp = applicationTimestamp;
            Deltatime = deltatime;
            RawBytes = rawBytes;
            FrameCount = frameCount;
        }

        /// <summary>
        /// Runs the constructor above for every other property, then sets DeltaTimeLastFrame.
        /// </summary>
        public CANDatagram(uint id, IdFormat formatId, BitRateSwitch sw, byte controllerId, byte serviceID, byte dataLengthCode, Direction direction, double rawSyncTimeStamp, double applicationTimestamp, double deltatime, byte[] rawBytes, BusStatusInformation busStatus, CANFrameType frameType, double deltaTimeLastFrame, ulong frameCount = 0) :
            this(id, formatId, sw, controllerId, serviceID, dataLengthCode, direction, rawSyncTimeStamp, applicationTimestamp, deltatime, rawBytes, busStatus, frameType, frameCount) {
            this.DeltaTimeLastFrame = deltaTimeLastFrame;
        }

        /// <summary>
        /// Numbers stay zero and enum properties keep their defaults. The status object is non-null
        /// and prints as an empty string, and the payload is a single zero byte, so readers of
        /// these two properties find objects rather than null.
        /// </summary>
        public CANDatagram() {
            BusStatusInformation = new BusStatusInformation();
            RawBytes = new byte[1];
        }

        /// <summary>
        /// Each entry names a field this class has no property for, with its group, value type and
        /// caption. Entries built with three or four arguments get the Column option and use a
        /// fourth string as internal name, e.g. 'Monitor Time' maps to monitorTimestamp. Signals,
        /// SignalCount and Offsetted Measurement Time take None, while Color and Icon Name take
        /// PropertyGetter.
        /// </summary>
        static IEnumerable<DataField> virtualFields = new List<DataField> {
            
            // General
            new DataField(DataFieldGroup.General, typeof(string), "Name"),
            new DataField(DataFieldGroup.General, typeof(CAN_Identifier), "Identifier"),
            new DataField(DataFieldGroup.General, typeof(string), "Controller Name"),
            new DataField(DataFieldGroup.General, typeof(Signal[]), "Signals", DataFieldGeneratorOptions.None),
            new DataField(DataFieldGroup.General, typeof(int), "SignalCount", DataFieldGeneratorOptions.None),
            new DataField(DataFieldGroup.General, typeof(DisplayColor), "Color", DataFieldGeneratorOptions.PropertyGetter),
            new DataField(DataFieldGroup.General, typeof(int), "Database ID"),
            new DataField(DataFieldGroup.General, typeof(string), "Database Name"),
            new DataField(DataFieldGroup.General, typeof(double), "Monitor Time", "monitorTimestamp"),
            new DataField(DataFieldGroup.General, typeof(double), "Measurement Time", "measurementTimestamp"),
            new DataField(DataFieldGroup.General, typeof(double), "Offsetted Measurement Time", DataFieldGeneratorOptions.None, "offsettedMeasurementTimestamp"),
            new DataField(DataFieldGroup.General, typeof(double), "Synchronization Time", "synchronizedTimestamp"),
            new DataField(DataFieldGroup.General, typeof(string), "Blockset Type"),
            new DataField(DataFieldGroup.General, typeof(string), "Icon Name", DataFieldGeneratorOptions.PropertyGetter),
            new DataField(DataFieldGroup.General, typeof(System.DateTime), "Date"),
            new DataField(DataFieldGroup.General, typeof(System.DateTime), "Time"),
            new DataField(DataFieldGroup.General, typeof(string), "Platform Name"),
            new DataField(DataFieldGroup.General, typeof(string), "Sender ECU")
        };
    }
}
