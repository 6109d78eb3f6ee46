/*
 * These tests load a FlexRay cluster description with FibexSample.Load, optionally with edits to
 * its text, and check that FlxDecoding locates scheduled frames and decodes their payloads. Each
 * test builds a fresh decoder and asks GetUniqueAbsSchedTimingID for a key by slot, cycle and a
 * boolean flag; every later call takes that key. DecodeFramePayload decodes a whole frame in one
 * call. The step-wise path instead cuts one PDU's bytes with GetPDURawBytes and decodes them with
 * ReadPDUSignals. Either way the decoded signals are read back afterwards through GetPDUInFrame,
 * GetSubPDUInMuxPDU and GetPDUSignals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.BusCodingLib;
using torneTec.BusCodingLib.FlexRay;
using torneTec.BusCodingLib.FlexRay.Fibex3;
using torneTec.BusNavigator.Monitoring.DataService.Data;
using Xunit;

namespace BusNavigator.Tests.FlexRay
{
    /// <summary>Decoding captured frames of a loaded cluster (FlxDecoding).</summary>
    public class FlxDecodingTests
    {
        // FR_1: speed raw 10000 (bytes 0-1), gear 1 (bits 16-19) with its update bit 31 set, PDU update
        // bit 32 set; the mux PDU at byte 8 has switch code 1 (Sub1), Gear2 = 0.
        private static readonly byte[] Frame =
            { 0x10, 0x27, 0x01, 0x80, 0x01, 0, 0, 0, 0x01, 0, 0, 0, 0, 0, 0, 0 };

        /// <summary>
        /// The tests pass the strings as pairs: a text in the sample followed by the text that
        /// replaces it. With no arguments the sample is used unchanged.
        /// </summary>
        private static FlxDecoding Decoder(params string[] oldNew) =>
            new FlxDecoding(FibexSample.Load(oldNew));

        /// <summary>
        /// Single throws when no signal or more than one signal has the name, so a missing or
        /// duplicated signal fails the test.
        /// </summary>
        private static IBusSignal Named(List<IBusSignal> signals, string name) => signals.Single(s => s.Name == name);

        [Fact]
        public void KeysForScheduledSlotsAndCyclesOnly()
        {
            var dec = Decoder();
            // A slot and cycle that the schedule contains yield a non-null key.
            Assert.NotNull(dec.GetUniqueAbsSchedTimingID(5, 0, true));
            // Cycles 0 and 62 of slot 5 give the same key, so one key stands for a timing that
            // recurs across cycles. Cycle 1, which is not scheduled, gives null rather than
            // throwing.
            Assert.Equal(dec.GetUniqueAbsSchedTimingID(5, 0, true), dec.GetUniqueAbsSchedTimingID(5, 62, true));
            Assert.Null(dec.GetUniqueAbsSchedTimingID(5, 1, true));
            Assert.NotNull(dec.GetUniqueAbsSchedTimingID(7, 3, true));
            Assert.Null(dec.GetUniqueAbsSchedTimingID(7, 4, true));
            // The flag is part of the lookup: slot 5 cycle 0 is found with true but not with
            // false.
            Assert.Null(dec.GetUniqueAbsSchedTimingID(5, 0, false));
            Assert.NotNull(dec.GetUniqueAbsSchedTimingID(9, 5, false));
            // The key leads back to its timing, whose SlotID is the slot that was asked for.
            Assert.Equal(9, dec.GetAbsSchedulingTiming(dec.GetUniqueAbsSchedTimingID(9, 5, false)).SlotID);
        }

        [Fact]
        public void DecodesTheFramePayload()
        {
            var dec = Decoder();
            string key = dec.GetUniqueAbsSchedTimingID(5, 0, true);
            // This decodes every PDU of the frame into the decoder's state for this key; the
            // assertions below read that state.
            dec.DecodeFramePayload(key, Frame);

            // Plain PDUs and mux PDUs are counted separately by type. This frame holds one of
            // each.
            Assert.Equal(1, dec.GetPDUsInFrameCount(key, PDUType.PDU));
            Assert.Equal(1, dec.GetPDUsInFrameCount(key, PDUType.MuxPDU));
            Assert.Equal("VehicleData", dec.GetPDUInFrame(key, PDUType.PDU, 0).LPDUName);
            // An index past the last PDU returns null instead of throwing.
            Assert.Null(dec.GetPDUInFrame(key, PDUType.PDU, 1));

            var signals = dec.GetPDUSignals(key, PDUType.PDU, 0, 0);
            IBusSignal speed = Named(signals, "VehicleSpeed");
            // Bytes 0x10 and 0x27, low byte first, give 0x2710 = 10000. The conversion below turns
            // that into 100.0.
            Assert.Equal(10000L, Convert.ToInt64(speed.GetSignalSourceValue(0)));
            Assert.Equal(100.0, Convert.ToDouble(speed.GetSignalConvertedValue(0)), 6);
            IBusSignal gear = Named(signals, "Gear");
            // Gear's raw value 1 comes from the low bits of byte 2, and its conversion turns it
            // into the text "First".
            Assert.Equal("First", gear.GetSignalConvertedValue(0));
            // The gear's update bit 31 is the top bit of byte 3 (0x80), which is set in Frame.
            Assert.True(gear.HasUpdateBitSignal);
            Assert.True(gear.UpdateBit);
            // The PDU's update bit 32 is the lowest bit of byte 4 (0x01). The assertion accepts
            // either the UpdateBit flag or the decoded source value.
            Assert.True(dec.GetPDUInFrame(key, PDUType.PDU, 0).UpdateBitSignal.UpdateBit
                        || Convert.ToBoolean(dec.GetPDUInFrame(key, PDUType.PDU, 0).UpdateBitSignal.GetSignalSourceValue(0)));

            // In the unedited sample the mux PDU has two dynamic sub-PDUs and no static part.
            Assert.Equal(2, dec.GetSubPDUsInMuxPDUCount(key, PDUType.DynamicPDU, 0));
            Assert.Equal(0, dec.GetSubPDUsInMuxPDUCount(key, PDUType.StaticPDU, 0));
            // Sub-PDU index 1 is Sub1, which matches switch code 1 in byte 8 of the frame.
            Assert.Equal("Sub1", dec.GetSubPDUInMuxPDU(key, PDUType.DynamicPDU, 0, 1).LPDUName);
            // Gear2 is 0 in the frame, and its conversion maps 0 to "Neutral".
            Assert.Equal("Neutral", Named(dec.GetPDUSignals(key, PDUType.DynamicPDU, 0, 1), "Gear").GetSignalConvertedValue(0));
        }

        [Fact]
        public void StepWiseRawBytesAndSignals_AndTheActiveMuxPdu()
        {
            var dec = Decoder();
            string key = dec.GetUniqueAbsSchedTimingID(5, 0, true);

            // GetPDURawBytes copies only this PDU's four bytes, starting at byte 0 of the frame.
            dec.GetPDURawBytes(key, Frame, PDUType.PDU, 0, 0, out byte[] pduBytes);
            Assert.Equal(new byte[] { 0x10, 0x27, 0x01, 0x80 }, pduBytes);
            // ReadPDUSignals decodes the cut bytes into the same signal objects that GetPDUSignals
            // returns.
            dec.ReadPDUSignals(key, pduBytes, PDUType.PDU, 0, 0);
            Assert.Equal(100.0, Convert.ToDouble(Named(dec.GetPDUSignals(key, PDUType.PDU, 0, 0), "VehicleSpeed").GetSignalConvertedValue(0)), 6);

            dec.GetPDURawBytes(key, Frame, PDUType.MuxPDU, 0, 0, out byte[] muxBytes);
            // The mux PDU starts at byte 8, so its four bytes are 8 to 11.
            Assert.Equal(new byte[] { 0x01, 0, 0, 0 }, muxBytes);
            // The switch code is read from the mux PDU's own bytes, here 1. Its index among the
            // dynamic sub-PDUs is also 1, matching Sub1 above.
            Assert.Equal(1ul, dec.SwitchCodeOfActiveDynMuxLPDU(key, muxBytes, 0));
            Assert.Equal(1, dec.IndexOfActiveDynMuxLPDU(key, muxBytes, 0));

            var other = new byte[16];
            other[9] = 0xF6;
            // Only byte 9 is set, and it falls inside sub-PDU 0's bytes. As a signed byte, 0xF6 is
            // 246 - 256 = -10, which is the Temp value asserted below.
            dec.GetPDURawBytes(key, other, PDUType.DynamicPDU, 0, 0, out byte[] subBytes);
            dec.ReadPDUSignals(key, subBytes, PDUType.DynamicPDU, 0, 0);
            Assert.Equal(-10L, Convert.ToInt64(Named(dec.GetPDUSignals(key, PDUType.DynamicPDU, 0, 0), "Temp").GetSignalConvertedValue(0)));
            // A PDUType outside the known values is rejected with ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => dec.ReadPDUSignals(key, subBytes, (PDUType)99, 0, 0));
        }

        [Fact]
        public void Names()
        {
            var dec = Decoder();
            string ft1 = dec.GetUniqueAbsSchedTimingID(5, 0, true);
            string ft2 = dec.GetUniqueAbsSchedTimingID(7, 3, true);
            string ftB = dec.GetUniqueAbsSchedTimingID(9, 1, false);
            Assert.Equal("FR_Cluster", dec.ClusterShortName);
            Assert.Equal("Frame_5", dec.GetFrameShortName(ft1));
            Assert.Equal("Gateway", dec.GetTxEcuShortName(ft1));
            Assert.Equal("FR_Ctrl", dec.GetTxControllerShortName(ft1));
            // ECU_2 lists CTRL_2B first; FT_2 goes out through its connector on CH_A with CTRL_2A.
            Assert.Equal("Dash", dec.GetTxEcuShortName(ft2));
            Assert.Equal("Dash_Ctrl_A", dec.GetTxControllerShortName(ft2));
            Assert.Equal("---", dec.GetTxEcuShortName(ftB));
            Assert.Equal("---", dec.GetTxControllerShortName(ftB));
        }

        [Fact]
        public void TheLastStaticSlotIsStatic()
        {
            // The edits move the frame in slot 9 to slot 60 and the frame in slot 7 to slot 61.
            var dec = Decoder("<fx:SLOT-ID>9</fx:SLOT-ID>", "<fx:SLOT-ID>60</fx:SLOT-ID>",
                              "<fx:SLOT-ID>7</fx:SLOT-ID>", "<fx:SLOT-ID>61</fx:SLOT-ID>");
            // Slot 60 decodes as static and slot 61 as dynamic, so the last static slot number is
            // itself counted as static. Cycles 1 and 3 are the moved frames' cycles.
            Assert.False(dec.GetFrameIsInDynamicSlot(dec.GetUniqueAbsSchedTimingID(5, 0, true)));
            Assert.False(dec.GetFrameIsInDynamicSlot(dec.GetUniqueAbsSchedTimingID(60, 1, false)));
            Assert.True(dec.GetFrameIsInDynamicSlot(dec.GetUniqueAbsSchedTimingID(61, 3, true)));
        }

        [Fact]
        public void StaticPartOfAMuxPdu()
        {
            // The edits grow MuxPdu from 4 to 6 bytes and add a static part at bit 32 with 16
            // bits. That part references a new 2-byte PDU "Stat", which holds Temp at bit 8.
            var dec = Decoder(
                "<ho:SHORT-NAME>MuxPdu</ho:SHORT-NAME>\n        <fx:BYTE-LENGTH>4</fx:BYTE-LENGTH>",
                "<ho:SHORT-NAME>MuxPdu</ho:SHORT-NAME>\n        <fx:BYTE-LENGTH>6</fx:BYTE-LENGTH>",
                "</fx:DYNAMIC-PART>",
                "</fx:DYNAMIC-PART><fx:STATIC-PART><fx:SEGMENT-POSITIONS><fx:SEGMENT-POSITION><fx:BIT-POSITION>32</fx:BIT-POSITION>" +
                    "<fx:IS-HIGH-LOW-BYTE-ORDER>false</fx:IS-HIGH-LOW-BYTE-ORDER><ho:BIT-LENGTH>16</ho:BIT-LENGTH></fx:SEGMENT-POSITION>" +
                    "</fx:SEGMENT-POSITIONS><fx:STATIC-PDU-INSTANCE ID=\"SPI_1\"><fx:PDU-REF ID-REF=\"PDU_STAT\"/></fx:STATIC-PDU-INSTANCE></fx:STATIC-PART>",
                "</fx:PDUS>",
                "<fx:PDU ID=\"PDU_STAT\"><ho:SHORT-NAME>Stat</ho:SHORT-NAME><fx:BYTE-LENGTH>2</fx:BYTE-LENGTH><fx:PDU-TYPE>APPLICATION</fx:PDU-TYPE>" +
                    "<fx:SIGNAL-INSTANCES><fx:SIGNAL-INSTANCE ID=\"SI_ST\"><fx:BIT-POSITION>8</fx:BIT-POSITION>" +
                    "<fx:IS-HIGH-LOW-BYTE-ORDER>false</fx:IS-HIGH-LOW-BYTE-ORDER><fx:SIGNAL-REF ID-REF=\"SIG_TEMP\"/></fx:SIGNAL-INSTANCE>" +
                    "</fx:SIGNAL-INSTANCES></fx:PDU></fx:PDUS>");
            string key = dec.GetUniqueAbsSchedTimingID(5, 0, true);
            // The frame is cloned so the shared Frame array stays unchanged for the other tests.
            var frame = (byte[])Frame.Clone();
            // The static part starts at bit 32 of the mux PDU at byte 8, which is byte 12. Temp's
            // bit 8 then lands in byte 13, and 0xFB read as a signed byte is -5.
            frame[13] = 0xFB;
            dec.DecodeFramePayload(key, frame);

            Assert.Equal(1, dec.GetSubPDUsInMuxPDUCount(key, PDUType.StaticPDU, 0));
            Assert.Equal("Stat", dec.GetSubPDUInMuxPDU(key, PDUType.StaticPDU, 0, 0).LPDUName);
            Assert.Equal(-5L, Convert.ToInt64(Named(dec.GetPDUSignals(key, PDUType.StaticPDU, 0, 0), "Temp").GetSignalConvertedValue(0)));
            // The dynamic part still decodes next to the new static part.
            Assert.Equal("Neutral", Named(dec.GetPDUSignals(key, PDUType.DynamicPDU, 0, 1), "Gear").GetSignalConvertedValue(0));
        }
    }
}
