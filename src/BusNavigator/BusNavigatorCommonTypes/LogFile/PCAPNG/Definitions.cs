using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.PCAPNG
{
    /// <summary>
    /// Constant definitions used for the PCAPNG File
    /// </summary>
    public static class Definitions
    {
        /// <summary>
        /// Gets the UserAppl as given by the application running BusNavigator. If none is set
        /// use an empty string
        /// </summary>
        public static string UserAppl
        {
            get
            {
                // The value is fetched lazily and cached once it is non-empty. While it stays
                // empty, the service is asked again on every read.
                if (string.IsNullOrEmpty(userAppl))
                {
                    var appService = BusNavigatorServiceProvider.GetService<Services.IApplicationAccessProvider>();
                    if (null != appService)
                    {
                        userAppl = appService.ApplicationVersionIdentifier;
                    }
                }

                return userAppl;
            }
        }
        /// <summary>
        /// The value starts empty, so the first read of UserAppl queries the application service.
        /// </summary>
        private static string userAppl = string.Empty;

        /// <summary>
        /// Maximum possible number of errors, that can be collected (during Write process)
        /// </summary>
        public const int MaxErrorCount = 5000;

        /// <summary>
        /// Defines the several pcapng block types
        /// </summary>
        public enum PcapngBlockType
        {
            /// <summary>
            /// A block with unknown type
            /// </summary>
            UnknownBlockType = 0,

            /// <summary>
            /// An Interface Description Block (IDB)
            /// </summary>
            InterfaceDescriptionBlock = 1,

            /// <summary>
            /// A Simple Packet Block (SPB)
            /// </summary>
            SimplePacketBlock = 3,

            /// <summary>
            /// An Interface Statistics Block (ISB)
            /// </summary>
            InterfaceStatisticsBlock = 5,

            /// <summary>
            /// An Enhanced Packet Block (EPB)
            /// </summary>
            EnhancedPacketBlock = 6,

            /// <summary>
            /// A Section Header Block (SHB)
            /// </summary>
            SectionHeaderBlock = 168627466,

            /// <summary>
            /// A Block with customer-defined data
            /// </summary>
            TornetecCustomBlock = 1073744813
        }

        /// <summary>
        /// The value of the Byte Order Magic as defined by the specification, unmodifiable
        /// </summary>
        public const int ByteOrderMagic = 0x1A2B3C4D;

        /// <summary>
        /// The value of the Private Enterprise Number (PEN) that we need to define e.g. our custom data
        /// </summary>
        public const int PrivateEnterpriseNumber = 50025;

        /// <summary>
        /// An Interface ID, we always use one specific set up by torneTec
        /// </summary>
        public const Int32 InterfaceId = 0x00000000;

        /// <summary>
        /// This value is the so-called major version number of the PCAP NG Spec which is written into the SHB within the corresponding file
        /// </summary>
        public const Int16 PcapNgMajorVersion = 1;

        /// <summary>
        /// This value is the so-called minor version number of the PCAP NG Spec which is written into the SHB within the corresponding file
        /// </summary>
        public const Int16 PcapNgMinorVersion = 0;

        /// <summary>
        /// This value is the so-called major version number of the torneTec custom blocks which is written into options within the corresponding file
        /// </summary>
        public const Int16 PcapNgTornetecMajorVersion = 1;

        /// <summary>
        /// This value is the so-called minor version number of the torneTec custom blocks which is written into options within the corresponding file
        /// </summary>
        public const Int16 PcapNgTornetecMinorVersion = 0;

        /// <summary>
        /// The value of the SectionLength which indicates that the size of the Section is not specified
        /// </summary>
        public const ulong SectionLengthUndefined = 0xFFFFFFFFFFFFFFFF;

        /// <summary>
        /// The value of the LinkLayerType which indicates that Ethernet is used
        /// </summary>
        public const Int16 LinkLayerTypeEthernet = 1;

        /// <summary>
        /// The value of the LinkLayerType which indicated that loopback is used
        /// </summary>
        public const Int16 LinkLayerTypeLoopback = 0;

        /// <summary>
        /// Reserved field which is always set to 0
        /// </summary>
        public const Int16 Reserved = 0x0000;

        /// <summary>
        /// The value of the Snaplen. Non zero values limit the number of written octets.
        /// </summary>
        public const int SnapLen = 0;

        /// <summary>
        /// The value indicating the end of an Option list
        /// </summary>
        public const Int16 EndOfOpt = 0;

        /// <summary>
        /// The value for an Option which indicates a comment
        /// </summary>
        public const Int16 Comment = 1;

        /// <summary>
        /// The value for an Option which indicates a non-copy UTF-8 string
        /// </summary>
        public const Int16 CustomUtf8NonCopy = 0x4BAC;

        /// <summary>
        /// The value for an Option which indicates a copy UTF-8 string
        /// </summary>
        public const Int16 CustomUtf8Copy = 0x0BAC;

        /// <summary>
        /// The value for an Option which indicates a custom non-copy byte array
        /// </summary>
        public const Int16 CustomBinaryNonCopy = 0x4BAD;

        /// <summary>
        /// The value for an Option which indicates a custom copy byte array
        /// </summary>
        public const Int16 CustomBinaryCopy = 0x0BAD;

        /// <summary>
        /// The value for an Option which indicates the Epb Flags
        /// </summary>
        public const Int16 EpbFlags = 2;

        /// <summary>
        /// The value for an Option which indicates the Epb Hash
        /// </summary>
        public const Int16 EpbHash = 3;

        /// <summary>
        /// The value for an Option which indicates the Epb Drop Count
        /// </summary>
        public const Int16 EpbDropCount = 4;

        /// <summary>
        /// The value for an Option which indicates the Isb Start Time
        /// </summary>
        public const Int16 IsbStartTime = 2;

        /// <summary>
        /// The value for an Option which indicates the Isb End Time
        /// </summary>
        public const Int16 IsbEndTime = 3;

        /// <summary>
        /// The value for an Option which indicates the Isb Ifrcv
        /// </summary>
        public const Int16 IsbIfrcv = 4;

        /// <summary>
        /// The value for an Option which indicates the Isb Ifdrop
        /// </summary>
        public const Int16 IsbIfDrop = 5;

        /// <summary>
        /// The value for an Option which indicates the Isb Filter Accept
        /// </summary>
        public const Int16 IsbFilterAccept = 6;

        /// <summary>
        /// The value for an Option which indicates the Isb Os Drop
        /// </summary>
        public const Int16 IsbOsDrop = 7;

        /// <summary>
        /// The value for an Option which indicates the Isb Usr Deliv
        /// </summary>
        public const Int16 IsbUsrDeliv = 8;

        /// <summary>
        /// The value for an Option which indicates the Isb Nano second resolution
        /// </summary>
        public const Int16 IsbNanoResol = 8;

        /// <summary>
        /// The value for an Option which indicates the SHB Hardawre
        /// </summary>
        public const Int16 ShbHardware = 2;

        /// <summary>
        /// The value for an Option which indicates the SHB Os
        /// </summary>
        public const Int16 ShbOs = 3;

        /// <summary>
        /// The value for an Option which indicates the SHB User Application
        /// </summary>
        public const Int16 ShbUsrAppl = 4;

        /// <summary>
        /// The value for an Option which indicates the IF Name
        /// </summary>
        public const Int16 IfName = 2;

        /// <summary>
        /// The value for an Option which indicates the IF Description
        /// </summary>
        public const Int16 IfDescription = 3;

        /// <summary>
        /// The value for an Option which indicates the IF Ipv4Addr
        /// </summary>
        public const Int16 IfIpv4Addr = 4;

        /// <summary>
        /// The value for an Option which indicates the IF Ipv6Addr
        /// </summary>
        public const Int16 IfIpv6Addr = 5;

        /// <summary>
        /// The value for an Option which indicates the IF MacAddr
        /// </summary>
        public const Int16 IfMacAddr = 6;

        /// <summary>
        /// The value for an Option which indicates the IF EuiAddr
        /// </summary>
        public const Int16 IfEuiAddr = 7;

        /// <summary>
        /// The value for an Option which indicates the IF Speed
        /// </summary>
        public const Int16 IfSpeed = 8;

        /// <summary>
        /// The value for an Option which indicates the IF Tsresol
        /// </summary>
        public const Int16 IfTsresol = 9;

        /// <summary>
        /// The value for an Option which indicates the IF Tzone
        /// </summary>
        public const Int16 IfTzone = 10;

        /// <summary>
        /// The value for an Option which indicates the IF Filter
        /// </summary>
        public const Int16 IfFilter = 11;

        /// <summary>
        /// The value for an Option which indicates the IF OS
        /// </summary>
        public const Int16 IfOs = 12;

        /// <summary>
        /// The value for an Option which indicates the IF Fcslen
        /// </summary>
        public const Int16 IfFcslen = 13;

        /// <summary>
        /// The value for an Option which indicates the IF Tsoffset
        /// </summary>
        public const Int16 IfTsoffset = 14;

        /// <summary>
        /// The code of the custom option which describes the custom bus type of an EPB
        /// </summary>
        public const Int16 CustomEpbBusType = 1001;

        /// <summary>
        /// The code of the custom option which describes the custom c time stamp of an EPB
        /// </summary>
        public const Int16 CustomEpbSyncTime = 1002;

        /// <summary>
        /// The code of the custom option which describes the delta time of an EPB
        /// </summary>
        public const Int16 CustomEpbDeltaTime = 1003;

        /// <summary>
        /// The code of the custom option which describes the frame type of an EPB
        /// </summary>
        public const Int16 CustomEpbFrameType = 1004;

        /// <summary>
        /// The code of the custom option which describes the flag of an EPB
        /// </summary>
        public const Int16 CustomEpbFlags = 1005;

        /// <summary>
        /// The code of the custom option which describes the controller time stamp of an EPB
        /// </summary>
        public const Int16 CustomEpbControllerTimestamp = 1006;

        /// <summary>
        /// The code of the custom option which describes the reserved data of an EPB
        /// </summary>
        public const Int16 CustomEpbReserved = 1007;

        /// <summary>
        /// The code of the custom option which describes the version of an EPB
        /// </summary>
        public const Int16 CustomEpbVersion = 1008;

        /// <summary>
        /// The code of the custom option which describes the application time stamp of an EPB
        /// </summary>
        public const Int16 CustomEpbApplicationTimestamp = 1009;

        /// <summary>
        /// The code of the custom option which describes the Tornetec-Pcapng version
        /// </summary>
        public const Int16 CustomEpbTornetecPcapngVersion = 1010;

        /// <summary>
        /// The code of the custom option which describes the Target time of a DCB monitoring event
        /// </summary>
        public const Int16 CustomDcbMonevTargettime = 1101;

        /// <summary>
        /// The code of the custom option which describes the Online time of a DCB monitoring event
        /// </summary>
        public const Int16 CustomDcbMonevSynctime = 1102;

        /// <summary>
        /// The code of the custom option which describes the monitoring event type of a DCB monitoring event
        /// </summary>
        public const Int16 CustomDcbMonevMonitoringEventType = 1103;

        /// <summary>
        /// The code of the custom option which describes the version of a DCB monitoring event
        /// </summary>
        public const Int16 CustomDcbMonevVersion = 1104;

        /// <summary>
        /// The code of the custom option which describes the online datetime of a DCB monitoring event
        /// </summary>
        public const Int16 CustomDcbMonevOnlineDateTime = 1105;

        /// <summary>
        /// The code of the custom option which describes the minimum of the total number of frames in an ISB
        /// </summary>
        public const Int16 CustomIsbTotalFramesMin = 1201;

        /// <summary>
        /// The code of the custom option which describes the maximum of the total number of frames in an ISB
        /// </summary>
        public const Int16 CustomIsbTotalFramesMax = 1202;

        /// <summary>
        /// The code of the custom option which describes the minimum of the average busload in an ISB
        /// </summary>
        public const Int16 CustomIsbBusloadAverageMin = 1203;

        /// <summary>
        /// The code of the custom option which describes the maximum of the average busload in an ISB
        /// </summary>
        public const Int16 CustomIsbBusloadAverageMax = 1204;

        /// <summary>
        /// The code of the custom option which describes the current average busload in an ISB
        /// </summary>
        public const Int16 CustomIsbBuloadAverageCurrent = 1205;

        /// <summary>
        /// The code of the custom option which describes the minimum of the maximum busload in an ISB
        /// </summary>
        public const Int16 CustomIsbBusloadMaxMin = 1206;

        /// <summary>
        /// The code of the custom option which describes the maximum of the maximum busload in an ISB
        /// </summary>
        public const Int16 CustomIsbBusloadMaxMax = 1207;

        /// <summary>
        /// The code of the custom option which describes the current maximum busload in an ISB
        /// </summary>
        public const Int16 CustomIsbBusloadMaxCurrent = 1208;

        /// <summary>
        /// The code of the custom option which describes the minimum of the number of error frames in an ISB
        /// </summary>
        public const Int16 CustomIsbErrorFramesMin = 1209;

        /// <summary>
        /// The code of the custom option which describes the maximum of the number of error frames in an ISB
        /// </summary>
        public const Int16 CustomIsbErrorFramesMax = 1210;

        /// <summary>
        /// The code of the custom option which describes the current number of error frames in an ISB
        /// </summary>
        public const Int16 CustomIsbErrorFramesCurrent = 1211;

        /// <summary>
        /// The code of the custom option which describes the minimum of the number of frames per second in an ISB
        /// </summary>
        public const Int16 CustomIsbFramesPerSecondMin = 1212;

        /// <summary>
        /// The code of the custom option which describes the maximum of the number of frames per second in an ISB
        /// </summary>
        public const Int16 CustomIsbFramesPerSecondMax = 1213;

        /// <summary>
        /// The code of the custom option which describes the current number of frames per second in an ISB
        /// </summary>
        public const Int16 CustomIsbFramesPerSecondCurrent = 1214;

        /// <summary>
        /// The code of the custom option which describes the minimum of the controller state max in an ISB
        /// </summary>
        public const Int16 CustomIsbControllerStateMin = 1215;

        /// <summary>
        /// The code of the custom option which describes the Tornetec-Pcapng version
        /// </summary>
        public const Int16 CustomIsbVersion = 1216;

        /// <summary>
        /// The code of the custom option which describes the interface capabilities flags of an IDB
        /// </summary>
        public const Int16 CustomIdbInterfaceCapabilitiesFlags = 1401;
    }
}
