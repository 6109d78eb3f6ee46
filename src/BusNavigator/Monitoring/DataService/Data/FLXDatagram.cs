/*
 * Holds one FlexRay frame record as public fields. Each field is tagged with the text shown for
 * it. A static VirtualFields list describes further DataField columns, such as name, colour,
 * signals and dates, that are not stored in the struct. The constructor copies every argument into
 * its field, except that a boolean chooses the channel.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
namespace torneTec.BusNavigator.Monitoring.DataService.Data
{
    using System;
    using System.Collections.Generic;
    using Data;

    public struct FLXDatagram
    {
        #region Virtual Fields
        /// <summary>
        /// Static and shared by all instances. The entries marked visible: false are described but
        /// flagged as hidden. The two timestamp entries pass a third, field-name-like argument
        /// whose use is set by DataField.
        /// </summary>
        public static IEnumerable<DataField> VirtualFields = new List<DataField>
        {
                new DataField(typeof(string), "Name"),
                new DataField(typeof(string), "Type"),
                new DataField(typeof(FLX_Identifier), "Identifier"),
                new DataField(typeof(FLX_InternalIdentifier), "InternalIdentifier", visible: false),
                new DataField(typeof(DisplayColor), "Color"),
                new DataField(typeof(Signal[]), "Signals", visible: false),
                new DataField(typeof(int), "SignalCount", visible: false),
                new DataField(typeof(byte), "CycleRepetition", visible: false),
                new DataField(typeof(string), "Cluster Name"),
                new DataField(typeof(string), "Icon Name"),
                new DataField(typeof(double), "Monitor Time", "monitorTimestamp"),
                new DataField(typeof(double), "Measurement Time", "measurementTimestamp"),
                new DataField(typeof(DateTime), "Date"),
                new DataField(typeof(DateTime), "Time")
            };
        #endregion

        #region Fields that belong to all FLX datagrams

        [DisplayString("Frame ID")]
        public ushort id;
        [DisplayString("Cluster ID")]
        public byte clusterID;

        /// <summary>
        /// Stored as given. The constructor does not check it against the length of rawBytes.
        /// </summary>
        [DisplayString("DLC")]
        public byte dataLengthCode;

        [DisplayString("Dir")]
        public Direction direction;

        [DisplayString("Online Time")]
        public double onlineTimestamp;

        [DisplayString("Application Time")]
        public double applicationTimestamp;

        [DisplayString("Delta Time")]
        public double deltatime;

        /// <summary>
        /// Holds the caller's array reference. Later changes to that array show here, and copies of
        /// the struct share it. In default(FLXDatagram) it is null.
        /// </summary>
        [DisplayString("Data")]
        public byte[] rawBytes;

        /// <summary>
        /// The constructor sets only A or B. A default-initialised struct holds the enum's zero
        /// value instead.
        /// </summary>
        [DisplayString("Channel")]
        public FLXChannel channel;

        [DisplayString("Payload Preamble Bit")]
        public bool payloadPreambleBit;

        [DisplayString("Null Frame Bit")]
        public bool nullFrameBit;

        [DisplayString("Sync Bit")]
        public bool syncBit;

        [DisplayString("Startup Bit")]
        public bool startUpBit;

        [DisplayString("CRC Header")]
        public ushort crcHeader;

        [DisplayString("Cycle Count")]
        public byte cycleCount;

        [DisplayString("Frame Status Supported")]
        public bool messageStatusSupported;

        [DisplayString("Frame Status")]
        public FLXMessageStatus messageStatus;

        /// <summary>
        /// A struct constructor must assign every field, so each parameter is copied in. The
        /// channel is derived rather than passed directly.
        /// </summary>
        public FLXDatagram(ushort id, byte clusterId, byte dataLengthCode, Direction direction, double onlineTimestamp,
            double applicationTimestamp, double deltatime, byte[] rawBytes, bool channelA, bool payloadPreambleBit,
            bool nullFrameBit, bool syncBit, bool startUpBit, ushort crcHeader, byte cycleCount,
            bool messageStatusSupported, FLXMessageStatus messageStatus)
        {
            this.id = id;
            this.clusterID = clusterId;
            this.dataLengthCode = dataLengthCode;
            this.direction = direction;
            this.onlineTimestamp = onlineTimestamp;
            this.applicationTimestamp = applicationTimestamp;
            this.deltatime = deltatime;
            this.rawBytes = rawBytes;
            // channelA true gives FLXChannel.A. False always gives FLXChannel.B.
            if (channelA)
            {
                this.channel = FLXChannel.A;
            }
            else
            {
                this.channel = FLXChannel.B;
            }

            this.payloadPreambleBit = payloadPreambleBit;
            this.nullFrameBit = nullFrameBit;
            this.syncBit = syncBit;
            this.startUpBit = startUpBit;
            this.crcHeader = crcHeader;
            this.cycleCount = cycleCount;
            this.messageStatusSupported = messageStatusSupported;
            this.messageStatus = messageStatus;
        }
        #endregion
    }

}
