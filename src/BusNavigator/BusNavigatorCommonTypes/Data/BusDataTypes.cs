/*
 * Declares small enums shared across bus handling: buses, protocol groups of data fields, transfer
 * direction, display color and PDU kinds. BusType and DataFieldGroup are flag enums, so their
 * values combine with bitwise OR and are tested with HasFlag.
 */
using System;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Attributes;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data
{
    /// <summary>
    /// Bus types.
    /// </summary>
    [Flags]
    public enum BusType : byte
    {
        NONE = 0,
        CAN = 1,
        LIN = 2,
        ETH = 16,
        /// <summary>
        /// ALL is 1 | 2 | 16 = 19, and because each bus is a distinct single bit, any combination
        /// decodes unambiguously.
        /// </summary>
        ALL = CAN | LIN | ETH,
    }

    /// <summary>
    /// Groups of data fields.
    /// </summary>
    [Flags]
    public enum DataFieldGroup
    {
        General = 0x10000,

        [DisplayString("Ethernet")]
        Ethernet = 0x20000,

        /// <summary>
        /// Each protocol group below keeps the 0x20000 bit of Ethernet, so
        /// HasFlag(DataFieldGroup.Ethernet) is true for IPv4 through NullLoopback.
        /// </summary>
        [DisplayString("IPv4")]
        IPv4 = 0x21000,

        [DisplayString("IPv6")]
        IPv6 = 0x22000,

        [DisplayString("TCP/IP")]
        TCP_IP = 0x23000,

        [DisplayString("UDP/IP")]
        UDP_IP = 0x24000,

        [DisplayString("SOME/IP")]
        SOME_IP = 0x25000,

        [DisplayString("SOME/IP-SD")]
        SOME_IP_SD = 0x26000,

        [DisplayString("Null/Loopback")]
        NullLoopback = 0x27000,
    }

    /// <summary>
    /// Transfer direction.
    /// </summary>
    public enum Direction : byte
    {
        Rx = 0,
        Tx = 1,
        RxTx = 2,
        None = 4,
    }

    /// <summary>
    /// Display colors.
    /// </summary>
    public enum DisplayColor
    {
        Red = 0,
        Blue = 1,
        Standard = 2,
    }

    /// <summary>
    /// Types of protocol data units.
    /// </summary>
    public enum PDUType : byte
    {
        PDU = 0,
        MuxPDU = 1,
        DynamicPDU = 2,
        StaticPDU = 3,
    }
}
