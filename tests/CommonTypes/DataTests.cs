/*
 * Covers the identifier and datagram types of the common data layer and their older monitoring
 * counterparts: packing into a 64-bit identifier, hex or decimal text, equality, hashing and
 * ordering. Further tests check how Ethernet datagrams read their raw header and how
 * EthernetApiRawFrame fits data to the header length. The remaining tests cover
 * BusStatusInformation text and comparison, the Compare extensions and EnumeratorWrapper.
 */
using System;
using System.Collections;
using System.Linq;
using torneTec.BusNavigator.BusNavigatorCommonTypes;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Extensions;
using Xunit;
using Old = torneTec.BusNavigator.Monitoring.DataService;

namespace BusNavigator.Tests.CommonTypes
{
    public class DataTests
    {
        /// <summary>
        /// Returns "D" for any requested format type; the identifiers then print their frame ID in
        /// decimal, 0x123 as 291.
        /// </summary>
        private class DecimalProvider : IFormatProvider
        {
            public object GetFormat(Type formatType) => "D";
        }

        /// <summary>
        /// Builds a raw Ethernet frame: a 32-byte header with the frame type in byte 0 and the
        /// payload length as a uint at offset 24, followed by the payload.
        /// </summary>
        private static byte[] EthRawFrame(EthernetApiFrameType type, params byte[] payload)
        {
            var raw = new byte[32 + payload.Length];
            raw[0] = (byte)type;
            BitConverter.GetBytes((uint)payload.Length).CopyTo(raw, 24);
            payload.CopyTo(raw, 32);
            return raw;
        }

        [Fact]
        public void CanIdentifierFromDatagram()
        {
            var datagram = new CANDatagram(0x123, IdFormat.Standard, BitRateSwitch.None, 1, 0, 2, Direction.Tx, 0, 1.5, 0,
                new byte[] { 1, 2 }, new BusStatusInformation(BusStatus.Active), CANFrameType.Data);
            var id = new CAN_Identifier(datagram);
            // The frame ID sits from bit 32, Tx sets bit 16, and controller 1 lands at bit 8; the
            // LIN case below, Rx without bit 16, shows which is which.
            Assert.Equal(0x123L << 32 | 1L << 16 | 1L << 8, id.GetIdentifier());
            Assert.Equal("0x123 [0x1,Tx]", id.ToString(null, null));
            Assert.Equal("291 [0x1,Tx]", id.ToString(null, new DecimalProvider()));
            var fd = new CANFDDatagram { Id = 0x123, IdFormat = IdFormat.FDExtended, ControllerId = 1, ServiceId = 5, Direction = Direction.Tx };
            // An FD extended ID prints eight hex digits and appends the service ID.
            Assert.Equal("0x00000123 [0x1,Tx,5]", new CAN_Identifier(fd).ToString(null, null));

            var same = new CAN_Identifier(Direction.Tx, 0x123, 1, 0, IdFormat.Standard);
            var other = new CAN_Identifier(Direction.Tx, 0x124, 1, 0, IdFormat.Standard);
            // Typed and object Equals agree, and equal identifiers hash alike.
            Assert.True(id.Equals(same) && id.Equals((object)same));
            Assert.Equal(id.GetHashCode(), same.GetHashCode());
            // Sorting orders by frame ID, so 0x123 comes before 0x124 whatever the input order.
            Assert.Equal(new[] { same, other }, new[] { other, id }.OrderBy(x => x).Select(x => x.FrameId == 0x123 ? same : other));
            Assert.True(id.CompareTo(other) < 0 && other.CompareTo((object)id) > 0);
        }

        [Fact]
        public void LinIdentifier()
        {
            var id = new LIN_Identifier(Direction.Rx, 0x21, 1, 0);
            Assert.Equal(0x21L << 32 | 1L << 8, id.GetIdentifier());
            Assert.Equal("0x21 [0x1,Rx]", id.ToString(null, null));
            Assert.Equal("33 [0x1,Rx]", id.ToString(null, new DecimalProvider()));
            Assert.Equal(id, new LIN_Identifier(Direction.Rx, 0x21, 1, 0));
            // With equal frame and controller, Rx sorts before Tx.
            Assert.True(id.CompareTo(new LIN_Identifier(Direction.Tx, 0x21, 1, 0)) < 0);
            // Any identifier sorts after null.
            Assert.True(id.CompareTo((object)null) > 0);
        }

        [Fact]
        public void EthernetDatagramAndIdentifierReadTheRawFrameHeader()
        {
            // Three payload bytes on controller 3.
            var datagram = new ETHDatagram(EthRawFrame(EthernetApiFrameType.LoopbackFrame, 9, 8, 7), 3, 0, 1, 0);
            Assert.Equal(EthernetApiFrameType.LoopbackFrame, datagram.FrameType);
            // DataLength comes back as the 3 written into the header's length field.
            Assert.Equal(3u, datagram.DataLength);
            // A default datagram reports frame type None.
            Assert.Equal(EthernetApiFrameType.None, new ETHDatagram().FrameType);

            var id = new ETH_Identifier(datagram);
            Assert.Equal(3, id.ControllerId);
            Assert.Equal("Loopback Frame [0x3]", id.ToString(null, null));
            // The controller ID is part of identity: controller 4 differs from 3.
            Assert.NotEqual(new ETH_Identifier(new ETHDatagram(datagram.RawFrame, 4, 0, 1, 0)), id);
            Assert.Equal(new ETH_Identifier(EthernetApiFrameType.LoopbackFrame, 3), id);
            // Controller 3 is packed at bit 16 and the frame type at bit 8.
            Assert.Equal(2L << 8 | 3L << 16, id.GetIdentifier());
        }

        [Fact]
        public void EthernetApiRawFrameFitsDataToTheHeaderLength()
        {
            var frame = new EthernetApiRawFrame();
            // The header length decides the data length: longer input is cut to 4 bytes, and
            // shorter input is padded with zeros.
            frame.Header.RawDataLength = 4;
            frame.RawData = new byte[] { 1, 2, 3, 4, 5, 6 };
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, frame.RawData);
            frame.RawData = new byte[] { 9 };
            Assert.Equal(new byte[] { 9, 0, 0, 0 }, frame.RawData);
        }

        [Fact]
        public void BusStatusInformationTextOrderAndEquality()
        {
            var info = new BusStatusInformation(BusStatus.Active, 1, 2, 10.5);
            Assert.Equal("Bus Active, TX Errors:1, RX Errors:2, Bus Load:10.5", info.ToString());
            Assert.Equal("", new BusStatusInformation().ToString());
            // Equality ignores the bus load (10.5 against none) but compares error counts.
            Assert.True(info.Equals(new BusStatusInformation(BusStatus.Active, 1, 2)));
            Assert.False(info.Equals(new BusStatusInformation(BusStatus.Active, 1, 3)));
            // Bus Off sorts before Bus Active.
            Assert.True(new BusStatusInformation(BusStatus.Off).CompareTo(info) < 0);
        }

        [Fact]
        public void OlderGenerationStructsAndIdentifiers()
        {
            var flx = new Old.Data.FLX_Identifier(0x12, 3, Old.Data.FLXChannel.B);
            // Frame ID as three hex digits, then channel and cycle.
            Assert.Equal("0x012 [B,3]", flx.ToString());
            Assert.Equal("0x012 [A,4,1]", new Old.Data.FLX_Identifier(0x12, 4, 1, Old.Data.FLXChannel.A).ToString());
            Assert.True(flx.CompareTo(new Old.Data.FLX_Identifier(0x13, 3, Old.Data.FLXChannel.A)) < 0);
            var pdu = new Old.Data.FLX_PDU_Identifier(flx, 1, 2, Old.Data.PDUType.MuxPDU);
            // A PDU identifier prints as its frame.
            Assert.Equal(flx.ToString(), pdu.ToString());
            // With the same frame, PDU identifiers order by the following number.
            Assert.True(pdu.CompareTo(new Old.Data.FLX_PDU_Identifier(flx, 1, 3, Old.Data.PDUType.MuxPDU)) < 0);

            var datagram = new Old.Data.FLXDatagram(0x12, 0, 8, Old.Data.Direction.Rx, 0, 1, 0, new byte[8], false, false, false, false, false, 0, 3, false, Old.Data.FLXMessageStatus.None);
            // An internal identifier taken from the datagram equals one built directly as (0x12,
            // 3, B).
            var internalId = new Old.Data.FLX_InternalIdentifier(ref datagram);
            Assert.True(internalId.Equals(new Old.Data.FLX_InternalIdentifier(0x12, 3, Old.Data.FLXChannel.B)));
            Assert.True(new Old.Data.FLX_PDU_InternalIdentifier(internalId, 1, 2, Old.Data.PDUType.PDU)
                .Equals(new Old.Data.FLX_PDU_InternalIdentifier(internalId, new Old.Data.FLX_PDUDatagram(1, 2, Old.Data.PDUType.PDU, new byte[0], null))));
            // The Signals column is hidden for FlexRay datagrams.
            Assert.False(Old.Data.FLXDatagram.VirtualFields.Single(f => f.DisplayString == "Signals").Visible);

            var lin = new Old.Data.LIN_Identifier(Old.Data.Direction.Tx, 0x2a, 1);
            // The older LIN identifier prints lowercase hex.
            Assert.Equal("0x2a [0x1,Tx]", lin.ToString());
            Assert.True(lin.Equals(new Old.Data.LIN_Identifier(Old.Data.Direction.Tx, 0x2a, 1)));
            Assert.True(lin.CompareTo(new Old.Data.LIN_Identifier(Old.Data.Direction.Tx, 0x2b, 1)) < 0);
            // Display strings come from the enum values, across both generations.
            Assert.Equal(("XDT", "Bus Warning", "CAN FD XTD"), (Old.Data.IdFormat.Extended.GetDisplayString(), Old.Data.BusStatus.Warning.GetDisplayString(), IdFormat.FDExtended.GetDisplayString()));
            Assert.Equal("MuxPDU", Old.Data.PDUType.MuxPDU.GetDisplayString());
        }

        [Fact]
        public void CompareExtensionsAndEnumerators()
        {
            // Compare returns -1, 0 or 1 for int, uint and ushort.
            Assert.Equal((-1, 0, 1), (3.Compare(5), 7u.Compare(7u), ((ushort)9).Compare(2)));
            // A wrapper around null enumerates nothing and has a null Current.
            var empty = new EnumeratorWrapper(null);
            Assert.False(empty.MoveNext());
            Assert.Null(empty.Current);
            var wrapper = new EnumeratorWrapper(new[] { "a", "b" }.GetEnumerator());
            Assert.True(wrapper.MoveNext() && wrapper.MoveNext());
            Assert.Equal("b", wrapper.Current);
            // Reset restarts the wrapped enumerator at its first element.
            wrapper.Reset();
            Assert.True(wrapper.MoveNext());
            Assert.Equal("a", wrapper.Current);
        }
    }
}
