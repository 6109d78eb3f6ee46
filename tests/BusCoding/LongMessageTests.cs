/*
 * Drives J1939 transport-protocol reassembly through LongMessage. Each test builds the message
 * from its first TP.CM frame, then feeds TP.DT and further TP.CM frames through AddMessage or
 * IsExpectedMessage. It then checks completion, payload, addressing, abort reason and
 * protocol-error flags. The 29-bit CAN IDs carry priority 7, PF 0xEC (TP.CM) or 0xEB (TP.DT), then
 * destination and source, so 0x1CEC4221 is TP.CM from 0x21 to 0x42. Dt fills data frames so that
 * payload byte n holds the value n, which makes the reassembled array easy to compare.
 */
using System.Collections.Generic;
using torneTec.BusCodingLib;
using Xunit;

namespace BusNavigator.Tests.BusCoding
{
    [Collection("BusCodingMessages")]
    public class LongMessageTests
    {
        private const uint Uid = 7;

        /// <summary>
        /// Builds an 8-byte TP.DT frame: sequence number in byte 0, then count consecutive values
        /// starting at from, padded with 0xFF; Dt(3, 14, 6) gives 3, 14..19, 0xFF.
        /// </summary>
        private static byte[] Dt(byte seq, int from, int count)
        {
            var d = new byte[8] { seq, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
            for (int i = 0; i < count; i++)
            {
                d[1 + i] = (byte)(from + i);
            }
            return d;
        }

        // BAM of 20 bytes (PGN 0xFECA) from SA 0x00 in 3 TP.DT packets.
        [Fact]
        public void BamReassembles()
        {
            // BAM control byte 0x20, size 20 as a little-endian 16-bit value, 3 packets, PGN
            // 0xFECA in bytes 5 to 7, sent to the global address 0xFF.
            var lm = new LongMessage(1.0, 10.0, 0x1CECFF00, Uid, new byte[] { 0x20, 20, 0, 3, 0xFF, 0xCA, 0xFE, 0x00 });
            Assert.True(lm.AddMessage(1.1, 10.1, 0x1CEBFF00, Uid, Dt(1, 0, 7)));
            Assert.False(lm.MessageIsComplete());
            // A byte not yet received reads as 0xFF.
            Assert.Equal(0xFF, lm.GetRawByte(7));
            Assert.True(lm.AddMessage(1.2, 10.2, 0x1CEBFF00, Uid, Dt(2, 7, 7)));
            Assert.True(lm.AddMessage(1.3, 10.3, 0x1CEBFF00, Uid, Dt(3, 14, 6)));

            Assert.True(lm.MessageIsComplete());
            Assert.False(lm.IsP2PMode());
            Assert.False(lm.HasProtocolError);
            Assert.Equal(255, lm.ConnAbortReason);
            // Priority 7 comes from the top bits of 0x1C; ContainedPGN is the PGN announced in the
            // BAM, not the TP PGN.
            Assert.Equal((20, 3, 0xFECAu, (byte)7, (byte)0x00, (byte)0xFF), (lm.ReceivedBytes, (int)lm.ReceivedPackets, lm.ContainedPGN, lm.Prio, lm.Source, lm.Destination));
            // CanID stays the announcing TP.CM ID while both timestamps follow the last TP.DT
            // frame.
            Assert.Equal((0x1CECFF00u, Uid, 1.3, 10.3), (lm.CanID, lm.CANUniqueID, lm.ApplicationTimestamp, lm.OnlineTimestamp));
            var expected = new byte[20];
            for (int i = 0; i < 20; i++)
            {
                expected[i] = (byte)i;
            }
            Assert.Equal(expected, lm.Payload);
            // Reading past the 20 received bytes also yields 0xFF.
            Assert.Equal(0xFF, lm.GetRawByte(20));
            var iterated = new List<byte>();
            lm.RawDataIterator((index, value) => iterated.Add(value));
            Assert.Equal(expected, iterated);
            // A further packet after completion is refused.
            Assert.False(lm.AddMessage(1.4, 10.4, 0x1CEBFF00, Uid, Dt(4, 0, 7)));
            Assert.Equal("TP PGN: 0xFECA DA: all SA: 0x00", J1939BaseMessageDefinitions.getDescriptionForLongMessage(lm));
        }

        /// <summary>
        /// RTS (0x10) from 0x21 to 0x42: 10 bytes in 2 packets, at most 2 packets per CTS, PGN
        /// 0xEF00.
        /// </summary>
        private static LongMessage Rts() => new LongMessage(0, 0, 0x1CEC4221, Uid, new byte[] { 0x10, 10, 0, 2, 2, 0x00, 0xEF, 0x00 });
        /// <summary>
        /// CTS (0x11) granting 2 packets from sequence 1; it travels back from 0x42 to 0x21, so its
        /// ID is 0x1CEC2142.
        /// </summary>
        private static readonly byte[] Cts = { 0x11, 2, 1, 0xFF, 0xFF, 0x00, 0xEF, 0x00 };

        // RTS/CTS/EoMA from 0x21 to 0x42.
        [Fact]
        public void RtsCtsReassembles()
        {
            LongMessage lm = Rts();
            Assert.True(lm.AddMessage(0, 0, 0x1CEC2142, Uid, Cts));
            Assert.True(lm.AddMessage(0, 0, 0x1CEB4221, Uid, Dt(1, 0, 7)));
            Assert.True(lm.AddMessage(0, 0, 0x1CEB4221, Uid, Dt(2, 7, 3)));
            // End-of-message acknowledgement (0x13) repeating size 10 and 2 packets.
            Assert.True(lm.AddMessage(0, 0, 0x1CEC2142, Uid, new byte[] { 0x13, 10, 0, 2, 0xFF, 0x00, 0xEF, 0x00 }));
            Assert.True(lm.MessageIsComplete());
            Assert.True(lm.IsP2PMode());
            Assert.False(lm.HasProtocolError);
            Assert.Equal(new byte[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }, lm.Payload);
            Assert.Equal("TP PGN: 0xEF00 DA: 0x42 SA: 0x21", J1939BaseMessageDefinitions.getDescriptionForLongMessage(lm));
        }

        // Abort with its reason; sequence and connection errors; frames of other connections.
        [Fact]
        public void AbortErrorsAndOtherConnections()
        {
            LongMessage lm = Rts();
            bool validAbort = false;
            // Connection abort (0xFF) with reason 3 for the same PGN.
            byte[] abort = { 0xFF, 3, 0xFF, 0xFF, 0xFF, 0x00, 0xEF, 0x00 };
            // A frame with another CANUniqueID or from another node (0x43) is not part of this
            // connection, and validAbort stays false for both.
            Assert.False(lm.IsExpectedMessage(0, 0, 0x1CEC2142, Uid + 1, abort, ref validAbort));
            Assert.False(lm.IsExpectedMessage(0, 0, 0x1CEC2143, Uid, abort, ref validAbort));
            Assert.False(validAbort);
            Assert.True(lm.IsExpectedMessage(0, 0, 0x1CEC2142, Uid, abort, ref validAbort));
            Assert.True(validAbort);
            Assert.True(lm.AddMessage(0, 0, 0x1CEC2142, Uid, abort));
            Assert.Equal(3, lm.ConnAbortReason);
            // After the abort the connection accepts no more frames.
            Assert.False(lm.AddMessage(0, 0, 0x1CEC2142, Uid, Cts));

            lm = Rts();
            // A data packet before any CTS breaks the RTS/CTS order and is flagged as a protocol
            // error.
            Assert.True(lm.AddMessage(0, 0, 0x1CEB4221, Uid, Dt(1, 0, 7)));
            Assert.True(lm.HasProtocolError);

            lm = new LongMessage(0, 0, 0x1CECFF00, Uid, new byte[] { 0x20, 20, 0, 3, 0xFF, 0xCA, 0xFE, 0x00 });
            // A TP.DT frame from source 0x01 belongs to another connection and is refused without
            // flagging.
            Assert.False(lm.AddMessage(0, 0, 0x1CEBFF01, Uid, Dt(1, 0, 7)));
            // Sequence 2 arriving first is accepted but marked as a protocol error, and no bytes
            // are counted.
            Assert.True(lm.AddMessage(0, 0, 0x1CEBFF00, Uid, Dt(2, 7, 7)));
            Assert.True(lm.HasProtocolError);
            Assert.Equal(0, lm.ReceivedBytes);

            // Starting a LongMessage from a TP.DT frame rather than a TP.CM frame is itself a
            // protocol error.
            Assert.True(new LongMessage(0, 0, 0x1CEBFF00, Uid, Dt(1, 0, 7)).HasProtocolError);
        }
    }
}
