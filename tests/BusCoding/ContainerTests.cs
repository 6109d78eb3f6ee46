/*
 * These tests check how container PDUs split one payload into the PDUs they contain. In a dynamic
 * container, each contained PDU is found by its header. A header id and DLC are read in short or
 * long form, only ids in the given list are kept, and each contained PDU is filled from the bytes
 * after its header. In a static container, each PDU reads its own offset and length. A secured PDU
 * skips its header and hands the next bytes to its authentic PDU. Each read goes through a BusLPDU
 * reference, so the call reaches the derived override.
 */
using System.Collections.Generic;
using torneTec.BusCodingLib;
using torneTec.BusNavigator.Data.Model.Bus.Enums;
using Xunit;

namespace BusNavigator.Tests.BusCoding
{
    [Collection("BusCodingMessages")]
    public class ContainerTests
    {
        /// <summary>
        /// A PDU of length 0 gets no signal. Otherwise one raw signal covers all 8 * len bits from
        /// bit 0.
        /// </summary>
        private static HeaderedBusLpdu Headered(string name, byte len, uint id)
        {
            var p = new HeaderedBusLpdu(name, len, id);
            if (len > 0)
            {
                p.AddSignal(RawSignal.Make(name + "Sig", 0, (byte)(8 * len)));
            }
            return p;
        }

        // Dynamic container with short headers, read through a BusLPDU reference (the base method
        // once ran). A header id 0 once invalidated every later PDU; a zero-length PDU whose header
        // ends the container was never read.
        [Fact]
        public void DynamicContainerWithShortHeaders()
        {
            var ids = new List<int> { 0x10, 0x20, 0x30 };
            // A short header is a 3-byte id (MSB first here) followed by a 1-byte DLC. Only ids
            // 0x10, 0x20 and 0x30 are looked for.
            var extractor = new HeaderDataExtractor(new ContainerIpduHeaderDataReader(ContainerIpduHeaderType.Short,
                new ContainerIpduShortHeaderIdReader(ContainerIPduHeaderByteOrder.MsbFirst), new ContainerIpduShortHeaderDlcReader(), ids));
            var container = new DynamicContainerIpdu("C", extractor);
            var h1 = (HeaderedBusLpdu)container.AddContainedIPdu(Headered("H1", 2, 0x10));
            var h0 = (HeaderedBusLpdu)container.AddContainedIPdu(Headered("H0", 1, 0));
            var h2 = (HeaderedBusLpdu)container.AddContainedIPdu(Headered("H2", 1, 0x20));
            var h3 = (HeaderedBusLpdu)container.AddContainedIPdu(Headered("H3", 0, 0x30));
            BusLPDU asBase = container;
            // The 15 bytes hold three PDUs in turn. First comes header 0x10 with DLC 2 and data
            // 0x34 0x12. Next is header 0x20 with DLC 1 and data 0x55. Last is header 0x30 with
            // DLC 0, which ends the payload. No header has id 0, so H0 gets no data.
            asBase.ReadFromPayload(new byte[] { 0, 0, 0x10, 2, 0x34, 0x12, 0, 0, 0x20, 1, 0x55, 0, 0, 0x30, 0 });
            Assert.True(h1.HasData);
            Assert.Equal((ushort)0x1234, h1.GetSignal(0).GetSignalSourceValue(0));
            Assert.False(h0.HasData);
            Assert.True(h2.HasData);
            Assert.Equal((ushort)0x55, h2.GetSignal(0).GetSignalSourceValue(0));
            Assert.True(h3.HasData);
            // H1, H0 and H2 each hold one signal, and H3 holds none, so both overloads count 3.
            Assert.Equal(3, asBase.GetAllSignals().Count);
            Assert.Equal(3, asBase.GetAllSignals(true).Count);

            // A payload that leaves out 0x10 clears H1's earlier data and marks its signal
            // invalid.
            asBase.ReadFromPayload(new byte[] { 0, 0, 0x20, 1, 0x66 });
            Assert.False(h1.HasData);
            Assert.False(h1.GetSignal(0).SignalValueValid);
            asBase = h1;
            // Read on its own, H1 takes the two bytes as its whole payload.
            asBase.ReadFromPayload(new byte[] { 0x78, 0x56 });
            Assert.True(h1.HasData);
        }

        [Fact]
        public void LongHeadersLsbFirst()
        {
            var extractor = new HeaderDataExtractor(new ContainerIpduHeaderDataReader(ContainerIpduHeaderType.Long,
                new ContainerIpduLongHeaderDataReader(ContainerIPduHeaderByteOrder.LsbFirst),
                new ContainerIpduLongHeaderDataReader(ContainerIPduHeaderByteOrder.LsbFirst), new List<int> { 0x10 }));
            // A long header is a 4-byte id and a 4-byte DLC, both LSB first. The second PDU, id
            // 0x11, is not in the id list, so only 0x10 is returned.
            Dictionary<int, PduInfo> found = extractor.ExtractAllHeadersAndTheirData(
                new byte[] { 0x10, 0, 0, 0, 2, 0, 0, 0, 0x34, 0x12, 0x11, 0, 0, 0, 1, 0, 0, 0, 0x77 });
            Assert.Equal(new[] { 0x10 }, found.Keys);
            Assert.Equal(2, found[0x10].Dlc);
            Assert.Equal(new byte[] { 0x34, 0x12 }, found[0x10].PduPayLoad);
        }

        // Static container (each PDU at its offset) and a secured PDU (header skipped), both
        // read through a BusLPDU reference.
        [Fact]
        public void StaticContainerAndSecuredPdu()
        {
            var container = new StaticContainerIpdu("S");
            var o1 = new OffsettedBusLpdu("O1", 0, 2);
            o1.AddSignal(RawSignal.Make("O1Sig", 0, 16));
            var o2 = new OffsettedBusLpdu("O2", 3, 1);
            o2.AddSignal(RawSignal.Make("O2Sig", 0, 8));
            container.AddContainedIPdu(o1);
            container.AddContainedIPdu(o2);
            BusLPDU asBase = container;
            // O1 reads bytes 0..1 (0x1234) and O2 reads byte 3 (0x56). Byte 2, 0xFF, belongs to
            // neither.
            asBase.ReadFromPayload(new byte[] { 0x34, 0x12, 0xFF, 0x56 });
            Assert.Equal((ushort)0x1234, o1.GetSignal(0).GetSignalSourceValue(0));
            Assert.Equal((ushort)0x56, o2.GetSignal(0).GetSignalSourceValue(0));
            Assert.Equal(2, asBase.GetAllSignals().Count);

            var secured = new SecuredBusLPDU("Sec", 2, SecuredPduHeader.TwoBytes) { AuthenticLpdu = new BusLPDU("Auth", 2, new[] { RawSignal.Make("AuthSig", 0, 16) }) };
            asBase = secured;
            // The two header bytes 0xAA 0xBB are skipped. The authentic PDU reads its 2 bytes as
            // 0x1234, and the trailing 0xCC lies beyond them.
            asBase.ReadFromPayload(new byte[] { 0xAA, 0xBB, 0x34, 0x12, 0xCC });
            Assert.Equal((ushort)0x1234, asBase.GetAllSignals()[0].GetSignalSourceValue(0));
        }
    }
}
