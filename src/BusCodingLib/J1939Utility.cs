/*
 * Splits 29-bit J1939 CAN identifiers into their fields and reduces them to a generic PGN in which
 * a PDU1 destination byte is zeroed, so frames from different senders or to different receivers
 * compare equal. genericPgnFromCanID builds on SplitCanID, and canIDsHaveEqualPGN on
 * genericPgnFromCanID; TrySplitJ1939CanId does its own split.
 */
using torneTec.BusNavigator.Data.Model.Bus.Interfaces.BusManager.J1939;

namespace torneTec.BusCodingLib
{
    public class J1939Utility
    {
        public static void SplitCanID(uint canIdentifier, ref uint pgn, ref byte source, ref byte pduSpecific, ref byte pduFormat, ref byte prio, ref byte dataPageBit)
        {
            source = (byte)(canIdentifier & 0xffu);
            // pgn is bits 8 to 25, covering PDU specific, PDU format and both data page bits;
            // 0x18FECA03 gives 0xFECA.
            pgn = (canIdentifier >> 8) & 0x3ffffu;
            pduSpecific = (byte)((canIdentifier >> 8) & 0xffu);
            pduFormat = (byte)((canIdentifier >> 16) & 0xffu);
            dataPageBit = (byte)((canIdentifier >> 24) & 0x1u);
            // prio takes everything from bit 26 upward, masked to a byte.
            prio = (byte)((canIdentifier >> 26) & 0xffu);
        }

        public static uint genericPgnFromCanID(uint canID)
        {
            uint pgn = 0;
            byte source = 0;
            byte pduSpecific = 0;
            byte pduFormat = 0;
            byte prio = 0;
            byte dataPage = 0;

            SplitCanID(canID, ref pgn, ref source, ref pduSpecific, ref pduFormat, ref prio, ref dataPage);

            if (pduFormat <= 239)
            {
                pgn &= 0x3ff00u;
            }

            // Both data page bits stay, so PGNs that differ only in their data page differ here too.
            return pgn;
        }

        /// <summary>
        /// Source, priority and any PDU1 destination are ignored, so 0x18EA00FE and 0x18EAFF01
        /// match.
        /// </summary>
        public static bool canIDsHaveEqualPGN(uint canID1, uint canID2)
        {
            uint pgn1 = J1939Utility.genericPgnFromCanID(canID1);
            uint pgn2 = J1939Utility.genericPgnFromCanID(canID2);

            return (pgn1 == pgn2);
        }

        /// <summary>
        /// Always returns true. Priority keeps only bits 26 to 28, and a PDU2 frame reports
        /// destination 0xFF.
        /// </summary>
        public static bool TrySplitJ1939CanId(uint canIdentifier, out byte sourceAddress, out uint pgn, out byte priority, out PduFormat pduFormat, out uint destinationAddress)
        {
            sourceAddress = (byte)(canIdentifier & 0xff);
            pgn = (canIdentifier & 0x3FFFF00) >> 8;
            priority = (byte)((canIdentifier & (7 << 26)) >> 26);

            if (((pgn & 0xff00) >> 8) < 240)
            {
                pduFormat = PduFormat.PDU1;
                destinationAddress = pgn & 0xff;
                pgn = pgn & 0x3FF00;
            }
            else
            {
                pduFormat = PduFormat.PDU2;
                destinationAddress = 0xFF;
            }

            return true;
        }
    }
}
