/*
 * Lists the data fields that a bus frame can expose, across CAN, LIN and Ethernet traffic. Each
 * member carries one BusType attribute per bus it applies to, and each attribute pairs a
 * DataFieldGroup, the bus, a label string and a DataFieldGeneratorOptions value. A member has no
 * entry for any bus that is not named in one of its attributes. Fields shared between buses sit in
 * the General group, while most Ethernet-only fields are sorted into groups by protocol layer. The
 * members have no explicit values, so each member's numeric value is its position in the list,
 * counting from zero.
 */
using System;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Attributes;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Generated
{
    #region Property
    /// <summary>
    /// The values are implicit and follow declaration order: Id is 0, IdFormat is 1, and Type is
    /// 31. Inserting, removing or moving a member shifts the value of every member after it, which
    /// matters wherever a Property is stored or compared as a number rather than by name.
    /// </summary>
    public enum Property
    {
        /// <summary>
        /// Id carries attributes for CAN and LIN but none for ETH. Each bus gets its own attribute
        /// line, so covering another bus means adding one more BusType line to the member.
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.CAN, "ID", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "ID", DataFieldGeneratorOptions.Column)]
        Id,

        /// <summary>
        /// IdFormat, BitRateSwitch and BusStatusInformation each carry a single CAN attribute, so
        /// LIN and ETH have no entry for them.
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.CAN, "ID Format", DataFieldGeneratorOptions.Column)]
        IdFormat,

        [BusType(DataFieldGroup.General, BusType.CAN, "BRS", DataFieldGeneratorOptions.Column)]
        BitRateSwitch,

        /// <summary>
        /// Direction is tagged for CAN and LIN only, with the same "Dir" label on both attributes.
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.CAN, "Dir", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Dir", DataFieldGeneratorOptions.Column)]
        Direction,

        [BusType(DataFieldGroup.General, BusType.CAN, "Bus Status", DataFieldGeneratorOptions.Column)]
        BusStatusInformation,

        /// <summary>
        /// FrameCount is the first member tagged for all three buses. The label text is repeated on
        /// each attribute, so a label change must be made on every line of the member to keep the
        /// buses in step.
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.CAN, "Count", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Count", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.ETH, "Count", DataFieldGeneratorOptions.Column)]
        FrameCount,

        /// <summary>
        /// ControllerID, with a capital D, covers CAN and LIN only. The ETH controller field is the
        /// separate member ControllerId further down, which uses the same "Controller ID" label, so
        /// the label alone does not tell the two members apart.
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.CAN, "Controller ID", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Controller ID", DataFieldGeneratorOptions.Column)]
        ControllerID,

        /// <summary>
        /// ServiceID shares its "Service ID" label with SomeIpServiceId. They are distinct members:
        /// this one is in the General group for CAN and LIN, the other is in the SOME_IP group for
        /// ETH.
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.CAN, "Service ID", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Service ID", DataFieldGeneratorOptions.Column)]
        ServiceID,

        /// <summary>
        /// DataLengthCode is the CAN and LIN length field, labelled "Data Length". The ETH length
        /// is the separate member DataLength, labelled "Frame Length".
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.CAN, "Data Length", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Data Length", DataFieldGeneratorOptions.Column)]
        DataLengthCode,

        /// <summary>
        /// ApplicationTimestamp, Deltatime, MonitorTimestamp, MeasurementTimestamp and
        /// SynchronizedTimestamp are each tagged for all three buses.
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.CAN, "Application Time", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Application Time", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.ETH, "Application Time", DataFieldGeneratorOptions.Column)]
        ApplicationTimestamp,

        [BusType(DataFieldGroup.General, BusType.CAN, "Delta Time", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Delta Time", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.ETH, "Delta Time", DataFieldGeneratorOptions.Column)]
        Deltatime,

        /// <summary>
        /// DeltaTimeLastFrame is CAN only. Its label extends the "Delta Time" label of the member
        /// above, which covers all three buses.
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.CAN, "Delta Time (Last Frame)", DataFieldGeneratorOptions.Column)]
        DeltaTimeLastFrame,

        /// <summary>
        /// RawBytes covers CAN and LIN only. For ETH, the byte fields are RawEthernetFrame and the
        /// per-layer payload members, each of which sits in its own group.
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.CAN, "Data", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Data", DataFieldGeneratorOptions.Column)]
        RawBytes,

        [BusType(DataFieldGroup.General, BusType.CAN, "Name", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Name", DataFieldGeneratorOptions.Column)]
        Name,

        [BusType(DataFieldGroup.General, BusType.CAN, "Sender ECU", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Sender ECU", DataFieldGeneratorOptions.Column)]
        EcuName,

        /// <summary>
        /// Identifier and ControllerName carry the same label on CAN, LIN and ETH.
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.CAN, "Identifier", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Identifier", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.ETH, "Identifier", DataFieldGeneratorOptions.Column)]
        Identifier,

        [BusType(DataFieldGroup.General, BusType.CAN, "Controller Name", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Controller Name", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.ETH, "Controller Name", DataFieldGeneratorOptions.Column)]
        ControllerName,

        /// <summary>
        /// Signals and SignalCount use DataFieldGeneratorOptions.None on every bus, unlike the
        /// surrounding members, which use Column.
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.CAN, "Signals", DataFieldGeneratorOptions.None)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Signals", DataFieldGeneratorOptions.None)]
        [BusType(DataFieldGroup.General, BusType.ETH, "Signals", DataFieldGeneratorOptions.None)]
        Signals,

        [BusType(DataFieldGroup.General, BusType.CAN, "SignalCount", DataFieldGeneratorOptions.None)]
        [BusType(DataFieldGroup.General, BusType.LIN, "SignalCount", DataFieldGeneratorOptions.None)]
        [BusType(DataFieldGroup.General, BusType.ETH, "SignalCount", DataFieldGeneratorOptions.None)]
        SignalCount,

        /// <summary>
        /// Color and IconName are the only members that use
        /// DataFieldGeneratorOptions.PropertyGetter, and they use it on all three buses.
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.CAN, "Color", DataFieldGeneratorOptions.PropertyGetter)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Color", DataFieldGeneratorOptions.PropertyGetter)]
        [BusType(DataFieldGroup.General, BusType.ETH, "Color", DataFieldGeneratorOptions.PropertyGetter)]
        Color,

        /// <summary>
        /// DatabaseID and DatabaseName are tagged for CAN and LIN only and have no ETH attribute.
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.CAN, "Database ID", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Database ID", DataFieldGeneratorOptions.Column)]
        DatabaseID,

        [BusType(DataFieldGroup.General, BusType.CAN, "Database Name", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Database Name", DataFieldGeneratorOptions.Column)]
        DatabaseName,

        [BusType(DataFieldGroup.General, BusType.CAN, "Monitor Time", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Monitor Time", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.ETH, "Monitor Time", DataFieldGeneratorOptions.Column)]
        MonitorTimestamp,

        [BusType(DataFieldGroup.General, BusType.CAN, "Measurement Time", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Measurement Time", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.ETH, "Measurement Time", DataFieldGeneratorOptions.Column)]
        MeasurementTimestamp,

        /// <summary>
        /// OffsettedMeasurementTimestamp uses None, while MeasurementTimestamp above uses Column,
        /// so the two are configured differently even though both cover all three buses.
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.CAN, "Offsetted Measurement Time", DataFieldGeneratorOptions.None)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Offsetted Measurement Time", DataFieldGeneratorOptions.None)]
        [BusType(DataFieldGroup.General, BusType.ETH, "Offsetted Measurement Time", DataFieldGeneratorOptions.None)]
        OffsettedMeasurementTimestamp,

        [BusType(DataFieldGroup.General, BusType.CAN, "Synchronization Time", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Synchronization Time", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.ETH, "Synchronization Time", DataFieldGeneratorOptions.Column)]
        SynchronizedTimestamp,

        /// <summary>
        /// BlocksetType is tagged for CAN and LIN only.
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.CAN, "Blockset Type", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Blockset Type", DataFieldGeneratorOptions.Column)]
        BlocksetType,

        [BusType(DataFieldGroup.General, BusType.CAN, "Icon Name", DataFieldGeneratorOptions.PropertyGetter)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Icon Name", DataFieldGeneratorOptions.PropertyGetter)]
        [BusType(DataFieldGroup.General, BusType.ETH, "Icon Name", DataFieldGeneratorOptions.PropertyGetter)]
        IconName,

        /// <summary>
        /// Date and Time both use Column, with an attribute for each of the three buses.
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.CAN, "Date", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Date", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.ETH, "Date", DataFieldGeneratorOptions.Column)]
        Date,

        [BusType(DataFieldGroup.General, BusType.CAN, "Time", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Time", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.ETH, "Time", DataFieldGeneratorOptions.Column)]
        Time,

        [BusType(DataFieldGroup.General, BusType.CAN, "Platform Name", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.LIN, "Platform Name", DataFieldGeneratorOptions.Column)]
        [BusType(DataFieldGroup.General, BusType.ETH, "Platform Name", DataFieldGeneratorOptions.Column)]
        PlatformName,

        /// <summary>
        /// Type through ChecksumModel are the LIN-only members. Each carries a single LIN attribute
        /// in the General group with Column.
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.LIN, "Type", DataFieldGeneratorOptions.Column)]
        Type,

        [BusType(DataFieldGroup.General, BusType.LIN, "Event", DataFieldGeneratorOptions.Column)]
        EventID,

        [BusType(DataFieldGroup.General, BusType.LIN, "Event Detail", DataFieldGeneratorOptions.Column)]
        EventSubID,

        [BusType(DataFieldGroup.General, BusType.LIN, "Status", DataFieldGeneratorOptions.Column)]
        FrameStatus,

        [BusType(DataFieldGroup.General, BusType.LIN, "Checksum", DataFieldGeneratorOptions.Column)]
        Checksum,

        [BusType(DataFieldGroup.General, BusType.LIN, "Checksum Model", DataFieldGeneratorOptions.Column)]
        ChecksumModel,

        /// <summary>
        /// FrameType through Summary are ETH-only members that still belong to the General group.
        /// From LoopbackFamily onward, every member is ETH-only and sits in a protocol-specific
        /// group.
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.ETH, "Frame Type", DataFieldGeneratorOptions.Column)]
        FrameType,

        /// <summary>
        /// ControllerId differs from ControllerID only in letter case. This member holds the ETH
        /// attribute for the "Controller ID" label, while CAN and LIN use ControllerID.
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.ETH, "Controller ID", DataFieldGeneratorOptions.Column)]
        ControllerId,

        /// <summary>
        /// DataLength is the ETH length field. Its label is "Frame Length", not the "Data Length"
        /// label that DataLengthCode uses.
        /// </summary>
        [BusType(DataFieldGroup.General, BusType.ETH, "Frame Length", DataFieldGeneratorOptions.Column)]
        DataLength,

        [BusType(DataFieldGroup.General, BusType.ETH, "Controller Time", DataFieldGeneratorOptions.Column)]
        ControllerTimestamp,

        [BusType(DataFieldGroup.General, BusType.ETH, "Protocol", DataFieldGeneratorOptions.Column)]
        Protocol,

        [BusType(DataFieldGroup.General, BusType.ETH, "Raw Frame", DataFieldGeneratorOptions.Column)]
        RawEthernetFrame,

        [BusType(DataFieldGroup.General, BusType.ETH, "Summary", DataFieldGeneratorOptions.Column)]
        Summary,

        /// <summary>
        /// LoopbackFamily is the only member in the NullLoopback group.
        /// </summary>
        [BusType(DataFieldGroup.NullLoopback, BusType.ETH, "Family", DataFieldGeneratorOptions.Column)]
        LoopbackFamily,

        /// <summary>
        /// The Ethernet group opens with its payload member and then lists header fields. The IPv4,
        /// IPv6, TCP_IP, UDP_IP and SOME_IP groups below follow the same order, payload first;
        /// SOME_IP_SD has no payload member.
        /// </summary>
        [BusType(DataFieldGroup.Ethernet, BusType.ETH, "Ethernet Payload", DataFieldGeneratorOptions.Column)]
        EthPayload,

        [BusType(DataFieldGroup.Ethernet, BusType.ETH, "Destination MAC", DataFieldGeneratorOptions.Column)]
        EthMacDestination,

        [BusType(DataFieldGroup.Ethernet, BusType.ETH, "Source MAC", DataFieldGeneratorOptions.Column)]
        EthMacSource,

        [BusType(DataFieldGroup.Ethernet, BusType.ETH, "EtherType", DataFieldGeneratorOptions.Column)]
        EthEtherType,

        /// <summary>
        /// The member name says Checksum, but the label uses FCS, the Ethernet frame check
        /// sequence.
        /// </summary>
        [BusType(DataFieldGroup.Ethernet, BusType.ETH, "FCS", DataFieldGeneratorOptions.Column)]
        EthChecksum,

        /// <summary>
        /// Eth8021qTag holds the IEEE 802.1Q tag, which is present only on tagged Ethernet frames.
        /// </summary>
        [BusType(DataFieldGroup.Ethernet, BusType.ETH, "802.1Q Tag", DataFieldGeneratorOptions.Column)]
        Eth8021qTag,

        [BusType(DataFieldGroup.IPv4, BusType.ETH, "IPv4 Payload", DataFieldGeneratorOptions.Column)]
        Ipv4Payload,

        [BusType(DataFieldGroup.IPv4, BusType.ETH, "IPv4 Version", DataFieldGeneratorOptions.Column)]
        Ipv4Version,

        /// <summary>
        /// IHL is the IPv4 header-length field, shown as its abbreviation. DSCP and ECN below spell
        /// out their full names with the abbreviation in parentheses.
        /// </summary>
        [BusType(DataFieldGroup.IPv4, BusType.ETH, "IHL", DataFieldGeneratorOptions.Column)]
        Ipv4Ihl,

        [BusType(DataFieldGroup.IPv4, BusType.ETH, "Differentiated Services Code Point (DSCP)", DataFieldGeneratorOptions.Column)]
        Ipv4Dscp,

        [BusType(DataFieldGroup.IPv4, BusType.ETH, "Explicit Congestion Notification (ECN)", DataFieldGeneratorOptions.Column)]
        Ipv4Ecn,

        [BusType(DataFieldGroup.IPv4, BusType.ETH, "IPv4 Total Length", DataFieldGeneratorOptions.Column)]
        Ipv4TotalLength,

        [BusType(DataFieldGroup.IPv4, BusType.ETH, "Identification", DataFieldGeneratorOptions.Column)]
        Ipv4Identification,

        /// <summary>
        /// Labels that could repeat across layers carry a protocol prefix. Examples are "IPv4
        /// Flags" beside "TCP/IP Flags", and "IPv4 Protocol" beside the General "Protocol" label.
        /// </summary>
        [BusType(DataFieldGroup.IPv4, BusType.ETH, "IPv4 Flags", DataFieldGeneratorOptions.Column)]
        Ipv4Flags,

        [BusType(DataFieldGroup.IPv4, BusType.ETH, "Fragment Offset", DataFieldGeneratorOptions.Column)]
        Ipv4FragmentOffset,

        [BusType(DataFieldGroup.IPv4, BusType.ETH, "Time To Live", DataFieldGeneratorOptions.Column)]
        Ipv4TimeToLive,

        [BusType(DataFieldGroup.IPv4, BusType.ETH, "IPv4 Protocol", DataFieldGeneratorOptions.Column)]
        Ipv4Protocol,

        [BusType(DataFieldGroup.IPv4, BusType.ETH, "IPv4 Header Checksum", DataFieldGeneratorOptions.Column)]
        Ipv4HeaderChecksum,

        [BusType(DataFieldGroup.IPv4, BusType.ETH, "IPv4 Source Address", DataFieldGeneratorOptions.Column)]
        Ipv4SourceAddress,

        [BusType(DataFieldGroup.IPv4, BusType.ETH, "IPv4 Destination Address", DataFieldGeneratorOptions.Column)]
        Ipv4DestinationAddress,

        /// <summary>
        /// Ipv4Options closes the IPv4 group. Ipv6Payload starts the next group, and the group
        /// change is made only through the DataFieldGroup argument.
        /// </summary>
        [BusType(DataFieldGroup.IPv4, BusType.ETH, "IPv4 Options", DataFieldGeneratorOptions.Column)]
        Ipv4Options,

        /// <summary>
        /// The IPv6 group has no options member. Its labels such as "Payload Length", "Next Header"
        /// and "Hop Limit" carry no prefix because no other member uses them.
        /// </summary>
        [BusType(DataFieldGroup.IPv6, BusType.ETH, "IPv6 Payload", DataFieldGeneratorOptions.Column)]
        Ipv6Payload,

        [BusType(DataFieldGroup.IPv6, BusType.ETH, "IPv6 Version", DataFieldGeneratorOptions.Column)]
        Ipv6Version,

        [BusType(DataFieldGroup.IPv6, BusType.ETH, "Traffic Class", DataFieldGeneratorOptions.Column)]
        Ipv6TrafficClass,

        [BusType(DataFieldGroup.IPv6, BusType.ETH, "Flow Label", DataFieldGeneratorOptions.Column)]
        Ipv6FlowLabel,

        [BusType(DataFieldGroup.IPv6, BusType.ETH, "Payload Length", DataFieldGeneratorOptions.Column)]
        Ipv6PayloadLength,

        [BusType(DataFieldGroup.IPv6, BusType.ETH, "Next Header", DataFieldGeneratorOptions.Column)]
        Ipv6NextHeader,

        [BusType(DataFieldGroup.IPv6, BusType.ETH, "Hop Limit", DataFieldGeneratorOptions.Column)]
        Ipv6HopLimit,

        [BusType(DataFieldGroup.IPv6, BusType.ETH, "IPv6 Source Address", DataFieldGeneratorOptions.Column)]
        Ipv6SourceAddress,

        [BusType(DataFieldGroup.IPv6, BusType.ETH, "IPv6 Destination Address", DataFieldGeneratorOptions.Column)]
        Ipv6DestinationAddress,

        /// <summary>
        /// The TCP_IP group runs from the payload through the TCP header fields, ending with
        /// TcpIpOptions.
        /// </summary>
        [BusType(DataFieldGroup.TCP_IP, BusType.ETH, "TCP/IP Payload", DataFieldGeneratorOptions.Column)]
        TcpIpPayload,

        [BusType(DataFieldGroup.TCP_IP, BusType.ETH, "TCP/IP Source Port", DataFieldGeneratorOptions.Column)]
        TcpIpSourcePort,

        [BusType(DataFieldGroup.TCP_IP, BusType.ETH, "TCP/IP Destination Port", DataFieldGeneratorOptions.Column)]
        TcpIpDestinationPort,

        [BusType(DataFieldGroup.TCP_IP, BusType.ETH, "Sequence Number", DataFieldGeneratorOptions.Column)]
        TcpIpSequenceNumber,

        [BusType(DataFieldGroup.TCP_IP, BusType.ETH, "Acknowledgement Number", DataFieldGeneratorOptions.Column)]
        TcpIpAckNumber,

        [BusType(DataFieldGroup.TCP_IP, BusType.ETH, "Data Offset", DataFieldGeneratorOptions.Column)]
        TcpIpDataOffset,

        [BusType(DataFieldGroup.TCP_IP, BusType.ETH, "TCP/IP Flags", DataFieldGeneratorOptions.Column)]
        TcpIpFlags,

        /// <summary>
        /// The "TCP/IP Reserved" label is distinct from "SOME/IP Reserved" further down, so the
        /// prefix is what keeps the two labels apart.
        /// </summary>
        [BusType(DataFieldGroup.TCP_IP, BusType.ETH, "TCP/IP Reserved", DataFieldGeneratorOptions.Column)]
        TcpIpReserved,

        [BusType(DataFieldGroup.TCP_IP, BusType.ETH, "Window Size", DataFieldGeneratorOptions.Column)]
        TcpIpWindow,

        [BusType(DataFieldGroup.TCP_IP, BusType.ETH, "TCP/IP Checksum", DataFieldGeneratorOptions.Column)]
        TcpIpChecksum,

        [BusType(DataFieldGroup.TCP_IP, BusType.ETH, "Urgent Pointer", DataFieldGeneratorOptions.Column)]
        TcpIpUrgPointer,

        [BusType(DataFieldGroup.TCP_IP, BusType.ETH, "TCP/IP Options", DataFieldGeneratorOptions.Column)]
        TcpIpOptions,

        /// <summary>
        /// The UDP_IP group holds the payload followed by the four UDP header fields: source port,
        /// destination port, length and checksum.
        /// </summary>
        [BusType(DataFieldGroup.UDP_IP, BusType.ETH, "UDP/IP Payload", DataFieldGeneratorOptions.Column)]
        UdpIpPayload,

        [BusType(DataFieldGroup.UDP_IP, BusType.ETH, "UDP/IP Source Port", DataFieldGeneratorOptions.Column)]
        UdpIpSourcePort,

        [BusType(DataFieldGroup.UDP_IP, BusType.ETH, "UDP/IP Destination Port", DataFieldGeneratorOptions.Column)]
        UdpIpDestinationPort,

        [BusType(DataFieldGroup.UDP_IP, BusType.ETH, "UDP/IP Length", DataFieldGeneratorOptions.Column)]
        UdpIpLength,

        [BusType(DataFieldGroup.UDP_IP, BusType.ETH, "UDP/IP Checksum", DataFieldGeneratorOptions.Column)]
        UdpIpChecksum,

        /// <summary>
        /// The SOME_IP group starts here. Its "Service ID" label repeats the General ServiceID
        /// label, while its other labels are unique or carry a "SOME/IP" prefix.
        /// </summary>
        [BusType(DataFieldGroup.SOME_IP, BusType.ETH, "SOME/IP Payload", DataFieldGeneratorOptions.Column)]
        SomeIpPayload,

        [BusType(DataFieldGroup.SOME_IP, BusType.ETH, "Service ID", DataFieldGeneratorOptions.Column)]
        SomeIpServiceId,

        /// <summary>
        /// A single member, SomeIpMethodId, covers both method and event identifiers, as its label
        /// shows.
        /// </summary>
        [BusType(DataFieldGroup.SOME_IP, BusType.ETH, "Method ID / Event ID", DataFieldGeneratorOptions.Column)]
        SomeIpMethodId,

        [BusType(DataFieldGroup.SOME_IP, BusType.ETH, "SOME/IP Length", DataFieldGeneratorOptions.Column)]
        SomeIpLength,

        [BusType(DataFieldGroup.SOME_IP, BusType.ETH, "Client ID", DataFieldGeneratorOptions.Column)]
        SomeIpClientId,

        [BusType(DataFieldGroup.SOME_IP, BusType.ETH, "Session ID", DataFieldGeneratorOptions.Column)]
        SomeIpSessionId,

        [BusType(DataFieldGroup.SOME_IP, BusType.ETH, "SOME/IP Protocol Version", DataFieldGeneratorOptions.Column)]
        SomeIpProtocolVersion,

        [BusType(DataFieldGroup.SOME_IP, BusType.ETH, "Interface Version", DataFieldGeneratorOptions.Column)]
        SomeIpInterfaceVersion,

        [BusType(DataFieldGroup.SOME_IP, BusType.ETH, "Message Type", DataFieldGeneratorOptions.Column)]
        SomeIpMessageType,

        [BusType(DataFieldGroup.SOME_IP, BusType.ETH, "Return Code", DataFieldGeneratorOptions.Column)]
        SomeIpReturnCode,

        /// <summary>
        /// SomeIpSdFlags and SomeIpSdReserved carry labels with a "SOME/IP" prefix rather than an
        /// SD prefix. The SOME_IP_SD group value, not the label, separates them from the SOME_IP
        /// members.
        /// </summary>
        [BusType(DataFieldGroup.SOME_IP_SD, BusType.ETH, "SOME/IP Flags", DataFieldGeneratorOptions.Column)]
        SomeIpSdFlags,

        [BusType(DataFieldGroup.SOME_IP_SD, BusType.ETH, "SOME/IP Reserved", DataFieldGeneratorOptions.Column)]
        SomeIpSdReserved,

        /// <summary>
        /// The length members for the entries array and the options array each come directly before
        /// the array they describe.
        /// </summary>
        [BusType(DataFieldGroup.SOME_IP_SD, BusType.ETH, "Length of Entries Array", DataFieldGeneratorOptions.Column)]
        SomeIpSdLengthOfEntriesArray,

        [BusType(DataFieldGroup.SOME_IP_SD, BusType.ETH, "Entries Array", DataFieldGeneratorOptions.Column)]
        SomeIpSdEntriesArray,

        [BusType(DataFieldGroup.SOME_IP_SD, BusType.ETH, "Length of Options Array", DataFieldGeneratorOptions.Column)]
        SomeIpSdLengthOfOptionsArray,

        /// <summary>
        /// SomeIpSdOptionsArray is the last member, with value 107. A new member appended after it
        /// would take 108 without shifting any existing value, while one inserted earlier would
        /// renumber every member that follows.
        /// </summary>
        [BusType(DataFieldGroup.SOME_IP_SD, BusType.ETH, "Options Array", DataFieldGeneratorOptions.Column)]
        SomeIpSdOptionsArray
    }
    #endregion
}
