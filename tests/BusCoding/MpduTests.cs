/*
 * Tests MPDU, a frame container that places signal PDUs and multiplexed PDUs at bit offsets inside
 * one payload. Build assembles the layout. The test sets values through the nested BusPDU objects,
 * encodes the whole frame and decodes a received one. It then repeats the read step by step with
 * the Read*RawBytes and Read*Of* methods and maps bit positions between frame and PDU.
 * RawSignal.Make from SignalTests.cs supplies the 12-bit Intel signals.
 */
using System.Collections.Generic;
using torneTec.BusCodingLib;
using Xunit;
using DT = torneTec.BusCodingLib.BusCoding.BusCodingDataType;

namespace BusNavigator.Tests.BusCoding
{
    [Collection("BusCodingMessages")]
    public class MpduTests
    {
        // 16-byte frame: a 2-byte signal PDU at frame bit 8 (PDU update bit at frame bit 0) and a mux PDU at
        // frame bit 24 whose 8-bit switch (Motorola, MSB at container bit 23) selects dynamic sub-PDUs
        // 3 or 4; a static sub-PDU rides along. Each sub-PDU holds one 12-bit signal at bit 0.
        private static IMPDU Build()
        {
            // A 16-byte frame named F1.
            IMPDU m = new MPDU(16, "F1");
            IBusSignal upd = new BusSignal("P1Upd", "", 0, 1, CANSignalType.Intel_Standard);
            upd.AddCoding("b", DT.BOOLEAN, 1, "").AddIdentical(DT.BOOLEAN);
            m.AddPDU("P1", true, 2, new[] { RawSignal.Make("A", 0, 12) }, upd, 8, false, BitCountingType.SawtoothLSB);
            // The switch's MSB at container bit 23 falls in container byte 2, which is frame byte
            // 5.
            IMuxPDU mux = m.AddMuxPDU("M", 9, "Switch", 23, 8, true, true, BitCountingType.SawtoothMSB, 24, 72, false, BitCountingType.SawtoothLSB, null);
            // The static segment takes container bits 0-15 (frame bytes 3-4); the dynamic one
            // takes bits 24-39 (frame bytes 6-7).
            var stat = new MPDUSegment("STAT", true, 0, 16, false, BitCountingType.SawtoothLSB);
            var dyn = new MPDUSegment("DYN", true, 24, 16, false, BitCountingType.SawtoothLSB);
            // D3 receives the dynamic segment list; D4 is added afterwards, and the encoded frame
            // shows it in the same bytes.
            mux.AddFirstDynamicMuxPDU("D3", 2, 3, new[] { RawSignal.Make("D3Sig", 0, 12) }, null, new List<IMPDUSegment> { dyn });
            mux.AddDynamicMuxPDU("D4", 2, 4, new[] { RawSignal.Make("D4Sig", 0, 12) }, null, false);
            mux.AddStaticMuxPDU("S", 2, new[] { RawSignal.Make("SSig", 0, 12) }, null, new List<IMPDUSegment> { stat });
            return m;
        }

        // Encode the frame, decode it, read it step-wise, map frame and PDU bits.
        [Fact]
        public void EncodesDecodesAndMapsBits()
        {
            IMPDU m = Build();
            IMuxPDU mux = m.MuxPDUs[0];
            m.SignalPDUs[0].BusPDU.GetSignal("A").SetSignalBySourceValue((ushort)0xABC, DT.UINT16);
            m.SignalPDUs[0].BusPDU.UpdateBitSignal.SetSignalBySourceValue(true, DT.BOOLEAN);
            mux.SwitchSignal.SetSignalBySourceValue((byte)4, DT.BYTE);
            mux.DynamicMuxPDU(3).BusPDU.GetSignal(0).SetSignalBySourceValue((ushort)0x333, DT.UINT16);
            // D3 also gets a value, but with the switch at 4 only D4 reaches the frame.
            mux.DynamicMuxPDU(4).BusPDU.GetSignal(0).SetSignalBySourceValue((ushort)0x456, DT.UINT16);
            mux.StaticMuxPDUs[0].BusPDU.GetSignal(0).SetSignalBySourceValue((ushort)0x789, DT.UINT16);
            byte[] frame = new byte[16];
            m.WriteToPayload(frame);
            // Byte 0 is P1's update bit, bytes 1-2 hold A = 0xABC low byte first, bytes 3-4 S =
            // 0x789, byte 5 the switch 4, bytes 6-7 D4 = 0x456; 0x333 appears nowhere.
            Assert.Equal(new byte[] { 0x01, 0xBC, 0x0A, 0x89, 0x07, 0x04, 0x56, 0x04, 0, 0, 0, 0, 0, 0, 0, 0 }, frame);

            // Switch 3 in byte 5 now selects D3, read from bytes 6-7 as 0x321; A reads 0xF21 from
            // bytes 1-2 and S 0x111 from bytes 3-4.
            byte[] rx = { 0x01, 0x21, 0x0F, 0x11, 0x01, 0x03, 0x21, 0x03, 0, 0, 0, 0, 0, 0, 0, 0 };
            m.ReadFromPayload(rx);
            Assert.Equal((ushort)0xF21, m.SignalPDUs[0].BusPDU.GetSignal("A").GetSignalSourceValue(0));
            Assert.True(m.SignalPDUs[0].BusPDU.UpdateBitSignal.SignalValueValid);
            Assert.Equal(3UL, mux.SwitchValue);
            Assert.Equal((ushort)0x321, mux.DynamicMuxPDU(3).BusPDU.GetSignal(0).GetSignalSourceValue(0));
            Assert.Equal((ushort)0x111, mux.StaticMuxPDUs[0].BusPDU.GetSignal(0).GetSignalSourceValue(0));

            // With true the bytes come back as an array equal to frame bytes 1-2; with false the
            // PDU's own RawDataCache is handed out.
            m.ReadSignalPDURawBytes(rx, 0, out byte[] pduBytes, true);
            Assert.Equal(new byte[] { 0x21, 0x0F }, pduBytes);
            m.ReadSignalPDURawBytes(rx, 0, out byte[] cached, false);
            Assert.Same(m.SignalPDUs[0].BusPDU.RawDataCache, cached);
            m.ReadMuxPDURawBytes(rx, 0, out byte[] muxBytes, true);
            // The switch can be read again from the mux PDU's own bytes, apart from the frame.
            Assert.Equal(3UL, m.ReadSwitchOfMuxPDU(muxBytes, 0));
            Assert.Equal(mux.SwitchCodeAsIndex(3), m.ReadIndexOfMuxPDU(muxBytes, 0));
            m.ReadDynamicMuxPDURawBytes(rx, 0, 3UL, out byte[] dynBytes, true);
            Assert.Equal(new byte[] { 0x21, 0x03 }, dynBytes);
            // Clearing D3 first proves that ReadSignalsOfDynamicMuxPDU decodes dynBytes again.
            mux.DynamicMuxPDU(3).BusPDU.GetSignal(0).SetSignalBySourceValue((ushort)0, DT.UINT16);
            m.ReadSignalsOfDynamicMuxPDU(dynBytes, 0, 3UL);
            Assert.Equal((ushort)0x321, mux.DynamicMuxPDU(3).BusPDU.GetSignal(0).GetSignalSourceValue(0));
            m.ReadStaticMuxPDURawBytes(rx, 0, 0, out byte[] statBytes, true);
            Assert.Equal(new byte[] { 0x11, 0x01 }, statBytes);

            // P1 starts at frame bit 8, so PDU bit 15 is frame bit 23 and frame bit 9 is PDU bit
            // 1; frame bit 24 lies past its 16 bits.
            Assert.True(m.SignalPDUs[0].IsPduCovered(15, out uint frameBit));
            Assert.Equal(23u, frameBit);
            Assert.True(m.SignalPDUs[0].IsFrameCovered(9, out uint pduBit));
            Assert.Equal(1u, pduBit);
            Assert.False(m.SignalPDUs[0].IsFrameCovered(24, out _));
            // The mux PDU's bit 0 maps to its frame offset 24.
            Assert.True(mux.IsPduCovered(0, out frameBit));
            Assert.Equal(24u, frameBit);
        }
    }
}
