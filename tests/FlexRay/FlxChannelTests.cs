/*
 * Builds FlxChannel and FlxFrameTriggerings from the sample cluster and checks the runtime model.
 * It tests one trigger and one MPDU for each absolute scheduling timing, signal values written to
 * and read back from a payload through their codings, the trigger rate of a frame, the cycle and
 * slot matching of a timing, and a channel's text report with its overlap check. The channel tests
 * reach an MPDU through the UniqueAbsSchedTimingID of a trigger in TriggerList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.BusCodingLib;
using torneTec.BusCodingLib.FlexRay;
using torneTec.BusCodingLib.FlexRay.Fibex3;
using Xunit;
using static BusNavigator.Tests.FlexRay.FibexSample;
using static torneTec.BusCodingLib.BusCoding;

namespace BusNavigator.Tests.FlexRay
{
    /// <summary>The channel schedule model and the bus-coding objects of a channel.</summary>
    public class FlxChannelTests
    {
        // the signal of the frame's plain PDU (VehicleData)
        private static IBusSignal Named(IMPDU mpdu, string name) => mpdu.GetStdPDUs()[0].GetAllSignals().Single(s => s.Name == name);

        [Fact]
        public void ChannelBuildsOneMpduPerTiming_AndWriteThenReadGivesTheValuesBack()
        {
            var channel = new FlxChannel(Load(), FlxChannelType.A, "CH_A");
            Assert.Equal(FlxChannelType.A, channel.ChannelType);
            // CH_A has the triggerings FT_1 and FT_2, so the list holds slots 5 and 7.
            Assert.Equal(new[] { 5, 7 }, channel.TriggerList.Select(t => (int)t.SlotID));
            IMPDU mpdu = channel.GetMPDU(channel.TriggerList[0].UniqueAbsSchedTimingID);
            // The first trigger is FT_1, whose frame FR_1 is 16 bytes long.
            Assert.Equal(16u, mpdu.FrameByteLen);

            // source values are the raw (coded) values
            Named(mpdu, "VehicleSpeed").SetSignalBySourceValue((ushort)12345, BusCodingDataType.UINT16);
            Named(mpdu, "Gear").SetSignalBySourceValue((byte)1, BusCodingDataType.BYTE);
            var payload = new byte[16];
            mpdu.WriteToPayload(payload);
            // 12345 is 0x3039; the first two payload bytes hold it low byte first, 0x39 then 0x30.
            Assert.Equal(new byte[] { 0x39, 0x30 }, payload.Take(2));

            // Zeroing both signals first shows that the values after the read come from the
            // payload.
            Named(mpdu, "VehicleSpeed").SetSignalBySourceValue((ushort)0, BusCodingDataType.UINT16);
            Named(mpdu, "Gear").SetSignalBySourceValue((byte)0, BusCodingDataType.BYTE);
            mpdu.ReadFromPayload(payload);
            // The converted speed is raw times 0.01, so 12345 × 0.01 = 123.45; Gear's raw 1 maps
            // to the text First.
            Assert.Equal(123.45, Convert.ToDouble(Named(mpdu, "VehicleSpeed").GetSignalConvertedValue(0)), 6);
            Assert.Equal("First", Named(mpdu, "Gear").GetSignalConvertedValue(0));
        }

        [Fact]
        public void LinearCodingDividesByTheDenominator()
        {
            // Only the denominator changes, from 1 to 2, so a raw value is now multiplied by 0.01
            // and then halved.
            var channel = new FlxChannel(Load("<ho:V>1</ho:V></ho:COMPU-DENOMINATOR>", "<ho:V>2</ho:V></ho:COMPU-DENOMINATOR>"),
                                         FlxChannelType.A, "CH_A");
            IMPDU mpdu = channel.GetMPDU(channel.TriggerList[0].UniqueAbsSchedTimingID);
            var payload = new byte[16];
            // Read low byte first, 0x10 and 0x27 give raw 0x2710 = 10000; 10000 × 0.01 / 2 = 50,
            // where denominator 1 would give 100.
            payload[0] = 0x10;
            payload[1] = 0x27;
            mpdu.ReadFromPayload(payload);
            Assert.Equal(50.0, Convert.ToDouble(Named(mpdu, "VehicleSpeed").GetSignalConvertedValue(0)), 6);
        }

        [Fact]
        public void WrapsOnePrebuiltMpduAsAChannel()
        {
            IMPDU mpdu = new MPDU(8, "prebuilt");
            // This constructor wraps a given MPDU as a channel with a single trigger, with no
            // cluster description.
            var channel = new FlxChannel(FlxChannelType.B, mpdu);
            Assert.Single(channel.TriggerList);
            Assert.Same(mpdu, channel.GetMPDU(channel.TriggerList[0].UniqueAbsSchedTimingID));
            Assert.Equal(FlxChannelType.B, channel.TriggerList[0].ChannelType);
        }

        [Fact]
        public void FrameTriggeringsMapFrameAndCycleToTimings_AndCountTriggersPerSecond()
        {
            var t = new FlxFrameTriggerings(Load(), FlxChannelType.A, "CH_A");
            Assert.Equal(new[] { "FT_1", "FT_2" }, t.FrameTriggerings.Select(f => f.FrameTriggeringID));
            Assert.Equal(2, t.AbsoluteSchedulingTimings.Count);
            // The keys join the frame ID and a cycle: FT_1 is filed under its base cycle 0 and
            // FT_2 under its cycle counter 3.
            Assert.Equal(new[] { "FT_1" }, t.FrameCycleToAbsTimings["FR_1_0"].Select(a => a.FrameTriggeringID));
            Assert.Equal(new[] { "FT_2" }, t.FrameCycleToAbsTimings["FR_1_3"].Select(a => a.FrameTriggeringID));
            Assert.False(t.FrameCycleToAbsTimings.ContainsKey("FR_1_1"));
            // 200 cycles per second (5000 µs); FT_1 in 32 of 64 cycles, FT_2 in 1 of 64.
            Assert.Equal(100.0 + 200.0 / 64, t.TriggersPerSecond("FR_1"), 9);

            // FT_B1 uses base cycle 1 and repetition 4, so it fires in slot 9 of cycles 1, 5, 9
            // and so on.
            IFlxAbsSchedulingTiming b1 = new FlxFrameTriggerings(Load(), FlxChannelType.B, "CH_B").AbsoluteSchedulingTimings.Single();
            Assert.False(b1.ChoiceCycleCounter);
            Assert.Equal(1, b1.Basecycle);
            Assert.Equal(4, b1.CycleRep);
            // Cycle 5 with slot 9 matches; slot 8 does not, and cycle 4 is not in the 1, 5, 9
            // series.
            Assert.True(b1.checkTriggerForCycleAndSlot(5, 9));
            Assert.False(b1.checkTriggerForCycleAndSlot(5, 8));
            Assert.False(b1.checkTriggerForCycle(4));
            // Each timing gets its own ID, the value that GetMPDU takes.
            Assert.NotEqual(t.AbsoluteSchedulingTimings[0].UniqueAbsSchedTimingID, t.AbsoluteSchedulingTimings[1].UniqueAbsSchedTimingID);
        }

        [Fact]
        public void ToStringRunsTheSelfCheck_AndReportsOverlappingSignals()
        {
            // monotone counting leaves the little endian layout as it is
            var channel = new FlxChannel(Load("SAWTOOTH", "MONOTONE"), FlxChannelType.A, "CH_A");
            // The report names each trigger and describes the MUX switch codes, the dynamic
            // sub-PDU and the plain PDU.
            string report = channel.toString();
            Assert.Contains("FrameTrigger: " + channel.TriggerList[0].UniqueAbsSchedTimingID, report);
            Assert.Contains("FrameTrigger: " + channel.TriggerList[1].UniqueAbsSchedTimingID, report);
            Assert.Contains("SwitchCodes: [0 1 ]", report);
            Assert.Contains("DYNAMIC MUX LPDU [1]: Sub1", report);
            Assert.Contains("STANDARD LPDU: VehicleData", report);

            // Gear moved onto the speed bits
            string overlapping = new FlxChannel(Load("<fx:BIT-POSITION>16</fx:BIT-POSITION>", "<fx:BIT-POSITION>8</fx:BIT-POSITION>"),
                                                FlxChannelType.A, "CH_A").toString();
            // Unchanged, the layout reports no overlap; moving Gear from bit 16 to bit 8 puts it
            // inside the speed signal's bytes 0 and 1, and the report names bit 8.
            Assert.DoesNotContain("overlaps", report);
            // the PDU update bit (frame bit 32) lies after the 4-byte PDU, yet is no bit outside it
            Assert.DoesNotContain("outside", report);
            Assert.Contains("bit 8 overlaps", overlapping);
        }

        [Fact]
        public void ToStringRoundTripKeepsOnlyWhatTheReadBringsBack()
        {
            var channel = new FlxChannel(Load(), FlxChannelType.A, "CH_A");
            string report = channel.toString();
            // The MPDU is examined after toString, so it shows the state that the report left
            // behind.
            IMPDU mpdu = channel.GetMPDU(channel.TriggerList[0].UniqueAbsSchedTimingID);
            // the switch, reset to 0 before the read, comes back from the payload
            Assert.Contains("SwitchSignal: MuxSwitch;  ( 0x" + mpdu.MuxPDUs[0].SwitchCodeValues[0].ToString("X") + " )", report);
            // what the read brings back holds the raw 1 written; the sub-PDU that the first switch code does
            // not select is not in the payload and keeps the reset 0
            Assert.Contains(mpdu.StandardSignals, s => !s.SignalValueValid);
            // Each valid signal holds the raw 1, and each invalid one the reset 0, read back as
            // UINT64 over its own bit length.
            Assert.All(mpdu.StandardSignals, s => Assert.Equal(s.SignalValueValid ? 1UL : 0UL, s.GetSignalSourceValue(BusCodingDataType.UINT64, s.BitLength)));
        }
    }
}
