/*
 * Holds one captured Ethernet frame as a raw byte array, with controller number, frame counter and
 * timestamps. The frame type and data length are read straight out of the header at the front of
 * that array. Header offsets and size come from marshalling EthernetApiRawFrameHeader, so these
 * byte positions follow that struct's declared layout. A static list describes decoded fields for
 * each protocol layer, from Ethernet up to SOME/IP service discovery, that have no property here.
 * EthernetApiRawFrame pairs such a header with a payload buffer whose returned size follows the
 * header's RawDataLength.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.Attributes;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data {
    public class ETHDatagram : IDatagram {
        /// <summary>
        /// Counter supplied by the creator; it stays 0 when the constructor's optional argument is
        /// omitted.
        /// </summary>
        [DisplayString("Count")]
        public ulong FrameCount { get; set; }

        [DisplayString("Controller ID")]
        public byte ControllerId { get; set; }

        /// <summary>
        /// Carries no DisplayString attribute, unlike the other timestamps here.
        /// </summary>
        public double RawSyncTimeStamp { get; set; }

        [DisplayString("Application Time")]
        public double ApplicationTimestamp { get; set; }

        /// <summary>
        /// Computed on each read from ApplicationTimestamp, so it has no storage of its own and
        /// cannot be set separately.
        /// </summary>
        [DisplayString("Controller Time")]
        public double ControllerTimestamp => ApplicationTimestamp;

        [DisplayString("Delta Time")]
        public double Deltatime { get; set; }

        /// <summary>
        /// Expected to start with a marshalled EthernetApiRawFrameHeader followed by the frame
        /// data. FrameType reads the single byte at the header's FrameType offset. DataLength reads
        /// four bytes at the RawDataLength offset through BitConverter, in the machine's byte
        /// order. An array exactly as long as the header counts as holding one. Both properties
        /// read Length, so this must not be null when they are used.
        /// </summary>
        public byte[] RawFrame { get; set; }

        /// <summary>
        /// Frame type from the raw-frame header at the start of RawFrame (None when RawFrame holds no header).
        /// </summary>
        public EthernetApiFrameType FrameType =>
            RawFrame.Length >= Marshal.SizeOf(typeof(EthernetApiRawFrameHeader))
                ? (EthernetApiFrameType)RawFrame[(int)Marshal.OffsetOf(typeof(EthernetApiRawFrameHeader), nameof(EthernetApiRawFrameHeader.FrameType))]
                : EthernetApiFrameType.None;

        /// <summary>
        /// Length of the frame data after the header, as the raw-frame header states it (0 when RawFrame holds no header).
        /// </summary>
        public uint DataLength =>
            RawFrame.Length >= Marshal.SizeOf(typeof(EthernetApiRawFrameHeader))
                ? System.BitConverter.ToUInt32(RawFrame, (int)Marshal.OffsetOf(typeof(EthernetApiRawFrameHeader), nameof(EthernetApiRawFrameHeader.RawDataLength)))
                : 0;

        /// <summary>
        /// Keeps the given array reference rather than a copy, so later changes to the caller's
        /// array show in FrameType and DataLength. An array shorter than the header makes those
        /// properties return None and 0.
        /// </summary>
        public ETHDatagram(byte[] rawFrame, byte controllerId, double rawSyncTimeStamp, double applicationTimestamp, double deltatime, ulong frameCount = 0) {
            RawFrame = rawFrame;
            ControllerId = controllerId;
            FrameCount = frameCount;
            RawSyncTimeStamp = rawSyncTimeStamp;
            ApplicationTimestamp = applicationTimestamp;
            Deltatime = deltatime;
        }

        /// <summary>
        /// An empty array rather than null lets FrameType and DataLength answer None and 0 instead
        /// of failing on a null reference.
        /// </summary>
        public ETHDatagram() {
            RawFrame = new byte[0];
        }

        
        /// <summary>
        /// Each entry names a decoded field that this class has no property for. General entries
        /// mostly use the three- or four-argument constructor and so get Column. Offsetted
        /// Measurement Time, Signals and SignalCount take None, and Color and Icon Name take
        /// PropertyGetter. Protocol entries pass caption, internal name and a description prefixed
        /// with the layer, because captions repeat: 'Checksum' appears for Ethernet, TCP/IP and
        /// UDP/IP, and 'Protocol' for General and IPv4. Only internal name and description tell
        /// such fields apart, e.g. Ipv4Protocol against Protocol.
        /// </summary>
        static IEnumerable<DataField> virtualFields = new List<DataField> {
            
            // General
            new DataField(DataFieldGroup.General, typeof(DisplayColor), "Color", DataFieldGeneratorOptions.PropertyGetter),
            new DataField(DataFieldGroup.General, typeof(string), "Controller Name"),
            new DataField(DataFieldGroup.General, typeof(System.DateTime), "Date"),
            new DataField(DataFieldGroup.General, typeof(string), "Icon Name", DataFieldGeneratorOptions.PropertyGetter),
            new DataField(DataFieldGroup.General, typeof(ETH_Identifier), "Identifier"),
            new DataField(DataFieldGroup.General, typeof(double), "Measurement Time", "measurementTimestamp"),
            new DataField(DataFieldGroup.General, typeof(double), "Monitor Time", "monitorTimestamp"),
            new DataField(DataFieldGroup.General, typeof(double), "Offsetted Measurement Time", DataFieldGeneratorOptions.None, "offsettedMeasurementTimestamp"),
            new DataField(DataFieldGroup.General, typeof(string), "Platform Name"),
            new DataField(DataFieldGroup.General, typeof(string), "Protocol"),
            new DataField(DataFieldGroup.General, typeof(string), "Raw Frame", "rawEthernetFrame"),
            new DataField(DataFieldGroup.General, typeof(Signal[]), "Signals", DataFieldGeneratorOptions.None),
            new DataField(DataFieldGroup.General, typeof(int), "SignalCount", DataFieldGeneratorOptions.None),
            new DataField(DataFieldGroup.General, typeof(string), "Summary"),
            new DataField(DataFieldGroup.General, typeof(double), "Synchronization Time", "synchronizedTimestamp"),
            new DataField(DataFieldGroup.General, typeof(System.DateTime), "Time"),

            // Null-Loopback
            new DataField(DataFieldGroup.NullLoopback, typeof(string), "Family", "LoopbackFamily", "[Loopback] Family"),

            // Ethernet
            new DataField(DataFieldGroup.Ethernet, typeof(string), "Ethernet Payload", "EthPayload", "[ETH] Payload"),
            new DataField(DataFieldGroup.Ethernet, typeof(string), "Destination MAC", "EthMacDestination", "[ETH] Destination MAC"),
            new DataField(DataFieldGroup.Ethernet, typeof(string), "Source MAC", "EthMacSource", "[ETH] Source MAC"),
            new DataField(DataFieldGroup.Ethernet, typeof(string), "EtherType", "EthEtherType", "[ETH] EtherType"),
            new DataField(DataFieldGroup.Ethernet, typeof(string), "Checksum", "EthChecksum", "[ETH] Checksum (Frame check sequence)"),
            new DataField(DataFieldGroup.Ethernet, typeof(string), "802.1Q Tag", "Eth8021qTag", "[ETH] 802.1Q Tag (Virtual LAN)"),

            // IPv4
            new DataField(DataFieldGroup.IPv4, typeof(string), "IPv4 Payload", "Ipv4Payload", "[IPv4] Payload"),
            new DataField(DataFieldGroup.IPv4, typeof(string), "Version", "Ipv4Version", "[IPv4] Version"),
            new DataField(DataFieldGroup.IPv4, typeof(string), "IHL", "Ipv4Ihl", "[IPv4] IHL"),
            new DataField(DataFieldGroup.IPv4, typeof(string), "Differentiated Services Code Point (DSCP)", "Ipv4Dscp", "[IPv4] Differentiated Services Code Point (DSCP)"),
            new DataField(DataFieldGroup.IPv4, typeof(string), "Explicit Congestion Notification (ECN)", "Ipv4Ecn", "[IPv4] Explicit Congestion Notification (ECN)"),
            new DataField(DataFieldGroup.IPv4, typeof(string), "Total Length", "Ipv4TotalLength", "[IPv4] Total Length"),
            new DataField(DataFieldGroup.IPv4, typeof(string), "Identification", "Ipv4Identification", "[IPv4] Identification"),
            new DataField(DataFieldGroup.IPv4, typeof(string), "Flags", "Ipv4Flags", "[IPv4] Flags"),
            new DataField(DataFieldGroup.IPv4, typeof(string), "Fragment Offset", "Ipv4FragmentOffset", "[IPv4] Fragment Offset"),
            new DataField(DataFieldGroup.IPv4, typeof(string), "Time To Live", "Ipv4TimeToLive", "[IPv4] Time To Live"),
            new DataField(DataFieldGroup.IPv4, typeof(string), "Protocol", "Ipv4Protocol", "[IPv4] Protocol"),
            new DataField(DataFieldGroup.IPv4, typeof(string), "Header Checksum", "Ipv4HeaderChecksum", "[IPv4] Header Checksum"),
            new DataField(DataFieldGroup.IPv4, typeof(string), "Source Address", "Ipv4SourceAddress", "[IPv4] Source Address"),
            new DataField(DataFieldGroup.IPv4, typeof(string), "Destination Address", "Ipv4DestinationAddress", "[IPv4] Destination Address"),
            new DataField(DataFieldGroup.IPv4, typeof(string), "Options", "Ipv4Options", "[IPv4] Options"),

            // IPv6
            new DataField(DataFieldGroup.IPv6, typeof(string), "IPv6 Payload", "Ipv6Payload", "[IPv6] Payload"),
            new DataField(DataFieldGroup.IPv6, typeof(string), "Version", "Ipv6Version", "[IPv6] Version"),
            new DataField(DataFieldGroup.IPv6, typeof(string), "Traffic Class", "Ipv6TrafficClass", "[IPv6] Traffic Class"),
            new DataField(DataFieldGroup.IPv6, typeof(string), "Flow Label", "Ipv6FlowLabel", "[IPv6] Flow Label"),
            new DataField(DataFieldGroup.IPv6, typeof(string), "Payload Length", "Ipv6PayloadLength", "[IPv6] Payload Length"),
            new DataField(DataFieldGroup.IPv6, typeof(string), "Next Header", "Ipv6NextHeader", "[IPv6] Next Header"),
            new DataField(DataFieldGroup.IPv6, typeof(string), "Hop Limit", "Ipv6HopLimit", "[IPv6] Hop Limit"),
            new DataField(DataFieldGroup.IPv6, typeof(string), "Source Address", "Ipv6SourceAddress", "[IPv6] Source Address"),
            new DataField(DataFieldGroup.IPv6, typeof(string), "Destination Address", "Ipv6DestinationAddress", "[IPv6] Destination Address"),

            // TCP/IP
            new DataField(DataFieldGroup.TCP_IP, typeof(string), "TCP/IP Payload", "TcpIpPayload", "[TCP/IP] Payload"),
            new DataField(DataFieldGroup.TCP_IP, typeof(string), "Source Port", "TcpIpSourcePort", "[TCP/IP] Source Port"),
            new DataField(DataFieldGroup.TCP_IP, typeof(string), "Destination Port", "TcpIpDestinationPort", "[TCP/IP] Destination Port"),
            new DataField(DataFieldGroup.TCP_IP, typeof(string), "Sequence Number", "TcpIpSequenceNumber", "[TCP/IP] Sequence Number"),
            new DataField(DataFieldGroup.TCP_IP, typeof(string), "Acknowledgement Number", "TcpIpAckNumber", "[TCP/IP] Acknowledgement Number"),
            new DataField(DataFieldGroup.TCP_IP, typeof(string), "Data Offset", "TcpIpDataOffset", "[TCP/IP] Data Offset"),
            new DataField(DataFieldGroup.TCP_IP, typeof(string), "Flags", "TcpIpFlags", "[TCP/IP] Flags"),
            new DataField(DataFieldGroup.TCP_IP, typeof(string), "Reserved", "TcpIpReserved", "[TCP/IP] Reserved"),
            new DataField(DataFieldGroup.TCP_IP, typeof(string), "Window Size", "TcpIpWindow", "[TCP/IP] Window Size"),
            new DataField(DataFieldGroup.TCP_IP, typeof(string), "Checksum", "TcpIpChecksum", "[TCP/IP] Checksum"),
            new DataField(DataFieldGroup.TCP_IP, typeof(string), "Urgent Pointer", "TcpIpUrgPointer", "[TCP/IP] Urgent Pointer"), 
            new DataField(DataFieldGroup.TCP_IP, typeof(string), "Options", "TcpIpOptions", "[TCP/IP] Options"),

            // UDP/IP
            new DataField(DataFieldGroup.UDP_IP, typeof(string), "UDP/IP Payload", "UdpIpPayload", "[UDP/IP] Payload"),
            new DataField(DataFieldGroup.UDP_IP, typeof(string), "Source Port", "UdpIpSourcePort", "[UDP/IP] Source Port"),
            new DataField(DataFieldGroup.UDP_IP, typeof(string), "Destination Port", "UdpIpDestinationPort", "[UDP/IP] Destination Port"),
            new DataField(DataFieldGroup.UDP_IP, typeof(string), "Length", "UdpIpLength", "[UDP/IP] Length"),
            new DataField(DataFieldGroup.UDP_IP, typeof(string), "Checksum", "UdpIpChecksum", "[UDP/IP] Checksum"),

            // Some/IP 
            new DataField(DataFieldGroup.SOME_IP, typeof(string), "Some/IP Payload", "SomeIpPayload", "[Some/IP] Payload"),
            new DataField(DataFieldGroup.SOME_IP, typeof(string), "Service ID", "SomeIpServiceId", "[Some/IP] Service ID"),
            new DataField(DataFieldGroup.SOME_IP, typeof(string), "Method ID / Event ID", "SomeIpMethodId", "[Some/IP] Method ID / Event ID"),
            new DataField(DataFieldGroup.SOME_IP, typeof(string), "Length", "SomeIpLength", "[Some/IP] Length"),
            new DataField(DataFieldGroup.SOME_IP, typeof(string), "Client ID", "SomeIpClientId", "[Some/IP] Client ID"),
            new DataField(DataFieldGroup.SOME_IP, typeof(string), "Session ID", "SomeIpSessionId", "[Some/IP] Session ID"),
            new DataField(DataFieldGroup.SOME_IP, typeof(string), "Protocol Version", "SomeIpProtocolVersion", "[Some/IP] Protocol Version"),
            new DataField(DataFieldGroup.SOME_IP, typeof(string), "Interface Version", "SomeIpInterfaceVersion", "[Some/IP] Interface Version"),
            new DataField(DataFieldGroup.SOME_IP, typeof(string), "Message Type", "SomeIpMessageType", "[Some/IP] Message Type"),
            new DataField(DataFieldGroup.SOME_IP, typeof(string), "Return Code", "SomeIpReturnCode", "[Some/IP] Return Code"),

            // Some/IP Service Discovery
            new DataField(DataFieldGroup.SOME_IP_SD, typeof(string), "Flags", "SomeIpSdFlags", "[Some/IP-SD] Flags"),
            new DataField(DataFieldGroup.SOME_IP_SD, typeof(string), "Reserved", "SomeIpSdReserved", "[Some/IP-SD] Reserved"),
            new DataField(DataFieldGroup.SOME_IP_SD, typeof(string), "Length of Entries Array", "SomeIpSdLengthOfEntriesArray", "[Some/IP-SD] Length of Entries Array"),
            new DataField(DataFieldGroup.SOME_IP_SD, typeof(string), "Entries Array", "SomeIpSdEntriesArray", "[Some/IP-SD] Entries Array"),
            new DataField(DataFieldGroup.SOME_IP_SD, typeof(string), "Length of Options Array", "SomeIpSdLengthOfOptionsArray", "[Some/IP-SD] Length of Options Array"),
            new DataField(DataFieldGroup.SOME_IP_SD, typeof(string), "Options Array", "SomeIpSdOptionsArray", "[Some/IP-SD] Options Array")
        };
    }

    /// <summary>
    /// Sequential layout with Pack 8 keeps the fields in declared order and caps their alignment at
    /// 8 bytes when the struct is marshalled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct EthernetApiRawFrame {
        /// <summary>
        /// Set this header, in particular RawDataLength, before assigning RawData. The setter sizes
        /// its buffer from the header as it stands then, and the getter always returns exactly
        /// RawDataLength bytes.
        /// </summary>
        public EthernetApiRawFrameHeader Header;
        /// <summary>
        /// Backing buffer for RawData; null in a default struct. Copies of the struct share this
        /// array. A later setter call that reuses it changes the bytes the other copy sees, while
        /// one that reallocates separates them.
        /// </summary>
        byte[] rawData;

        public byte[] RawData {
            get {
                // Builds a fresh array on every read, so callers cannot alter the stored bytes
                // through the result. Stored bytes are cut or zero-padded to RawDataLength, e.g. 4
                // stored bytes with RawDataLength 6 come back as those 4 plus two zeros.
                byte[] buffer = new byte[(int)Header.RawDataLength];
                System.Array.Clear(buffer, 0, buffer.Length);

                // With nothing stored yet, the result is all zeros of the declared length.
                if (rawData != null) {
                    System.Array.Copy(rawData, buffer, System.Math.Min(rawData.Length, buffer.Length));
                }

                return buffer;
            }

            set {
                // Reallocates only when no buffer exists or its length no longer matches
                // RawDataLength; otherwise the existing array is reused in place.
                if ((rawData == null) || (Header.RawDataLength != rawData.Length)) {
                    rawData = new byte[(int)Header.RawDataLength];
                }

                // Clearing matters for a reused buffer. With RawDataLength 4, assigning 6 bytes
                // keeps the first 4, and a later 2-byte value leaves bytes 2 and 3 as zeros rather
                // than stale data. The value must not be null, since its Length is read.
                System.Array.Clear(rawData, 0, rawData.Length);
                System.Array.Copy(value, rawData, System.Math.Min(value.Length, rawData.Length));
            }
        }

        /// <summary>
        /// Unmanaged size of the header as marshalled, padding included.
        /// </summary>
        internal int HeaderLength => System.Runtime.InteropServices.Marshal.SizeOf(Header);
        
        /// <summary>
        /// Header size plus the declared RawDataLength, regardless of how many bytes rawData
        /// actually holds.
        /// </summary>
        internal int Length => HeaderLength + (int)Header.RawDataLength;
    }
}
