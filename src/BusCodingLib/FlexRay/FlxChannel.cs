/*
 * Builds, for one FlexRay channel, a table of MPDU objects keyed by scheduling-timing ID,
 * assembled from an IFlexRayClusterDescription, and can produce a diagnostic text report of them.
 * The main constructor first builds the channel's frame triggerings, then CreateMPDUs walks their
 * absolute scheduling timings and calls CreateMPDU once per timing. CreateMPDU handles every PDU
 * the timing's frame references, using setupPDUUpdateBitSignal for the optional PDU update bit and
 * setupBusSignals to turn each signal's coding and compu methods into BusSignal codings. toString
 * then uses the finished table: it sets fixed values on every signal, writes each MPDU to a byte
 * payload, resets the signals, reads the payload back and reports per-PDU bit-overlap checks.
 * Signal values changed by toString stay changed after it returns.
 */
using System;
using System.Collections.Generic;
using System.Text;

using static torneTec.BusCodingLib.BusCoding;
using BusCodingMessages = torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages;

namespace torneTec.BusCodingLib.FlexRay
{
    /// <summary>
    /// Channel state is fixed by the constructors: the channel type, the frame triggerings and the
    /// MPDU table are set there and never reassigned afterwards.
    /// </summary>
    public class FlxChannel : IFlxChannel
    {
        /// <summary>
        /// Set only in the constructors and returned by ChannelType.
        /// </summary>
        private FlxChannelType    channelType;
        /// <summary>
        /// Stored and handed to FlxFrameTriggerings; nothing else in this class reads it.
        /// </summary>
        private string            channelID;

        /// <summary>
        /// Supplies the absolute scheduling timings, which drive both MPDU creation and the order
        /// of sections in toString.
        /// </summary>
        private readonly IFlxFrameTriggerings                    frameTriggerings;
        // UniqueFrameTriggeringID, MPDU:
        private readonly Dictionary<string, IMPDU>          mpdus;       

        /// <summary>
        /// The frame triggerings must exist before CreateMPDUs runs, because their
        /// AbsoluteSchedulingTimings list is the input that decides which MPDUs get built.
        /// </summary>
        public FlxChannel(IFlexRayClusterDescription flxClusterDescr, FlxChannelType channelType, string channelID)
        {
            this.channelID      = channelID;
            this.channelType    = channelType;

            // Trigger List:
            this.frameTriggerings  = new FlxFrameTriggerings(flxClusterDescr, channelType, channelID);
            // MPDUs:
            mpdus               = CreateMPDUs(flxClusterDescr, frameTriggerings.AbsoluteSchedulingTimings);
        }
        
        // Workaround for EthernetData
        public FlxChannel(FlxChannelType channelType, IMPDU mpdu)
        {
            // The field must be assigned before the FlxFrameTriggerings call below, which reads
            // it; otherwise that call would receive null.
            this.channelID = "channelID";
            this.channelType = channelType;
            // This constructor builds no MPDUs from a cluster description; the table holds only
            // the single MPDU passed in.
            mpdus = new Dictionary<string, IMPDU>();
            // Built without a cluster description, so the timings come only from what this
            // FlxFrameTriggerings overload creates.
            this.frameTriggerings = new FlxFrameTriggerings(channelType, channelID);
            // The supplied MPDU is keyed by the ID of the first timing of the first triggering;
            // unlike CreateMPDUs, the MPDU's own UniqueFrameTriggeringID is not consulted and no
            // duplicate check is made.
            mpdus.Add(frameTriggerings.FrameTriggerings[0].AbsoluteSchedulingTimings[0].UniqueAbsSchedTimingID, mpdu);
        }

        /// <summary>
        /// toString walks this list in order, so its order sets the order of sections in the
        /// report.
        /// </summary>
        public List<IFlxAbsSchedulingTiming> TriggerList
        {
            get { return frameTriggerings.AbsoluteSchedulingTimings; }
        }

        /// <summary>
        /// Keys are the UniqueAbsSchedTimingID values passed when each MPDU was built, despite the
        /// parameter name. The Dictionary indexer throws KeyNotFoundException when no MPDU is
        /// stored under the given ID.
        /// </summary>
        public IMPDU GetMPDU(string UniqueFrameTriggeringID)
        {
            return mpdus[UniqueFrameTriggeringID];
        }

        /// <summary>
        /// Returns the type given at construction; it never changes afterwards.
        /// </summary>
        public FlxChannelType ChannelType
        {
            get { return channelType; }
        }

        public void MPDUDescriptions(StringBuilder sb)
        {
            foreach (KeyValuePair<string, IMPDU> mpdu in mpdus)
            {
            }
        }

        /// <summary>
        /// For each timing, this runs a write/read round trip through a byte payload and then
        /// appends a report section. Standard signals are set to raw 1, update bits to true and
        /// each switch signal to its first code before the write; all are reset before the read, so
        /// values held afterwards come from the payload. Signals keep those read-back values when
        /// the method returns.
        /// </summary>
        public string toString()
        {
            // One builder gathers the sections of every timing, so the result is a single text for
            // the whole channel.
            StringBuilder sb = new StringBuilder();

            foreach (IFlxAbsSchedulingTiming trig in TriggerList)
            {
                // Throws if a timing in TriggerList has no MPDU in the table.
                IMPDU curMPDU = GetMPDU(trig.UniqueAbsSchedTimingID);
                //--
                //-- Normal SIGNALS: set c = 1
                foreach (IBusSignal s in curMPDU.StandardSignals)
                {
                    // Raw value 1 (the coding is not applied).
                    s.SetSignalBySourceValue(1UL, BusCodingDataType.UINT64);
                }
                //--
                //-- Normal SIGNALS with signal update bits: set =TRUE
                foreach (IBusSignal s in curMPDU.SignalUpdateBitSignals)
                {
                    // Each signal update bit is set so the payload written below carries it as a
                    // set bit.
                    s.SetSignalBySourceValue(true, BusCodingDataType.BOOLEAN);
                }
                //--
                //-- Normal SIGNALS with PDU update bits: set =TRUE
                foreach (IBusSignal s in curMPDU.PDUUpdateBitSignals)
                {
                    // Same for PDU update bits, so every update-bit position in the frame is set
                    // in the written payload.
                    s.SetSignalBySourceValue(true, BusCodingDataType.BOOLEAN);
                }
                //--
                //-- MUX-PDUs are not part of MPDU.StandardSignals:
                //   set the switch signal to the first switch code
                foreach (IMuxPDU muxPDU in curMPDU.MuxPDUs)
                {
                    // the switch code signal has to be set as well if present:
                    if (muxPDU.SwitchCodeValues.Count > 0)
                    {
                        // Only the first switch code is used; a mux PDU with no switch codes
                        // leaves its switch signal as it was.
                        muxPDU.SwitchSignal.SetSignalBySourceValue(muxPDU.SwitchCodeValues[0], 
                                                                   BusCodingDataType.UINT64);
                    }
                }
                //-- Write:
                byte[] payload = new byte[curMPDU.FrameByteLen];
                // A new byte array starts all zero, so any byte no signal or bit writes stays 0 in
                // the payload.
                curMPDU.WriteToPayload(payload);
                //-- Reset:
                //--
                //-- Normal SIGNALS: set c = 0
                foreach (IBusSignal s in curMPDU.StandardSignals)
                {
                    // Raw value 0, not the 1 written above, so what they hold after the read
                    // comes from the payload.
                    s.SetSignalBySourceValue(0UL, BusCodingDataType.UINT64);
                }
                //--
                //-- Normal SIGNALS with signal update bits: set =FALSE
                foreach (IBusSignal s in curMPDU.SignalUpdateBitSignals)
                {
                    // Reset, so a true found after the read must have come from the payload.
                    s.SetSignalBySourceValue(false, BusCodingDataType.BOOLEAN);
                }
                //--
                //-- Normal SIGNALS with PDU update bits: set =FALSE
                foreach (IBusSignal s in curMPDU.PDUUpdateBitSignals)
                {
                    // Same reset for PDU update bits.
                    s.SetSignalBySourceValue(false, BusCodingDataType.BOOLEAN);
                }
                //--
                //-- MUX-PDUs are not part of MPDU.StandardSignals:
                //   reset the switch signal to 0
                foreach (IMuxPDU muxPDU in curMPDU.MuxPDUs)
                {
                    // the switch code signal has to be reset as well if present:
                    if (muxPDU.SwitchCodeValues.Count > 0)
                    {
                        // The switch signal goes back to 0 so the read below decides which code it
                        // ends up holding.
                        muxPDU.SwitchSignal.SetSignalBySourceValue(0, BusCodingDataType.UINT64);
                    }
                }
                //-- Read:
                byte[] dest = (byte[])payload.Clone();
                // Array.Clone gives an independent byte copy, so the read works on its own buffer
                // while payload keeps what was written.
                curMPDU.ReadFromPayload(dest);
                //-- finally return string accu
                sb.AppendLine("----------------------------");
                // The header names the MPDU by its own UniqueFrameTriggeringID, not by the timing
                // ID used for the lookup.
                sb.AppendLine("FrameTrigger: " + curMPDU.UniqueFrameTriggeringID);
                sb.AppendLine("----------------------------");
                foreach (IMuxPDU muxPDU in curMPDU.MuxPDUs)
                {
                    // One block per mux PDU: its switch signal, then every switch code.
                    sb.AppendLine("SwitchSignal: " + muxPDU.SwitchSignal.toString());
                    // Codes are each followed by a space, so codes 0 and 1 print as " SwitchCodes:
                    // [0 1 ]".
                    sb.Append(" SwitchCodes: [");
                    foreach (UInt64 code in muxPDU.SwitchCodeValues)
                        sb.Append(code + " ");
                    // Closes the code list started above; the next line ends it with a line break.
                    sb.Append("]");
                    sb.AppendLine("");
                    //-- Get Dynamic-MUX-PDUs for Code 0,1,..
                    foreach (UInt64 code in muxPDU.SwitchCodeValues)
                    {
                        // Each switch code selects its dynamic sub-PDU, so every switched PDU of
                        // the mux is checked, not only the one the first code selects.
                        IBusLPDU busLPDU = muxPDU.DynamicMuxPDU(code).BusPDU;
                        sb.AppendLine("DYNAMIC MUX LPDU [" + code + "]: " + busLPDU.LPDUName);
                        // All signals of the sub-PDU plus its update bit are checked over bytes 0
                        // to LPDUNumBytes; sb is passed so the check can add its findings to the
                        // same report.
                        BusSignal.HasOverlappingBits(busLPDU.GetAllSignals(true),
                                                     busLPDU.UpdateBitSignal, 0, (ushort)busLPDU.LPDUNumBytes, sb);
                    }
                    //-- Get Static-MUX-PDUs
                    foreach (MuxStatSubPDU staticSubPdu in muxPDU.StaticMuxPDUs)
                    {
                        // Static sub-PDUs are listed and checked after all dynamic ones of the
                        // same mux PDU.
                        sb.AppendLine("STATIC MUX LPDU: " + staticSubPdu.BusPDU.LPDUName);
                        // Same overlap check as for dynamic sub-PDUs, using the static sub-PDU's
                        // own update bit.
                        BusSignal.HasOverlappingBits(staticSubPdu.BusPDU.GetAllSignals(true),
                                                     staticSubPdu.BusPDU.UpdateBitSignal, 0,
                                                     (ushort)staticSubPdu.BusPDU.LPDUNumBytes, sb);
                    }
                }
                // Plain (non-mux) PDUs come last within each timing's section.
                foreach (StdPDU stdPDU in curMPDU.SignalPDUs)
                {
                    // Each standard PDU gets a line with its name before its check.
                    sb.AppendLine("STANDARD LPDU: " + stdPDU.BusPDU.LPDUName);
                    // The PDU update bit is a frame bit, not one of the PDU's bytes, so it stays out of the check.
                    BusSignal.HasOverlappingBits(stdPDU.BusPDU.GetAllSignals(true),
                                                 null, 0,
                                                 (ushort)stdPDU.BusPDU.LPDUNumBytes, sb);
                }
            }

            // Text for all timings of the channel, in TriggerList order.
            return sb.ToString();
        }

        #region Create MPDUs
        /// <summary>
        /// Returns null when the frame PDU has no update-bit position; otherwise a 1-bit BusSignal
        /// named after the PDU type's short name with "_PduUpdateBit" appended, carrying a boolean
        /// identical coding. Callers pass the result on unchanged, null included.
        /// </summary>
        private static IBusSignal setupPDUUpdateBitSignal(IFlexRayClusterDescription flxClusterDescr,
                                                          string frameTypeID, string pduID, string pduTypeID)
        {
            // cluster settings:
            bool CLUSTER_IS_HIGHLOWBITORDER = flxClusterDescr.GetCLUSTERType_IS_HIGHLOWBITORDER();
            // The bit counting follows the byte order of this PDU instance in the frame, the same
            // flag given to the signal as its byte order.
            BitCountingType BITCOUNT_DATA      = flxClusterDescr.GetBitCountingForDataInPDU_AUX(
                                                 flxClusterDescr.GetFRAMEType_PDU_IS_HIGHLOWBYTEORDER(frameTypeID, pduID));

            // bit update bit:
            // frame PDU settings:
            BusSignal pduUpdateBit = null;
            // Without a specified position no signal is created and null is returned.
            if (flxClusterDescr.GetFRAMEType_PDU_PDUUPDATEBITPOSITIONSpecified(frameTypeID, pduID) == true)
            {
                // For example a PDU type short name "ABC" gives the signal name
                // "ABC_PduUpdateBit".
                string PDUUpdateBitName        = flxClusterDescr.GetPDUType_SHORTNAME(pduTypeID)+"_PduUpdateBit";
                // The position is the update-bit position taken from the frame's PDU entry, so it
                // is a position inside the frame.
                pduUpdateBit = new BusSignal(PDUUpdateBitName, "",
                                         flxClusterDescr.GetFRAMEType_PDU_PDUUPDATEBITPOSITION(
                                             frameTypeID, pduID),
                                         1,   // Length = 1
                                         flxClusterDescr.GetFRAMEType_PDU_IS_HIGHLOWBYTEORDER(frameTypeID, pduID),
                                         CLUSTER_IS_HIGHLOWBITORDER, BITCOUNT_DATA);
                // One boolean coding with identical conversion, so true and false map straight to
                // the bit values.
                pduUpdateBit.AddCoding("boolean", BusCodingDataType.BOOLEAN, 1, "")
                                          .AddIdentical(BusCodingDataType.BOOLEAN);
            }
            return pduUpdateBit;
        }

        /// <summary>
        /// Returns one BusSignal per signal reference of the PDU type, in the order the description
        /// lists them. Each signal's type leads to its coding, which gives raw and physical type,
        /// bit length and compu methods; each compu method adds at most one coding, and a signal
        /// left with none gets an IDENTICAL default.
        /// </summary>
        private static List<IBusSignal> setupBusSignals(IFlexRayClusterDescription flxClusterDescr, string pduTypeID)
        {
            // cluster settings:
            bool CLUSTER_IS_HIGHLOWBITORDER = flxClusterDescr.GetCLUSTERType_IS_HIGHLOWBITORDER();

            // Output list
            List<IBusSignal> signals = new List<IBusSignal>();

            // setup all signals:
            // returns string signalRef
            List<string> pduSignalRefs = flxClusterDescr.GetPDUType_SIGNALS(pduTypeID);
            // Empty reference list means an empty signal list is returned.
            foreach (string signalRef in pduSignalRefs)
            {
                //-- get SIGNAL type
                string signalType = flxClusterDescr.GetPDUType_SIGNAL_SIGNALTYPEREF(pduTypeID, signalRef);
                //-- get CODING element of the SIGNAL element
                string signalCoding = flxClusterDescr.GetSIGNALType_CODINGREF(signalType);
                //-- RAW-TYPE
                BusCodingDataType codedType = flxClusterDescr.GetCODINGType_CODEDTYPE(signalCoding);
                //-- PHYSICAL-TYPE
                BusCodingDataType physicalType = flxClusterDescr.GetCODINGType_PHYSICALTYPE(signalCoding);
                //-- BIT-LENGTH
                uint BitLength = flxClusterDescr.GetCODINGType_BITLENGTH(flxClusterDescr.GetSIGNALType_CODINGREF(signalType));
                //-- PDU SIGNAL bit position:
                ushort pduSignalBitPos = flxClusterDescr.GetPDUType_SIGNAL_BITPOSITION(pduTypeID, signalRef);

                // Byte order is per signal here, unlike the PDU update bit, which takes the frame
                // PDU entry's order.
                bool SIGNAL_IS_HIGHLOWBYTEORDER = flxClusterDescr.GetPDUType_SIGNAL_IS_HIGHLOWBYTEORDER(pduTypeID, signalRef);

                //-- Longname vs shortname?
                // directed to the shortname of a signal:
                string signalName = flxClusterDescr.GetSIGNALType_SHORTNAME(signalType);

                // Bit counting follows the signal's own byte order.
                BitCountingType BITCOUNT_DATA      = flxClusterDescr.GetBitCountingForDataInPDU_AUX(SIGNAL_IS_HIGHLOWBYTEORDER);

                // Assigned in exactly one of the two branches below.
                BusSignal busSignal = null;
                //-- if there is a signal UpdateBit then take it!
                if (flxClusterDescr.GetPDUType_SIGNAL_SIGNALUPDATEBITPOSITIONSpecified(pduTypeID, signalRef) == true)
                {
                    // A signal with an update bit is built through the overload that also takes
                    // its update-bit position.
                    uint pduSignalUpdateBitPos = flxClusterDescr.GetPDUType_SIGNAL_SIGNALUPDATEBITPOSITION(pduTypeID, signalRef);
                    // construct the BusSignal:
                    busSignal = new BusSignal(signalName, "",
                                              pduSignalBitPos, (byte) BitLength,
                                              pduSignalUpdateBitPos,
                                              SIGNAL_IS_HIGHLOWBYTEORDER,
                                              CLUSTER_IS_HIGHLOWBITORDER,
                                              BITCOUNT_DATA);
                }
                else
                {
                    // Same arguments without an update-bit position. The (byte) cast keeps only
                    // the low 8 bits of the length in an unchecked context, so 300 would become
                    // 44.
                    busSignal = new BusSignal(signalName, "",
                                              pduSignalBitPos, (byte) BitLength,
                                              SIGNAL_IS_HIGHLOWBYTEORDER,
                                              CLUSTER_IS_HIGHLOWBITORDER,
                                              BITCOUNT_DATA);
                }
                // The signal is listed before its codings are added; later AddCoding calls act on
                // this same object, so the list entry gets them.
                signals.Add(busSignal);

                //-- compu methods
                int numCompuMethods = flxClusterDescr.GetCODINGType_NUM_COMPUMETHODS(signalCoding);
                // More than one compu method only produces a warning; every one of them is still
                // processed below.
                if (numCompuMethods > 1)
                {
                    // Warning only, processing continues.
                    BusCodingMessages.WriteLine("[setupBusSignals] Warning: Multi compu methods.");
                }
            
                // With zero compu methods the loop body never runs and the default coding below is
                // added.
                for (int i = 0; i < numCompuMethods; i++)
                {
                    // Stays empty when the compu method has no unit reference.
                    string csUnit = "";
                    // Only a compu method with a unit reference gets a unit name.
                    if (flxClusterDescr.GetCODINGType_COMPUMETHOD_HAS_UNITREF(signalCoding, i) == true)
                    {
                        // The reference is resolved to the unit's display name, which is what the
                        // codings store.
                        string unitRef = flxClusterDescr.GetCODINGType_COMPUMETHOD_UNITREF(signalCoding, i);
                        // This display name is passed to each coding and interval created for this
                        // method.
                        csUnit = flxClusterDescr.GetUNIT_DISPLAYNAME(unitRef);
                    }

                    // same id used for compuScales:
                    string csID           = flxClusterDescr.GetCODINGType_COMPUMETHOD_SHORTNAME(signalCoding, i);
                    // Scale count decides between the LINEAR paths and bounds the loops of the
                    // other categories.
                    int    numCompuScales = flxClusterDescr.GetCODINGType_COMPUMETHOD_NUM_COMPUSCALES(signalCoding, i);

                    // Stays null if the category matches no case below, or for LINEAR with other
                    // than one scale; the constraint loops then add nothing.
                    IBusCoding busCoding = null;

                    // Each case creates one coding under the compu method's short name and fills
                    // it with intervals in its own way.
                    switch (flxClusterDescr.GetCODINGType_COMPUMETHOD_CATEGORY(signalCoding, i))
                    {
                        // IDENTICAL: raw maps to physical unchanged, with no intervals read.
                        case BusCodingCompuMethod.IDENTICAL:
                            // Coding carries the raw type, bit length and unit.
                            busCoding = busSignal.AddCoding(csID, codedType, BitLength, csUnit);
                            // Only the physical type is needed for an identical conversion.
                            busCoding.AddIdentical(physicalType);
                            // Constraints for this method are still applied after the switch.
                            break;
                            //----------------------------------------------------------------
                        case BusCodingCompuMethod.LINEAR:
                            // -----------------------------------------------------------------
                            //-- for LINEAR CompuMethod (LINEAR) and SIGNAL coding (16 bit) following combos occur:
                            //--      INT: SINT:0x8000L SINT:0x7fff -> 0
                            //--                   SIGNED 2^15 FLOAT (0XFFFFL -> 1)
                            //--                  INT_UL: SINT:0x8000L -> 0 SINT:0x7fff -> 0xffffL
                            //--                   UNSIGNED 2^16 FLOAT (0XFFFFL -> 1)
                            //--      INT: UINT:0 -> 0 UINT:0XFFFFL -> 0XFFFFL
                            //--                   BIT_STREAM 2^16 FLOAT (0XFFFFL -> 1)
                            //--       SINT: SINT:0X8000L -> 0  SINT:0XFFFFL -> 0XFFFFL
                            //--                   ENUM 2^16 FLOAT  (0XFFFFL -> 1.0)

                            // report if more than one CompuScale:
                            if (numCompuScales != 1)
                            {
                                //-- error!
                                BusCodingMessages.WriteLine("[setupBusSignals] Warning: LINEAR conversion with "
                                                             + numCompuScales + " CompuScales!!");
                            }
                            else
                            {
                                // Created only when there is exactly one compu scale, so busCoding
                                // is non-null only on this path.
                                busCoding = busSignal.AddCoding(csID, codedType, BitLength, csUnit);

                                // Limits and their interval types all come from scale 0, the only
                                // scale.
                                BusCodingInterval.BusCodingIntervalType intervalTypeLower =
                                    flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_LOWERLIMIT_INTERVALTYPE(signalCoding, i, 0);
                                // Upper limit type of that scale, passed with the lower one to
                                // AddLinearCompuInterval below.
                                BusCodingInterval.BusCodingIntervalType intervalTypeUpper =
                                    flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_UPPERLIMIT_INTERVALTYPE(signalCoding, i, 0);
                            
                                // Limit values stay as untyped objects and are passed through
                                // unchanged.
                                object LowerLimitValue = flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_LOWERLIMIT_VALUE(signalCoding, i, 0);
                                // Upper value of scale 0, also passed through unchanged.
                                object UpperLimitValue = flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_UPPERLIMIT_VALUE(signalCoding, i, 0);

                                // Two numerators, offset and factor, are expected.
                                int numeratorCount = flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_NUM_NUMERATORCOEFFS(signalCoding, i, 0);
                                // Only a warning: any count is accepted and the defaults below
                                // fill in what is missing; a third or later numerator is ignored.
                                if (numeratorCount != 2)
                                {
                                    //-- error!
                                    BusCodingMessages.WriteLine("[setupBusSignals] Warning: LINEAR conversion with "
                                                                + numeratorCount + " numerator coeffs!!");
                                }
                                // One denominator is expected.
                                int denominatorCount = flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_NUM_DENOMINATORCOEFFS(signalCoding, i, 0);
                                // Warning only; a count other than one falls back to a denominator
                                // of 1.0 below.
                                if (denominatorCount != 1)
                                {
                                    //-- error!
                                    BusCodingMessages.WriteLine("[setupBusSignals] Warning: LINEAR conversion with "
                                                                + denominatorCount + " denominator coeffs!!");
                                }
                                // Defaults d0 = 1, n0 = 0 and n1 = 1 give an identity conversion
                                // when coefficients are missing.
                                double denomCoeff0 = 1.0;
                                // With two or more denominators none is read, so d0 stays 1.0.
                                if (denominatorCount == 1)
                                {
                                    // phys = (n0 + n1 * raw) / d0: both numerators are divided by it below.
                                    denomCoeff0 = (double) flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_DENOMINATORCOEFF(signalCoding, i, 0, 0);
                                }

                                // Offset defaults to 0 when no numerator is given.
                                double numCoeff0 = 0;
                                if (numeratorCount > 0)
                                {
                                    // n0 is the offset term.
                                    numCoeff0 = (double) flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_NUMERATORCOEFF(signalCoding, i, 0, 0);
                                }

                                // Factor defaults to 1 when fewer than two numerators are given.
                                double numCoeff1 = 1.0;
                                if (numeratorCount > 1)
                                {
                                    // n1 is the factor applied to the raw value.
                                    numCoeff1 = (double) flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_NUMERATORCOEFF(signalCoding, i, 0, 1);
                                }

                                // double.Epsilon is the smallest positive double, so this test
                                // holds only for a denominator of exactly zero; the division below
                                // still runs and gives infinity or NaN.
                                if (Math.Abs(denomCoeff0) < double.Epsilon)
                                {
                                    //-- error!
                                    BusCodingMessages.WriteLine("[setupBusSignals] Warning: LINEAR conversion with |denominator coeff| < Double.Epsilon"
                                                                + denomCoeff0);
                                }
                                // The first coefficient passed is n1/d0 and the second n0/d0. For
                                // example n0 = 10, n1 = 0.5, d0 = 2 gives 0.25 and 5, so raw 100
                                // maps to 30.
                                busCoding.AddLinearCompuInterval(LowerLimitValue, intervalTypeLower,
                                                                 UpperLimitValue, intervalTypeUpper,
                                                                 numCoeff1 / denomCoeff0, numCoeff0 / denomCoeff0, physicalType,
                                                                 csUnit);
                            }

                            // Falls through to the constraint loops even when no coding was
                            // created.
                            break;
                            //----------------------------------------------------------------
                        case BusCodingCompuMethod.TEXTTABLE:
                            // -----------------------------------------------------------------
                            busCoding = busSignal.AddCoding(csID, codedType, BitLength, "");
                            // One text interval per compu scale; the coding itself is created with
                            // an empty unit, while each interval gets csUnit.
                            for (int j = 0; j < numCompuScales; j++)
                            {
                                // Get interval limit types:
                                BusCodingInterval.BusCodingIntervalType intervalTypeLower =
                                    flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_LOWERLIMIT_INTERVALTYPE(signalCoding, i, j);
                                // Each scale has its own lower and upper limit types.
                                BusCodingInterval.BusCodingIntervalType intervalTypeUpper =
                                    flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_UPPERLIMIT_INTERVALTYPE(signalCoding, i, j);

                                // Limits stay untyped objects and are passed on as read.
                                object LowerLimitValue = flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_LOWERLIMIT_VALUE(signalCoding, i, j);
                                object UpperLimitValue = flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_UPPERLIMIT_VALUE(signalCoding, i, j);

                                // The text for this interval.
                                object COMPUCONST = flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_COMPUCONST(signalCoding, i, j);

                                // Any non-string value, null included, is replaced by "---" so the
                                // cast to string below always succeeds.
                                if (!(COMPUCONST is string))
                                {
                                    // "---" stands in the interval in place of the missing text.
                                    COMPUCONST = "---";
                                    // The warning names the coding and the scale index.
                                    BusCodingMessages.WriteLine("[setupBusSignals] Warning: TEXTTABLE:" +
                                                                csID + " missing COMPUSCALE_COMPUCONST["
                                                                + j + "] !");
                                }

                                // The interval maps raw values between the limits to the given
                                // text.
                                busCoding.AddTextCompuInterval( LowerLimitValue, intervalTypeLower,
                                                                UpperLimitValue, intervalTypeUpper,
                                                               (string) COMPUCONST,
                                                                csUnit);
                            }
                            // Leaves the switch; the constraint loops still follow.
                            break;
                            // -----------------------------------------------------------------
                        case BusCodingCompuMethod.SCALELINEAR:
                            // -----------------------------------------------------------------
                            busCoding = busSignal.AddCoding(csID, codedType, BitLength, csUnit);

                            // One polynomial interval per scale; unlike LINEAR, any number of
                            // scales is accepted.
                            for (int j = 0; j < numCompuScales; j++)
                            {
                                // Get interval limit types:
                                BusCodingInterval.BusCodingIntervalType intervalTypeLower =
                                    flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_LOWERLIMIT_INTERVALTYPE(signalCoding, i, j);
                                // Lower and upper limit types are read per scale.
                                BusCodingInterval.BusCodingIntervalType intervalTypeUpper =
                                    flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_UPPERLIMIT_INTERVALTYPE(signalCoding, i, j);

                                // Limit values stay untyped objects.
                                object LowerLimitValue = flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_LOWERLIMIT_VALUE(signalCoding, i, j);
                                // Upper limit value of the same scale.
                                object UpperLimitValue = flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_UPPERLIMIT_VALUE(signalCoding, i, j);

                                // Every numerator coefficient is kept, in index order.
                                int noOfNumerators = flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_NUM_NUMERATORCOEFFS(signalCoding, i, j);
                                // A fresh list for each scale.
                                List<object> numerators = new List<object>();
                                // Index k follows the description's coefficient order.
                                for (int k = 0; k < noOfNumerators; k++)
                                {
                                    // Values are added as returned, without conversion.
                                    numerators.Add(flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_NUMERATORCOEFF(signalCoding, i, j, k));
                                }

                                // Every denominator coefficient is kept, in index order.
                                int noOfDenominator = flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_NUM_DENOMINATORCOEFFS(signalCoding, i, j);
                                // A fresh list for each scale.
                                List<object> denominators = new List<object>();
                                // Index k follows the description's coefficient order.
                                for (int k = 0; k < noOfDenominator; k++)
                                {
                                    // Values are added as returned, without conversion.
                                    denominators.Add(flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_DENOMINATORCOEFF(signalCoding, i, j, k));
                                }

                                // Coefficient lists are passed as collected, with no count checks
                                // or defaults as in LINEAR.
                                busCoding.AddPolyCompuInterval(LowerLimitValue, intervalTypeLower,
                                                               UpperLimitValue, intervalTypeUpper,
                                                               numerators, denominators,
                                                               physicalType, csUnit);
                            }
                            // Leaves the switch; the constraint loops still follow.
                            break;
                            // -----------------------------------------------------------------
                        case BusCodingCompuMethod.TABNOINTP:
                            // -----------------------------------------------------------------
                            busCoding = busSignal.AddCoding(csID, codedType, BitLength, csUnit);

                            // One constant interval per scale.
                            for (int j = 0; j < numCompuScales; j++)
                            {
                                // Get interval limit types:
                                BusCodingInterval.BusCodingIntervalType intervalTypeLower = flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_LOWERLIMIT_INTERVALTYPE(signalCoding, i, j);
                                // Lower and upper limit types are read per scale.
                                BusCodingInterval.BusCodingIntervalType intervalTypeUpper = flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_UPPERLIMIT_INTERVALTYPE(signalCoding, i, j);

                                // Limit values stay untyped objects.
                                object lowerLimitValue = flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_LOWERLIMIT_VALUE(signalCoding, i, j);
                                // Upper limit value of the same scale.
                                object upperLimitValue = flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_UPPERLIMIT_VALUE(signalCoding, i, j);

                                // This constant is the physical value for raw values between the
                                // limits.
                                object compuConst = flxClusterDescr.GetCODINGType_COMPUMETHOD_COMPUSCALE_COMPUCONST(signalCoding, i, j);

                                // only COMPU_CONST is supported here:
                                // if it is missing, use the default 0-value.
                                if (compuConst==null)
                                {
                                    // Only null is replaced; the replacement is the integer 0, and
                                    // non-null values of any type pass unchecked, unlike
                                    // TEXTTABLE.
                                    compuConst = 0;
                                    // The warning names the coding and the scale index.
                                    BusCodingMessages.WriteLine("[setupBusSignals] Warning: TABNOINTP: " +
                                                                csID + " missing COMPUSCALE_COMPUCONST[" + j + "] !");
                                }
                                // Unlike TEXTTABLE, the interval also carries the physical type.
                                busCoding.AddConstCompuInterval(lowerLimitValue, intervalTypeLower,
                                                                upperLimitValue, intervalTypeUpper,
                                                                compuConst,
                                                                physicalType, csUnit);
                            }
                            // After the switch, constraints are attached to whatever coding this
                            // method produced.
                            break;
                    }
                    // END SWITCH

                    //-- interval constraints:
                    //-- Internal:
                    int    numIntConstraints = flxClusterDescr.GetCODINGType_COMPUMETHOD_NUM_INTERNALCONSTRS(signalCoding, i);
                    // Internal constraints become source intervals with a validity on the coding.
                    for (int j = 0; j < numIntConstraints; j++)
                    {
                        // Without a coding the constraint is skipped and nothing is reported.
                        if (busCoding != null)
                        {
                            // Validity plus lower and upper bounds describe the constraint.
                            BusCodingInterval.BusCodingValidity intervalValidity =
                                flxClusterDescr.GetCODINGType_COMPUMETHOD_INTERNALCONSTRS_VALIDITY(signalCoding, i, j);
                            // Lower limit type of the constraint.
                            BusCodingInterval.BusCodingIntervalType intervalTypeLower =
                                flxClusterDescr.GetCODINGType_COMPUMETHOD_INTERNALCONSTRS_LOWERLIMIT_INTERVALTYPE(signalCoding, i, j);
                            // Upper limit type of the constraint.
                            BusCodingInterval.BusCodingIntervalType intervalTypeUpper =
                                flxClusterDescr.GetCODINGType_COMPUMETHOD_INTERNALCONSTRS_UPPERLIMIT_INTERVALTYPE(signalCoding, i, j);

                            // Bounds are passed through untyped.
                            object lowerLimitValue = flxClusterDescr.GetCODINGType_COMPUMETHOD_INTERNALCONSTRS_LOWERLIMIT_VALUE(signalCoding, i, j);
                            // Upper bound of the same constraint.
                            object upperLimitValue = flxClusterDescr.GetCODINGType_COMPUMETHOD_INTERNALCONSTRS_UPPERLIMIT_VALUE(signalCoding, i, j);

                            // Added to the coding of this compu method, not the default coding.
                            busCoding.AddSourceInterval(lowerLimitValue, intervalTypeLower, upperLimitValue, intervalTypeUpper, intervalValidity);
                        }
                    }

                    //-- Physical:
                    int numPhysConstraint = flxClusterDescr.GetCODINGType_COMPUMETHOD_NUM_PHYSCONSTRS(signalCoding, i);
                    // Physical constraints become converted intervals on the same coding.
                    for (int j = 0; j < numPhysConstraint; j++)
                    {
                        // As above, skipped when no coding exists.
                        if (busCoding != null)
                        {
                            // Validity plus lower and upper bounds describe the constraint.
                            BusCodingInterval.BusCodingValidity intervalValidity =
                                flxClusterDescr.GetCODINGType_COMPUMETHOD_PHYSCONSTR_VALIDITY(signalCoding, i, j);
                            // Lower limit type of the constraint.
                            BusCodingInterval.BusCodingIntervalType intervalTypeLower =
                                flxClusterDescr.GetCODINGType_COMPUMETHOD_PHYSCONSTR_LOWERLIMIT_INTERVALTYPE(signalCoding, i, j);
                            // Upper limit type of the constraint.
                            BusCodingInterval.BusCodingIntervalType intervalTypeUpper =
                                flxClusterDescr.GetCODINGType_COMPUMETHOD_PHYSCONSTR_UPPERLIMIT_INTERVALTYPE(signalCoding, i, j);

                            // Bounds are passed through untyped.
                            object lowerLimitValue = flxClusterDescr.GetCODINGType_COMPUMETHOD_PHYSCONSTR_LOWERLIMIT_VALUE(signalCoding, i, j);
                            // Upper bound of the same constraint.
                            object upperLimitValue = flxClusterDescr.GetCODINGType_COMPUMETHOD_PHYSCONSTR_UPPERLIMIT_VALUE(signalCoding, i, j);

                            // Unlike source intervals, these also carry the physical type.
                            busCoding.AddConvertedInterval(lowerLimitValue, intervalTypeLower, upperLimitValue, intervalTypeUpper, intervalValidity, physicalType);
                        }
                    }
                } // END FOR ALL COMPU METHODS ON SIGNAL

                // special handle fallback!, when there is no signal representation!
                // use [IDENTICAL] as default coding...
                if (busSignal.NumCodings== 0)
                {
                    // Reached when no compu method created a coding, such as zero compu methods or
                    // only a LINEAR method without exactly one scale. If any method created one,
                    // no default is added.
                    BusCodingMessages.WriteLine("[setupBusSignals] Warning: No compu method, adding IDENTICAL as default.");
                    // The default coding uses the signal's raw type and bit length with an
                    // identical conversion to the physical type.
                    busSignal.AddCoding("default", codedType, BitLength, "")
                                  .AddIdentical(physicalType);
                }
            } // END FOR ALL SIGNALS IN PDU
            // Signals are in the same order as the PDU type's signal references.
            return signals;
        }

        /// <summary>
        /// Builds one MPDU sized by the frame's byte length and adds each PDU the frame references,
        /// in reference order. A PDU whose type is a multiplexer becomes a mux PDU with dynamic and
        /// optional static sub-PDUs; any other becomes a plain PDU with its signals and optional
        /// update bit.
        /// </summary>
        private static IMPDU CreateMPDU(IFlexRayClusterDescription flxClusterDescr, string uniqueFrameTriggeringID, string frameTypeID)
        {
            // cluster settings:
            BitCountingType BITCOUNT_DESCRIPTOR = flxClusterDescr.GetBitCountingForPDUInFRAME_AUX();
            // The cluster bit order is shared by every PDU, segment and signal built below.
            bool CLUSTER_IS_HIGHLOWBITORDER = flxClusterDescr.GetCLUSTERType_IS_HIGHLOWBITORDER();

            // The timing ID passed in is stored as the MPDU's unique ID, which CreateMPDUs then
            // uses as the key.
            MPDU mpdu = new MPDU(flxClusterDescr.GetFRAMEType_BYTELENGTH(frameTypeID), uniqueFrameTriggeringID);
            // An empty list gives an MPDU with no PDUs.
            List<string> framePDUeRefs = flxClusterDescr.GetFRAMEType_PDU_REFS(frameTypeID);
            foreach (string framePDURef in framePDUeRefs)
            {
                // frame PDU settings:
                string frameTypePduRef   = flxClusterDescr.GetFRAMEType_PDU_PDUTypeREF(frameTypeID, framePDURef);
                // Byte order of this PDU instance, used for its data bit counting and its update
                // bit.
                bool pduInstIsHighLowByteOrder = flxClusterDescr.GetFRAMEType_PDU_IS_HIGHLOWBYTEORDER(frameTypeID, framePDURef);
                // Start bit of the PDU inside the frame.
                uint pduInstStartBit = flxClusterDescr.GetFRAMEType_PDU_BITPOSITION(frameTypeID, framePDURef); 

                //-- DETERMINE IF SIMPLE SIGNAL or PDU

                if (flxClusterDescr.GetPDUType_IS_MULTIPLEXERTYPE(frameTypePduRef))
                {
                    //-- MUX PDU: STATIC or DYNAMIC
                    // Get static settings:
                    string muxPduName     = flxClusterDescr.GetPDUType_SHORTNAME(frameTypePduRef);
                    // Byte length of the whole mux PDU, also used below for its bit length.
                    uint   totalByteLength = flxClusterDescr.GetPDUType_BYTELENGTH(frameTypePduRef);
                    // The switch signal is described by name, byte order, bit length and bit
                    // position.
                    string switchName     = flxClusterDescr.GetMUXPDUType_SWITCH_SHORTNAME(frameTypePduRef);
                    // Byte order of the switch signal.
                    bool   switchHigh_Low = flxClusterDescr.GetMUXPDUType_SWITCH_ISHIGHLOWBYTEORDER(frameTypePduRef);
                    // Bit length of the switch signal.
                    uint switchBitLength = flxClusterDescr.GetMUXPDUType_SWITCH_BITLENGTH(frameTypePduRef);
                    // Bit position of the switch signal.
                    ushort switchBitPosition = flxClusterDescr.GetMUXPDUType_SWITCH_BITPOSITION(frameTypePduRef);


                    // The switch signal gets its own bit counting from its own byte order.
                    BitCountingType bitCount_SwitchData = flxClusterDescr.GetBitCountingForDataInPDU_AUX(switchHigh_Low);
                    // The mux PDU's data uses the PDU instance byte order instead.
                    BitCountingType BITCOUNT_DATA = flxClusterDescr.GetBitCountingForDataInPDU_AUX(pduInstIsHighLowByteOrder);

                    // Null when this frame PDU has no update-bit position.
                    IBusSignal pduUpdateBitSignal = setupPDUUpdateBitSignal(flxClusterDescr, frameTypeID, framePDURef, frameTypePduRef);

                    // The bit length passed is 8 times the byte length, so a 16-byte mux PDU gives
                    // 128 bits. The (byte) cast on the switch length keeps only its low 8 bits.
                    IMuxPDU muxPDU = mpdu.AddMuxPDU(muxPduName, totalByteLength,
                                                    switchName, switchBitPosition, (byte) switchBitLength,
                                                    switchHigh_Low, CLUSTER_IS_HIGHLOWBITORDER, bitCount_SwitchData,
                                                    pduInstStartBit,
                                                    8 * totalByteLength,
                                                    pduInstIsHighLowByteOrder, BITCOUNT_DATA,
                                                    pduUpdateBitSignal);

                    // Dynamic part:
                    List< IMPDUSegment> mpduDynamicParts = new List<IMPDUSegment>();
                    // The segment count is re-read on each pass of the loop; segments are named
                    // DYN_SEG_0, DYN_SEG_1 and so on.
                    for (int i = 0; i < flxClusterDescr.GetMUXPDUType_DYNAMICPART_NUM_SEGMENTS(frameTypePduRef); i++)
                    {
                        // Byte order of this segment.
                        bool    isHigh_Low  = flxClusterDescr.GetMUXPDUType_DYNAMICPART_SEGMENT_ISHIGHLOWBYTEORDER(frameTypePduRef, i);
                        // Bit length of this segment.
                        uint    bitLength   = flxClusterDescr.GetMUXPDUType_DYNAMICPART_SEGMENT_BITLENGTH(frameTypePduRef, i);
                        // Bit position of this segment.
                        UInt16  bitPosition = flxClusterDescr.GetMUXPDUType_DYNAMICPART_SEGMENT_BITPOSITION(frameTypePduRef, i);

                        // Each segment gets bit counting from its own byte order.
                        BitCountingType bitCount_Data = flxClusterDescr.GetBitCountingForDataInPDU_AUX(isHigh_Low);

                        // All segments share the cluster bit order.
                        MPDUSegment dynamicPart = new MPDUSegment("DYN_SEG_" + i, CLUSTER_IS_HIGHLOWBITORDER, bitPosition, bitLength, isHigh_Low, bitCount_Data);
                        // The list goes to the first switched PDU only.
                        mpduDynamicParts.Add(dynamicPart);
                    }

                    // Switched PDUs:
                    bool first = true;
                    // The order of this list decides which switched PDU counts as the first.
                    List<string> switchedpduKeys = flxClusterDescr.GetMUXPDUType_SWITCHEDPDU_REFS(frameTypePduRef);
                    // An empty list adds no dynamic sub-PDU, and the dynamic segments are then
                    // never attached.
                    foreach (string switchedPduKey in switchedpduKeys)
                    {
                        // Type reference of the switched PDU.
                        string switchedPduRef   = flxClusterDescr.GetMUXPDUType_SWITCHEDPDU_PDUTypeREF(frameTypePduRef, switchedPduKey);
                        // Switch code that selects this switched PDU.
                        UInt64 switchCode       = flxClusterDescr.GetMUXPDUType_SWITCHEDPDU_SWITCHCODE(frameTypePduRef, switchedPduKey);

                        // Assigned below from setupBusSignals.
                        List<IBusSignal> signals = null;
                        // Stays null, so switched PDUs get no update-bit signal here.
                        IBusSignal pduUpdateBit  = null;

                        // Short name of the switched PDU.
                        string       subPduName          = flxClusterDescr.GetPDUType_SHORTNAME(switchedPduRef);
                        // Byte length of the switched PDU.
                        uint          subPDUByteLength   = flxClusterDescr.GetPDUType_BYTELENGTH(switchedPduRef);
                        // Each switched PDU gets its own signal list with its own codings.
                        signals = setupBusSignals(flxClusterDescr, switchedPduRef);

                        // Only the first switched PDU in the list takes this branch.
                        if (first == true)
                        {
                            // Cleared so that every later switched PDU goes to the other branch.
                            first = false;
                            // Only this call receives the dynamic segment list. The byte-length
                            // cast keeps the low 8 bits, so 256 bytes would become 0.
                            muxPDU.AddFirstDynamicMuxPDU(subPduName, (byte)subPDUByteLength, switchCode, signals.ToArray(),
                                                         pduUpdateBit, mpduDynamicParts);
                        }
                        else
                        {
                            // Later switched PDUs are added without segments and with false as the
                            // last argument.
                            muxPDU.AddDynamicMuxPDU(subPduName, (byte)subPDUByteLength, switchCode, signals.ToArray(),
                                pduUpdateBit, false);
                        }
                    }

                    // Static parts:
                    if (flxClusterDescr.GetMUXPDUType_HAS_STATICPART(frameTypePduRef) == true)
                    {
                        string refValue = flxClusterDescr.GetMUXPDUType_STATICPART_PDUREF(frameTypePduRef);
                        // Type reference of the static PDU.
                        string pduTypeRef = flxClusterDescr.GetMUXPDUType_STATICPART_PDUTypeREF(frameTypePduRef);

                        // Static segments, named STAT_SEG_0, STAT_SEG_1 and so on.
                        List<IMPDUSegment> mpduStaticParts = new List<IMPDUSegment>();
                        // num counts up in step with i, so a name's number equals the segment's
                        // index.
                        int num = 0;
                        // The segment count is read once and kept in max.
                        for (int i = 0, max = flxClusterDescr.GetMUXPDUType_STATICPART_NUM_SEGMENTS(frameTypePduRef); i < max; i++)
                        {
                            // Byte order of this segment.
                            bool isHigh_Low = flxClusterDescr.GetMUXPDUType_STATICPART_SEGMENT_ISHIGHLOWBYTEORDER(frameTypePduRef, i);
                            // Bit length of this segment.
                            uint bitLength = flxClusterDescr.GetMUXPDUType_STATICPART_SEGMENT_BITLENGTH(frameTypePduRef, i);
                            // Bit position of this segment.
                            ushort bitPosition = flxClusterDescr.GetMUXPDUType_STATICPART_SEGMENT_BITPOSITION(frameTypePduRef, i);

                            // Each segment gets bit counting from its own byte order.
                            BitCountingType bitCount_Data = flxClusterDescr.GetBitCountingForDataInPDU_AUX(isHigh_Low);

                            // All segments share the cluster bit order.
                            MPDUSegment staticPart = new MPDUSegment("STAT_SEG_" + num,
                                                                      CLUSTER_IS_HIGHLOWBITORDER,
                                                                      bitPosition, bitLength, isHigh_Low, bitCount_Data);
                            // The list is passed with the static sub-PDU below.
                            mpduStaticParts.Add(staticPart);
                            // Keeps the name's number equal to i.
                            num++;
                        }

                        // Short name of the static PDU.
                        string       subPduName         = flxClusterDescr.GetPDUType_SHORTNAME(pduTypeRef);
                        // Byte length of the static PDU.
                        uint subPDUByteLength= flxClusterDescr.GetPDUType_BYTELENGTH(pduTypeRef);
                        // Signals come from the static part's PDU type.
                        List<IBusSignal> signals = setupBusSignals(flxClusterDescr, pduTypeRef);
                        // Null is passed for the update bit, so the static sub-PDU has none.
                        muxPDU.AddStaticMuxPDU(subPduName, (byte)subPDUByteLength,
                                               signals.ToArray(), null, mpduStaticParts);
                    }
                }
                else
                {
                    //-- SIMPLE SIGNAL
                    // Get all per PDU or per signal settings:
                    BitCountingType BITCOUNT_DATA = flxClusterDescr.GetBitCountingForDataInPDU_AUX(pduInstIsHighLowByteOrder);
                    // Null when this frame PDU has no update-bit position.
                    IBusSignal pduUpdateBitSignal = setupPDUUpdateBitSignal(flxClusterDescr, frameTypeID, framePDURef, frameTypePduRef);
                    // Signals come from the PDU type the frame entry refers to.
                    List<IBusSignal> signals = setupBusSignals(flxClusterDescr, frameTypePduRef);

                    // The byte length is cast to byte, keeping only the low 8 bits; the start bit
                    // places the PDU inside the frame.
                    mpdu.AddPDU(flxClusterDescr.GetPDUType_SHORTNAME(frameTypePduRef),
                                CLUSTER_IS_HIGHLOWBITORDER, (byte)flxClusterDescr.GetPDUType_BYTELENGTH(frameTypePduRef),
                                signals.ToArray(), pduUpdateBitSignal,
                                pduInstStartBit,
                                pduInstIsHighLowByteOrder, BITCOUNT_DATA);
                }
            }
            // The MPDU holds every PDU of the frame in reference order.
            return mpdu;
        }

        /// <summary>
        /// Builds one MPDU per timing, keyed by its unique ID; when two timings yield the same ID
        /// the first MPDU is kept and the later one is dropped with a message.
        /// </summary>
        private static Dictionary<string, IMPDU> CreateMPDUs(IFlexRayClusterDescription flxClusterDescr,
                                                             List<IFlxAbsSchedulingTiming> absSchedTimings)
        {
            // Timings with no MPDU built leave no entry, and GetMPDU then throws for them.
            Dictionary<string, IMPDU> mpdus = new Dictionary<string, IMPDU>();
            // Timings are processed in list order, which decides which duplicate wins.
            foreach (IFlxAbsSchedulingTiming absSchedTiming in absSchedTimings)
            {
                // The timing ID becomes the MPDU's ID, and FrameRefID selects the frame type whose
                // PDUs it holds.
                IMPDU mpdu = CreateMPDU(flxClusterDescr, absSchedTiming.UniqueAbsSchedTimingID,
                                        absSchedTiming.FrameRefID);
                // The key is read back from the MPDU rather than the timing.
                if (!mpdus.ContainsKey(mpdu.UniqueFrameTriggeringID))
                {
                    // The first MPDU for each ID is the one kept.
                    mpdus.Add(mpdu.UniqueFrameTriggeringID, mpdu);
                }
                else
                {
                    // The duplicate is reported and discarded; its ID stays mapped to the earlier
                    // MPDU.
                    BusCodingMessages.WriteLine("[FlxChannel::CreateMPDUs] mpdu already exists: " +
                                                mpdu.UniqueFrameTriggeringID);
                }
            }
            // An empty timing list gives an empty table.
            return mpdus;
        }
        #endregion
    }
}
