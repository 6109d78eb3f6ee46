/*
 * Supplies hand-built signal layouts for a fixed set of J1939 parameter groups and turns CAN
 * identifiers or transport-protocol messages into short text labels. The public getters pass their
 * own PGN to getByGenericPGN. getByCanID first reduces an identifier to its generic PGN through
 * J1939Utility. getByGenericPGN builds a fresh BusLPDU on every call and returns null for any PGN
 * outside PGNEnum. The label helpers use the same identifier split, so a PDU1 destination byte is
 * printed separately as DA while the PGN lookup ignores it.
 */
using torneTec.ControlDesk.BusDecoder;

using torneTec.BusNavigator.Data.Model.Bus.Interfaces.BusManager.J1939;

namespace torneTec.BusCodingLib
{
    public class J1939BaseMessageDefinitions
    {
        #region LPDUChangeableDefinitions

        /// <summary>
        /// Each getter casts its PGNEnum value through ushort, which holds every member since all
        /// are below 0x10000. None of these getters returns null, because every enum member has a
        /// case in getByGenericPGN.
        /// </summary>
        public static IBusLPDU getACKM()
        {
            return getByGenericPGN((ushort)PGNEnum.ACKM);
        }

        public static IBusLPDU getACL()
        {
            return getByGenericPGN((ushort)PGNEnum.ACL);
        }

        public static IBusLPDU getCA()
        {
            return getByGenericPGN((ushort)PGNEnum.CA);
        }

        public static IBusLPDU getRQST()
        {
            return getByGenericPGN((ushort)PGNEnum.RQST);
        }

        public static IBusLPDU getRQST2()
        {
            return getByGenericPGN((ushort)PGNEnum.RQST2);
        }

        public static IBusLPDU getTPCM()
        {
            return getByGenericPGN((ushort)PGNEnum.TPCM);
        }

        public static IBusLPDU getTPDT()
        {
            return getByGenericPGN((ushort)PGNEnum.TPDT);
        }

        public static IBusLPDU getWSMSTR()
        {
            return getByGenericPGN((ushort)PGNEnum.WSMSTR);
        }

        public static IBusLPDU getXFER()
        {
            return getByGenericPGN((ushort)PGNEnum.XFER);
        }

        #endregion

        #region TPHelpers

        /// <summary>
        /// Only IsP2PMode, ContainedPGN, Destination and Source are read; when IsP2PMode is false
        /// the destination is replaced by the word all, so a broadcast of PGN 0xFECA from source
        /// 0x03 reads "TP PGN: 0xFECA DA: all SA: 0x03".
        /// </summary>
        public static string getDescriptionForLongMessage(ILongMessage lm)
        {
            if (lm.IsP2PMode())
            {
                return string.Format("TP PGN: 0x{0:X4} DA: 0x{1:X2} SA: 0x{2:X2}", lm.ContainedPGN, lm.Destination, lm.Source);
            }
            else
            {
                return string.Format("TP PGN: 0x{0:X4} DA: all SA: 0x{1:X2}", lm.ContainedPGN, lm.Source);
            }
        }

        /// <summary>
        /// Builds a one-line label such as "PGN: 0xEA00 DA: 0x00 SA: 0xFE". For PDU1 frames the
        /// destination byte is cleared from the PGN and shown as DA.
        /// </summary>
        public static string getDescriptionByCanId(uint canID)
        {
            // prio and dbit are filled by SplitCanID but not used below.
            uint pgn = 0;
            byte source = 0;
            byte specific = 0;
            byte pduFormat = 0;
            byte prio = 0;
            byte dbit = 0;

            J1939Utility.SplitCanID(canID, ref pgn, ref source, ref specific, ref pduFormat, ref prio, ref dbit);
            // PDU format values up to 239 mark PDU1, whose low PGN byte is the destination; the
            // mask drops it, so 0x18EA05FE gives raw 0xEA05 and becomes 0xEA00, while specific
            // keeps 0x05 for the DA text.
            if (pduFormat <= 239)
            {
                pgn &= 0x3ff00u;
            }

            string pgnString = string.Format("PGN: 0x{0:X4}", pgn);

            // The check recomputes the generic PGN from the whole identifier, so a transport frame
            // only gets its short name when both data page bits are clear.
            if (canIDMatchesTPCM(canID))
            {
                pgnString = "TPCM";
            }
            else if (canIDMatchesTPDT(canID))
            {
                pgnString = "TPDT";
            }

            // A PDU1 destination of 0xFF and every PDU2 frame print as all, since in PDU2 the low
            // byte belongs to the PGN; for example 0x1CECFF00 yields "TPCM DA: all SA: 0x00".
            if (pduFormat <= 239 && specific != 0xff)
            {
                return string.Format(pgnString + " DA: 0x{0:X2} SA: 0x{1:X2}", specific, source);
            }
            else
            {
                return string.Format(pgnString + " DA: all SA: 0x{0:X2}", source);
            }
        }

        /// <summary>
        /// True only when the generic PGN is exactly 0xEC00: priority, source and destination don't
        /// matter, but a set data page bit does. canIDMatchesTPDT does the same for 0xEB00.
        /// </summary>
        public static bool canIDMatchesTPCM(uint canID)
        {
            uint miPGN = J1939Utility.genericPgnFromCanID(canID);

            return (miPGN == (uint)PGNEnum.TPCM);
        }

        public static bool canIDMatchesTPDT(uint canID)
        {
            uint miPGN = J1939Utility.genericPgnFromCanID(canID);

            return (miPGN == (uint)PGNEnum.TPDT);
        }

        #endregion

        #region J1939CanIdDefs

        /// <summary>
        /// Values are generic PGNs as genericPgnFromCanID returns them: the PDU1 groups end in 00
        /// because their destination byte is cleared there, while WSMSTR and CA have PDU format
        /// 0xFE and keep their low byte as part of the number.
        /// </summary>
        private enum PGNEnum : int
        {
            ACKM = 0xE800,
            ACL = 0xEE00,
            RQST = 0xEA00,
            RQST2 = 0xC900,
            TPCM = 0xEC00,
            TPDT = 0xEB00,
            XFER = 0xCA00,
            WSMSTR = 0xFE0D,
            CA = 0xFED8
        }

        #endregion

        /// <summary>
        /// Returns null when the generic PGN is not a PGNEnum value, e.g. for any frame with a data
        /// page bit set; 0x18EEFF80 reduces to 0xEE00 and yields an ACL layout.
        /// </summary>
        public static IBusLPDU getByCanID(uint id)
        {
            return getByGenericPGN(J1939Utility.genericPgnFromCanID(id));
        }

        /// <summary>
        /// The uint is cast straight to PGNEnum, so a value with no matching case falls through to
        /// the null at the end. The numeric pairs in each NewSignal call give start bit and bit
        /// length, as the back-to-back offsets show (IdentityNumber at 0 for 21, ManufacturerCode
        /// at 21 for 11). Each call returns a new object the caller may change without affecting
        /// later calls.
        /// </summary>
        private static IBusLPDU getByGenericPGN(uint genericPgn)
        {
            switch ((PGNEnum)genericPgn)
            {
                case PGNEnum.ACKM:
                    {
                        IBusLPDU mi = new BusLPDU("ACKM");
                        // ControlByte carries the first boolean flag, like TPCM's ControlByte and
                        // ACL's IndustryGroup; signals with the second flag set are told apart by
                        // the final argument.
                        mi.AddSignal(mi.NewSignal("ControlByte", string.Empty, 0, 8, CANSignalType.Intel_Standard, true, false, 0));
                        mi.AddSignal(mi.NewSignal("GroupFunctionValue", string.Empty, 8, 8, CANSignalType.Intel_Standard, false, false, 0));
                        // AddressAcknowledged through AddressBusy overlay the same byte at bit 32
                        // and differ only in the final argument, 0 to 3; ParameterGroupNumber then
                        // takes bits 40 to 63.
                        mi.AddSignal(mi.NewSignal("AddressAcknowledged", string.Empty, 32, 8, CANSignalType.Intel_Standard, false, true, 0));
                        mi.AddSignal(mi.NewSignal("AddressNegativeAcknowledgement", string.Empty, 32, 8, CANSignalType.Intel_Standard, false, true, 1));
                        mi.AddSignal(mi.NewSignal("AddressAccessDenied", string.Empty, 32, 8, CANSignalType.Intel_Standard, false, true, 2));
                        mi.AddSignal(mi.NewSignal("AddressBusy", string.Empty, 32, 8, CANSignalType.Intel_Standard, false, true, 3));
                        mi.AddSignal(mi.NewSignal("ParameterGroupNumber", string.Empty, 40, 24, CANSignalType.Intel_Standard, false, false, 0));
                        return mi;
                    }
                case PGNEnum.ACL:
                    {
                        IBusLPDU mi = new BusLPDU("ACL");
                        mi.AddSignal(mi.NewSignal("IdentityNumber", string.Empty, 0, 21, CANSignalType.Intel_Standard, false, false, 0));
                        mi.AddSignal(mi.NewSignal("ManufacturerCode", string.Empty, 21, 11, CANSignalType.Intel_Standard, false, false, 0));
                        mi.AddSignal(mi.NewSignal("ECUInstance", string.Empty, 32, 3, CANSignalType.Intel_Standard, false, false, 0));
                        mi.AddSignal(mi.NewSignal("FunctionInstance", string.Empty, 35, 5, CANSignalType.Intel_Standard, false, false, 0));
                        mi.AddSignal(mi.NewSignal("Function", string.Empty, 40, 8, CANSignalType.Intel_Standard, false, false, 0));
                        // The six VehicleSystem entries all cover bits 49 to 55 and differ only in
                        // the final argument, 0 to 5.
                        mi.AddSignal(mi.NewSignal("VehicleSystem5", string.Empty, 49, 7, CANSignalType.Intel_Standard, false, true, 5));
                        mi.AddSignal(mi.NewSignal("VehicleSystem4", string.Empty, 49, 7, CANSignalType.Intel_Standard, false, true, 4));
                        mi.AddSignal(mi.NewSignal("VehicleSystem3", string.Empty, 49, 7, CANSignalType.Intel_Standard, false, true, 3));
                        mi.AddSignal(mi.NewSignal("VehicleSystem2", string.Empty, 49, 7, CANSignalType.Intel_Standard, false, true, 2));
                        mi.AddSignal(mi.NewSignal("VehicleSystem1", string.Empty, 49, 7, CANSignalType.Intel_Standard, false, true, 1));
                        mi.AddSignal(mi.NewSignal("VehicleSystem", string.Empty, 49, 7, CANSignalType.Intel_Standard, false, true, 0));
                        mi.AddSignal(mi.NewSignal("VehicleSystemInstance", string.Empty, 56, 4, CANSignalType.Intel_Standard, false, false, 0));
                        mi.AddSignal(mi.NewSignal("IndustryGroup", string.Empty, 60, 3, CANSignalType.Intel_Standard, true, false, 0));
                        mi.AddSignal(mi.NewSignal("ArbitraryAddressCapable", string.Empty, 63, 1, CANSignalType.Intel_Standard, false, false, 0));
                        return mi;
                    }

                case PGNEnum.CA:
                    {
                        // Same 64-bit layout as ACL, plus AddressAssignment in a ninth byte from
                        // bit 64.
                        IBusLPDU mi = new BusLPDU("CA");
                        mi.AddSignal(mi.NewSignal("IdentityNumber", string.Empty, 0, 21, CANSignalType.Intel_Standard, false, false, 0));
                        mi.AddSignal(mi.NewSignal("ManufacturerCode", string.Empty, 21, 11, CANSignalType.Intel_Standard, false, false, 0));
                        mi.AddSignal(mi.NewSignal("ECUInstance", string.Empty, 32, 3, CANSignalType.Intel_Standard, false, false, 0));
                        mi.AddSignal(mi.NewSignal("FunctionInstance", string.Empty, 35, 5, CANSignalType.Intel_Standard, false, false, 0));
                        mi.AddSignal(mi.NewSignal("Function", string.Empty, 40, 8, CANSignalType.Intel_Standard, false, false, 0));
                        mi.AddSignal(mi.NewSignal("VehicleSystem5", string.Empty, 49, 7, CANSignalType.Intel_Standard, false, true, 5));
                        mi.AddSignal(mi.NewSignal("VehicleSystem4", string.Empty, 49, 7, CANSignalType.Intel_Standard, false, true, 4));
                        mi.AddSignal(mi.NewSignal("VehicleSystem3", string.Empty, 49, 7, CANSignalType.Intel_Standard, false, true, 3));
                        mi.AddSignal(mi.NewSignal("VehicleSystem2", string.Empty, 49, 7, CANSignalType.Intel_Standard, false, true, 2));
                        mi.AddSignal(mi.NewSignal("VehicleSystem1", string.Empty, 49, 7, CANSignalType.Intel_Standard, false, true, 1));
                        mi.AddSignal(mi.NewSignal("VehicleSystem", string.Empty, 49, 7, CANSignalType.Intel_Standard, false, true, 0));
                        mi.AddSignal(mi.NewSignal("VehicleSystemInstance", string.Empty, 56, 4, CANSignalType.Intel_Standard, false, false, 0));
                        mi.AddSignal(mi.NewSignal("IndustryGroup", string.Empty, 60, 3, CANSignalType.Intel_Standard, true, false, 0));
                        mi.AddSignal(mi.NewSignal("ArbitraryAddressCapable", string.Empty, 63, 1, CANSignalType.Intel_Standard, false, false, 0));
                        mi.AddSignal(mi.NewSignal("AddressAssignment", string.Empty, 64, 8, CANSignalType.Intel_Standard, false, false, 0));
                        return mi;
                    }

                case PGNEnum.RQST:
                    {
                        IBusLPDU mi = new BusLPDU("RQST");
                        mi.AddSignal(mi.NewSignal("ParameterGroupNumber", string.Empty, 0, 24, CANSignalType.Intel_Standard, false, false, 0));
                        return mi;
                    }

                case PGNEnum.RQST2:
                    {
                        IBusLPDU mi = new BusLPDU("RQST2");
                        // RQST2 repeats RQST's 24-bit PGN and adds a 2-bit UseTransferMode right
                        // after it.
                        mi.AddSignal(mi.NewSignal("ParameterGroupNumber", string.Empty, 0, 24, CANSignalType.Intel_Standard, false, false, 0));
                        mi.AddSignal(mi.NewSignal("UseTransferMode", string.Empty, 24, 2, CANSignalType.Intel_Standard, false, false, 0));
                        return mi;
                    }

                case PGNEnum.TPCM:
                    {
                        IBusLPDU mi = new BusLPDU("TPCM");
                        // Most TPCM signals are tied to a TPCMControlByte value through the final
                        // argument, so names overlay the same bits: bits 8 to 23 hold the total
                        // size for RTS, BAM and EoMA, while bits 8 to 15 alone hold the abort
                        // reason or, for CTS, the packet count. PGNumber has no such tie.
                        mi.AddSignal(mi.NewSignal("ControlByte", string.Empty, 0, 8, CANSignalType.Intel_Standard, true, false, 0));
                        mi.AddSignal(mi.NewSignal("ConnectionAbortReason", string.Empty, 8, 8, CANSignalType.Intel_Standard, false, true, (long)TPCMControlByte.Abort));
                        mi.AddSignal(mi.NewSignal("TotalMessageSizeBAM", string.Empty, 8, 16, CANSignalType.Intel_Standard, false, true, (long)TPCMControlByte.BAM));
                        mi.AddSignal(mi.NewSignal("TotalMessageSizeEoMA", string.Empty, 8, 16, CANSignalType.Intel_Standard, false, true, (long)TPCMControlByte.EoMA));
                        mi.AddSignal(mi.NewSignal("NumberOfPacketsThatCanBeSent", string.Empty, 8, 8, CANSignalType.Intel_Standard, false, true, (long)TPCMControlByte.CTS));
                        mi.AddSignal(mi.NewSignal("TotalMessageSize", string.Empty, 8, 16, CANSignalType.Intel_Standard, false, true, (long)TPCMControlByte.RTS));
                        mi.AddSignal(mi.NewSignal("NextPacketNumberToBeSent", string.Empty, 16, 8, CANSignalType.Intel_Standard, false, true, (long)TPCMControlByte.CTS));
                        mi.AddSignal(mi.NewSignal("TotalNumberOfPacketsBAM", string.Empty, 24, 8, CANSignalType.Intel_Standard, false, true, (long)TPCMControlByte.BAM));
                        mi.AddSignal(mi.NewSignal("TotalNumberOfPacketsEoMA", string.Empty, 24, 8, CANSignalType.Intel_Standard, false, true, (long)TPCMControlByte.EoMA));
                        mi.AddSignal(mi.NewSignal("TotalNumberOfPackets", string.Empty, 24, 8, CANSignalType.Intel_Standard, false, true, (long)TPCMControlByte.RTS));
                        mi.AddSignal(mi.NewSignal("MaximumNumberOfPackets", string.Empty, 32, 8, CANSignalType.Intel_Standard, false, true, (long)TPCMControlByte.RTS));
                        mi.AddSignal(mi.NewSignal("PGNumber", string.Empty, 40, 24, CANSignalType.Intel_Standard, false, false, 0));
                        return mi;
                    }

                case PGNEnum.TPDT:
                    {
                        IBusLPDU mi = new BusLPDU("TPDT");
                        // Only the sequence number in byte 0 gets a signal; the other seven bytes
                        // have none.
                        mi.AddSignal(mi.NewSignal("SequenceNumber", string.Empty, 0, 8, CANSignalType.Intel_Standard, false, false, 0));
                        return mi;
                    }

                case PGNEnum.WSMSTR:
                    {
                        // Looked up with its low byte 0x0D intact, because PDU format 0xFE is
                        // above 239.
                        IBusLPDU mi = new BusLPDU("WSMSTR");
                        mi.AddSignal(mi.NewSignal("NumberOfMembers", string.Empty, 0, 8, CANSignalType.Intel_Standard, false, false, 0));
                        return mi;
                    }

                case  PGNEnum.XFER:
                    {
                        IBusLPDU mi = new BusLPDU("XFER");
                        mi.AddSignal(mi.NewSignal("PGNofRequestedInformation", string.Empty, 0, 24, CANSignalType.Intel_Standard, false, false, 0));
                        mi.AddSignal(mi.NewSignal("LengthOfDataForTheReportedPGN", string.Empty, 24, 8, CANSignalType.Intel_Standard, false, false, 0));
                        mi.AddSignal(mi.NewSignal("ShrtNameOfActualReportingDevice", string.Empty, 32, 32, CANSignalType.Intel_Standard, false, false, 0));
                        return mi;
                    }
            }
            // Reached for every PGN not handled above, so callers of getByCanID must expect null.
            return null;
        }
    } // class 

} // namespace
