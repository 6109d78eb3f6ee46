/*
 * Checks BusLPDU as a multiplexed signal container. Build lays out a signal guarded by an update
 * bit, a multiplexor and two group signals. The tests decode payloads, encode them back, and
 * exercise configuration errors while BusCodingMessages collects the reports.
 */
using torneTec.BusCodingLib;
using torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding;
using Xunit;
using DT = torneTec.BusCodingLib.BusCoding.BusCodingDataType;

namespace BusNavigator.Tests.BusCoding
{
    [Collection("BusCodingMessages")]
    public class LpduTests
    {
        // Always-present Temp (byte 0, x*0.5-40, update bit 31), multiplexor in byte 1,
        // group 1: A (Intel, byte 2), group 2: B (Motorola MSB first, byte 2).
        private static IBusLPDU Build()
        {
            // A 4-byte LPDU.
            IBusLPDU l = new BusLPDU("Msg", 4);
            // Temp's 31u is its update bit, byte 3 bit 7, so a payload byte 3 of 0x80 marks Temp
            // valid.
            IBusSignal temp = new BusSignal("Temp", "degC", 0, 8, 31u, false, true, BitCountingType.SawtoothLSB);
            temp.AddCoding("t", DT.BYTE, 8, "").AddFactorOffset(0.5, -40);
            l.AddSignal(temp);
            IBusSignal mux = l.NewSignal("Mux", "", 8, 8, CANSignalType.Intel_Standard, true, false, 0);
            mux.AddCoding("m", DT.BYTE, 8, "").AddIdentical(DT.BYTE);
            l.AddSignal(mux);
            // The last argument is the multiplexor value under which the signal is present.
            l.AddSignal(l.NewSignal("A", "", 16, 8, CANSignalType.Intel_Standard, false, true, 1));
            l.AddSignal(l.NewSignal("B", "", 23, 8, CANSignalType.Motorola_Forward_MSB, false, true, 2));
            return l;
        }

        // Decode always-present signals, the multiplexor, the selected group and update bits; encode back.
        [Fact]
        public void DecodesSelectedGroupAndEncodes()
        {
            IBusLPDU l = Build();
            // Temp raw 0x64 = 100 gives 100*0.5-40 = 10; mux 1 selects A = 0x2A = 42; 0x80 sets
            // Temp's update bit.
            byte[] group1 = { 0x64, 0x01, 0x2A, 0x80 };
            l.ReadFromPayload(group1);
            Assert.True(l.GetSignal("Temp").SignalValueValid);
            Assert.Equal(10.0, l.GetSignal("Temp").GetSignalConvertedValue(0));
            Assert.True(l.GetSignal("A").SignalValueValid);
            Assert.Equal(42L, l.GetSignal("A").GetSignalSourceValue(0));
            Assert.False(l.GetSignal("B").SignalValueValid);
            byte[] written = new byte[4];
            // Encoding into a zeroed buffer reproduces the input, update bit and multiplexor
            // included.
            l.WriteToPayload(written);
            Assert.Equal(group1, written);

            // With the update bit clear Temp is invalid, and mux 2 moves validity from A to B.
            l.ReadFromPayload(new byte[] { 0x64, 0x02, 0x2A, 0x00 });
            Assert.False(l.GetSignal("Temp").SignalValueValid);
            Assert.False(l.GetSignal("A").SignalValueValid);
            Assert.True(l.GetSignal("B").SignalValueValid);
        }

        // Removing the update-bit signal once asserted "No signal found" and left it set.
        // internalAssert throws: a duplicate name rolls init back, a short buffer throws on write.
        [Fact]
        public void RemoveUpdateBitAndConfigurationErrors()
        {
            var mode = BusCodingMessages.AssertMode;
            // Log mode records assert reports in BusCodingMessages, and reading Messages empties
            // it (as SelfTestTests shows), so the discard starts the count from zero.
            BusCodingMessages.AssertMode = BusCodingMessages.BusCodingAssertMode.Log;
            _ = BusCodingMessages.Messages;
            IBusLPDU l = Build();
            // A one-bit signal at bit 30, used as the LPDU's update bit.
            IBusSignal u = l.NewSignal("Upd", "", 30, 1, CANSignalType.Intel_Standard);
            l.AddUpdateBitSignal(u);
            Assert.True(l.HasUpdateBitSignal);
            l.RemoveSignal(u);
            Assert.False(l.HasUpdateBitSignal);
            Assert.Null(l.GetSignal("Upd"));
            Assert.Empty(BusCodingMessages.Messages);

            IBusSignal x = new BusSignal("X", "", 0, 8, CANSignalType.Intel_Standard);
            IBusLPDU dup = new BusLPDU("Dup", 2, new[] { x, new BusSignal("X", "", 8, 8, CANSignalType.Intel_Standard) });
            // Both signals are named X, so construction leaves the LPDU with no signals.
            Assert.Empty(dup.GetAllSignals());
            Assert.Throws<BusLPDUException>(() => l.WriteToPayload(new byte[1]));
            // Three reports in all, from the duplicate name and the short write.
            Assert.Equal(3, BusCodingMessages.Messages.Count);
            BusCodingMessages.AssertMode = mode;
        }
    }
}
