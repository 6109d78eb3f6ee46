/*
 * Checks the J1939 definitions of the bus coding library against fixed CAN ids and payloads. It
 * covers layout lookup by id and by name, splitting 29-bit ids into their fields, PGN comparison
 * and labels, and the fixed LIN event and CAN bus-status layouts.
 */
using System;
using torneTec.BusCodingLib;
using torneTec.BusNavigator.Data.Model.Bus.Interfaces.BusManager.J1939;
using Xunit;

namespace BusNavigator.Tests.BusCoding
{
    [Collection("BusCodingMessages")]
    public class J1939Tests
    {
        // Layouts by CAN id (with the multiplexed TPCM overlay) and by name.
        [Fact]
        public void LayoutsByCanIdAndByName()
        {
            // PF 0xEA selects RQST whatever the destination 0x21 and the source 0xFE.
            IBusLPDU rqst = J1939BaseMessageDefinitions.getByCanID(0x18EA21FE);
            Assert.Equal("RQST", rqst.LPDUName);
            // The three bytes are read least significant first: 0x00 + 0xEE * 256 + 0x00 * 65536 =
            // 0xEE00.
            rqst.ReadFromPayload(new byte[] { 0x00, 0xEE, 0x00 });
            Assert.Equal(0xEE00L, rqst.GetSignal("ParameterGroupNumber").GetSignalSourceValue(0));
            // No base layout exists for PGN 0xFEF1, so the lookup gives null.
            Assert.Null(J1939BaseMessageDefinitions.getByCanID(0x18FEF100));

            IBusLPDU tpcm = J1939BaseMessageDefinitions.getByCanID(0x1CECFF00);
            // Control byte 0x20 (32, BAM) picks the BAM overlay. Bytes 1-2 give size 0x0014 = 20,
            // byte 3 gives 3 packets and bytes 5-7 give PGN 0xEF00, while the non-BAM size signal
            // is left invalid.
            tpcm.ReadFromPayload(new byte[] { 0x20, 0x14, 0x00, 0x03, 0xFF, 0x00, 0xEF, 0x00 });
            Assert.Equal(20L, tpcm.GetSignal("TotalMessageSizeBAM").GetSignalSourceValue(0));
            Assert.Equal(3L, tpcm.GetSignal("TotalNumberOfPacketsBAM").GetSignalSourceValue(0));
            Assert.Equal(0xEF00L, tpcm.GetSignal("PGNumber").GetSignalSourceValue(0));
            Assert.False(tpcm.GetSignal("TotalMessageSize").SignalValueValid);

            // Getters and expected names match pairwise in this order.
            var byName = new Func<IBusLPDU>[] { J1939BaseMessageDefinitions.getACKM, J1939BaseMessageDefinitions.getACL, J1939BaseMessageDefinitions.getCA,
                J1939BaseMessageDefinitions.getRQST, J1939BaseMessageDefinitions.getRQST2, J1939BaseMessageDefinitions.getTPCM,
                J1939BaseMessageDefinitions.getTPDT, J1939BaseMessageDefinitions.getWSMSTR, J1939BaseMessageDefinitions.getXFER };
            Assert.Equal(new[] { "ACKM", "ACL", "CA", "RQST", "RQST2", "TPCM", "TPDT", "WSMSTR", "XFER" }, Array.ConvertAll(byName, g => g().LPDUName));
        }

        // Identifier helpers and labels (the label once showed the destination inside the PGN).
        [Fact]
        public void IdentifierHelpersAndLabels()
        {
            // The locals are zeroed because ref arguments must be definitely assigned.
            uint pgn = 0; byte sa = 0, ps = 0, pf = 0, prio = 0, dp = 0;
            // For 0x19EA21FE, bits 26-28 give priority 6 and bit 24 gives data page 1, followed by
            // PF 0xEA, PS 0x21 and SA 0xFE. This PGN keeps PS, giving 0x1EA21.
            J1939Utility.SplitCanID(0x19EA21FE, ref pgn, ref sa, ref ps, ref pf, ref prio, ref dp);
            Assert.Equal((0x1EA21u, (byte)0xFE, (byte)0x21, (byte)0xEA, (byte)6, (byte)1), (pgn, sa, ps, pf, prio, dp));
            // PF 0xEA is below 240, so the generic PGN clears the destination byte: 0xEA00, or
            // 0x1EA00 with data page 1.
            Assert.Equal(0xEA00u, J1939Utility.genericPgnFromCanID(0x18EA21FE));
            Assert.Equal(0x1EA00u, J1939Utility.genericPgnFromCanID(0x19EA21FE));
            // Priority (6 vs 3) and destination differ, but both PGNs are 0xEA00.
            Assert.True(J1939Utility.canIDsHaveEqualPGN(0x18EA21FE, 0x0CEA00FE));
            // PF 0xFE is at least 240, so PS is part of the PGN and 0xFEF1 differs from 0xFEF2.
            Assert.False(J1939Utility.canIDsHaveEqualPGN(0x18FEF100, 0x18FEF200));
            // Only the data page differs, and that alone splits the PGN, so 0x19ECFF00 is not TPCM
            // either.
            Assert.False(J1939Utility.canIDsHaveEqualPGN(0x18ECFF00, 0x19ECFF00));
            Assert.Null(J1939BaseMessageDefinitions.getByCanID(0x19ECFF00));

            // A PDU1 id hands its destination back in da, with the PGN cleared of it. Below,
            // 0x0CFEF100 gives priority 3, PDU2 and da 0xFF.
            J1939Utility.TrySplitJ1939CanId(0x18EA21FE, out sa, out pgn, out prio, out PduFormat format, out uint da);
            Assert.Equal(((byte)0xFE, 0xEA00u, (byte)6, PduFormat.PDU1, 0x21u), (sa, pgn, prio, format, da));
            J1939Utility.TrySplitJ1939CanId(0x0CFEF100, out sa, out pgn, out prio, out format, out da);
            Assert.Equal((0xFEF1u, (byte)3, PduFormat.PDU2, 0xFFu), (pgn, prio, format, da));

            // A PDU2 id shows DA as "all", and an id with a known layout shows the layout name in
            // place of the PGN.
            Assert.Equal("PGN: 0xEA00 DA: 0x21 SA: 0xFE", J1939BaseMessageDefinitions.getDescriptionByCanId(0x18EA21FE));
            Assert.Equal("PGN: 0xFEF1 DA: all SA: 0x00", J1939BaseMessageDefinitions.getDescriptionByCanId(0x18FEF100));
            Assert.Equal("TPCM DA: all SA: 0x00", J1939BaseMessageDefinitions.getDescriptionByCanId(0x1CECFF00));
            // PF 0xEB is TPDT, while TPCM is PF 0xEC.
            Assert.True(J1939BaseMessageDefinitions.canIDMatchesTPDT(0x1CEB21FE));
            Assert.False(J1939BaseMessageDefinitions.canIDMatchesTPCM(0x1CEB21FE));
        }

        // The fixed LIN event and CAN bus-status definitions.
        [Fact]
        public void FixedDefinitions()
        {
            IBusLPDU lin = LINEventMessageDefinition.LINEventBusMessage;
            Assert.Equal("LIN Event Frame", LINEventMessageDefinition.LINEventBusMessageName);
            lin.ReadFromPayload(new byte[] { 0x03, 0x0B });
            Assert.Equal("Header error", lin.GetSignal("<Event>").GetSignalConvertedValue(0));
            Assert.Equal("Header PID parity error", lin.GetSignal("<Event detail>").GetSignalConvertedValue(0));

            IBusLPDU status = CANBusStatusMessageDefinition.CANBusStatusMessage;
            Assert.Equal("Bus Status", CANBusStatusMessageDefinition.CANBusStatusMessageName);
            // The message and the standalone signal map status bytes to text: 0x02 gives Bus
            // Passive and 0x08 gives Bus Warning.
            status.ReadFromPayload(new byte[] { 0x02 });
            Assert.Equal("Bus Passive", status.GetSignal("<Status>").GetSignalConvertedValue(0));
            IBusSignal signal = CANBusStatusSignalDefinition.CANBusStatusSignal;
            signal.Decode(new byte[] { 0x08 });
            Assert.Equal("Bus Warning", signal.GetSignalConvertedValue(0));
        }
    }
}
