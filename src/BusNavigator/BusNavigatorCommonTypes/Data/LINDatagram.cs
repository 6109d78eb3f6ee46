/*
 * Holds one LIN frame as settable properties: ids, data length, direction, timestamps, raw bytes,
 * status, checksum, event details and a frame count. Most properties carry a DisplayString label;
 * RawSyncTimeStamp and FrameType have none. The full constructor copies each argument straight
 * into its property, while the parameterless one leaves everything at defaults to be filled
 * through the setters. A private static list describes further fields that are not properties of
 * this class.
 */
using System;
using System.Collections.Generic;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Attributes;


namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data
{
    public class LINDatagram : IDatagram
    {
        [DisplayString("ID")]
        public byte Id { get; set; }
        
        [DisplayString("Controller ID")]
        public byte ControllerId { get; set; }
        
        [DisplayString("Service ID")]
        public byte ServiceId { get; set; }
        
        /// <summary>
        /// Nothing ties this value to the length of RawBytes; each is set independently.
        /// </summary>
        [DisplayString("Data Length")]
        public byte DataLengthCode { get; set; }
        
        [DisplayString("Dir")]
        public Direction Direction { get; set; }

        public double RawSyncTimeStamp { get; set; }

        public LINFrameType FrameType { get; set; }


        [DisplayString("Event")]
        public EventID EventId { get; set; }
        
        [DisplayString("Event Detail")]
        public EventIDDetail EventSubId { get; set; }
        
        [DisplayString("Application Time")]
        public double ApplicationTimestamp { get; set; }
        
        [DisplayString("Delta Time")]
        public double Deltatime { get; set; }        
        
        /// <summary>
        /// The constructor stores the caller's array itself, not a copy, so later changes to that
        /// array show here.
        /// </summary>
        [DisplayString("Data")]
        public byte[] RawBytes { get; set; }
        
        [DisplayString("Status")]
        public FrameStatus FrameStatus { get; set; }
        
        [DisplayString("Checksum")]
        public byte Checksum { get; set; }
        
        [DisplayString("Checksum Model")]
        public ChecksumModel ChecksumModel { get; set; }

        /// <summary>
        /// Stays 0 when the constructor's frameCount argument is omitted.
        /// </summary>
        [DisplayString("Count")]
        public ulong FrameCount { get; set; }


        /// <summary>
        /// Each argument is assigned as given with no validation; the argument named model fills
        /// ChecksumModel.
        /// </summary>
        public LINDatagram(byte id, byte controllerId, byte serviceId, byte dataLengthCode, Direction direction, double rawSyncTimeStamp, double applicationTimestamp, double deltatime, byte[] rawBytes, FrameStatus frameStatus, LINFrameType frameType, EventID eventId, EventIDDetail eventSubId, byte checksum, ChecksumModel model, ulong frameCount = 0)
        {
            Id = id;
            ControllerId = controllerId;
            ServiceId = serviceId;
            DataLengthCode = dataLengthCode;
            Direction = direction;
            RawSyncTimeStamp = rawSyncTimeStamp;
            ApplicationTimestamp = applicationTimestamp;
            Deltatime = deltatime;
            RawBytes = rawBytes;
            FrameStatus = frameStatus;
            FrameType = frameType;
            EventId = eventId;
            EventSubId = eventSubId;
            Checksum = checksum;
            ChecksumModel = model;
            FrameCount = frameCount;
        }

        /// <summary>
        /// Leaves RawBytes null, numbers at zero and enums at their zero value.
        /// </summary>
        public LINDatagram() { }


        /// <summary>
        /// Nineteen descriptors, all in the General group, for fields beyond this class's
        /// properties, such as names, signals, color, identifier, database, type, timestamps, date
        /// and platform. Signals and SignalCount pass DataFieldGeneratorOptions.None, Color and
        /// Icon Name pass PropertyGetter, and the four timestamp entries add a further string after
        /// the label. Being static, the list is built once and shared by all instances.
        /// </summary>
        private static IEnumerable<DataField> virtualFields = new List<DataField>
        {
            new DataField(DataFieldGroup.General, typeof(string), "Blockset Type"),
            new DataField(DataFieldGroup.General, typeof(string), "Name"),
            new DataField(DataFieldGroup.General, typeof(string), "Controller Name"),
            new DataField(DataFieldGroup.General, typeof(Signal[]), "Signals", DataFieldGeneratorOptions.None),
            new DataField(DataFieldGroup.General, typeof(int), "SignalCount", DataFieldGeneratorOptions.None),
            new DataField(DataFieldGroup.General, typeof(DisplayColor), "Color", DataFieldGeneratorOptions.PropertyGetter),
            new DataField(DataFieldGroup.General, typeof(LIN_Identifier), "Identifier"),
            new DataField(DataFieldGroup.General, typeof(int), "Database ID"),
            new DataField(DataFieldGroup.General, typeof(string), "Database Name"),
            new DataField(DataFieldGroup.General, typeof(LINType), "Type"),
            new DataField(DataFieldGroup.General, typeof(double), "Monitor Time", "monitorTimestamp"),
            new DataField(DataFieldGroup.General, typeof(double), "Measurement Time", "measurementTimestamp"),
            new DataField(DataFieldGroup.General, typeof(double), "Offsetted Measurement Time", DataFieldGeneratorOptions.None, "offsettedMeasurementTimestamp"),
            new DataField(DataFieldGroup.General, typeof(double), "Synchronization Time", "synchronizedTimestamp"),                       
            new DataField(DataFieldGroup.General, typeof(string), "Icon Name", DataFieldGeneratorOptions.PropertyGetter),
            new DataField(DataFieldGroup.General, typeof(DateTime), "Date"),
            new DataField(DataFieldGroup.General, typeof(DateTime), "Time"),
            new DataField(DataFieldGroup.General, typeof(string), "Platform Name"),
            new DataField(DataFieldGroup.General, typeof(string), "Sender ECU")
        };
    }
}
