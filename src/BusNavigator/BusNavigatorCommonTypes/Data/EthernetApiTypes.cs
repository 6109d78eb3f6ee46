/*
 * Defines Ethernet frame error flags, frame types and a raw frame header whose sequential layout
 * with 8-byte packing fixes its binary field offsets.
 */
using System;
using System.Runtime.InteropServices;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Attributes;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data
{
    /// <summary>
    /// Error flags of an Ethernet frame.
    /// </summary>
    [Flags]
    public enum EthernetApiFrameFlag
    {
        /// <summary>
        /// Each error is one bit from 0x1000 to 0x8000, so several can be OR'ed together, and None
        /// (0) means no bit is set.
        /// </summary>
        ErrPhy = 0x1000,
        ErrLength = 0x2000,
        ErrFcs = 0x4000,
        ErrBufferOverflow = 0x8000,
        None = 0,
    }

    /// <summary>
    /// Types of Ethernet frames.
    /// </summary>
    public enum EthernetApiFrameType : byte
    {
        [DisplayString("---")]
        None = 0,

        [DisplayString("Ethernet Frame")]
        EthernetFrame = 1,

        [DisplayString("Loopback Frame")]
        LoopbackFrame = 2,

        /// <summary>
        /// Shares its display text with EthernetFrame, so both look the same in the UI.
        /// </summary>
        [DisplayString("Ethernet Frame")]
        EthernetFrameWithoutFcs = 3,

        [DisplayString("Unknown")]
        Unknown = 4,
    }

    /// <summary>
    /// Header of a raw Ethernet frame.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct EthernetApiRawFrameHeader
    {
        /// <summary>
        /// The one-byte FrameType is padded, so Flags sits at offset 4, Timestamp at 8,
        /// ControllerTimestamp at 16, RawDataLength at 24 and Reserved at 28, for 32 bytes in all.
        /// </summary>
        public EthernetApiFrameType FrameType;
        public uint Flags;
        public ulong Timestamp;
        public ulong ControllerTimestamp;
        public uint RawDataLength;
        public uint Reserved;
    }
}
