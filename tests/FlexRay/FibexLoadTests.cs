/*
 * Loads the FlexRay cluster of a sample FIBEX 3 file through Fibex_3_FlexRayClusterDescription and
 * checks what its getters return: cluster timing and bit counting, channels, ECUs and controllers,
 * frame triggerings with their absolute schedules, frames, PDUs, multiplexed PDUs, signals and
 * codings. Each test writes a temp copy with FibexSample, some after text replacements that add or
 * change one element to check a single rule. The description keeps an InfoStack filled during the
 * load and a WarningStack that getters append to, and it can copy itself for another cluster of
 * the same file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.BusCodingLib;
using static torneTec.BusCodingLib.BusCoding;
using torneTec.BusCodingLib.FlexRay;
using torneTec.BusCodingLib.FlexRay.Fibex3;
using Xunit;
using static BusNavigator.Tests.FlexRay.FibexSample;

namespace BusNavigator.Tests.FlexRay
{
    /// <summary>Loading a FlexRay cluster of a FIBEX 3 file.</summary>
    public class FibexLoadTests
    {
        /// <summary>
        /// Both constructors, by cluster ID and by index 0, reach the same cluster of the
        /// one-cluster sample.
        /// </summary>
        [Fact]
        public void LoadsByIdAndByIndex_AndAnUnknownIdFailsInInit()
        {
            string path = FibexSample.Write();
            var byId = new Fibex_3_FlexRayClusterDescription(path, "CL1");
            var byIndex = new Fibex_3_FlexRayClusterDescription(path, 0);
            Assert.Equal("CL1", byId.ClusterID);
            Assert.Equal("CL1", byIndex.ClusterID);
            Assert.Equal("PRJ", byIndex.ProjectID);
            // GetNumClusters is a property; the CAN-cluster test below shows that it counts only
            // FlexRay clusters.
            Assert.Equal(1, byId.GetNumClusters);
            // The constructor's precondition: an ID not in the file leaves clusterID null and init throws.
            Assert.ThrowsAny<ArgumentException>(() => new Fibex_3_FlexRayClusterDescription(path, "NOPE"));
        }

        [Fact]
        public void ClusterParametersAndBitCounting()
        {
            // Load() with no replacements reads cluster index 0 of the unchanged sample.
            var d = Load();
            Assert.Equal("FR_Cluster", d.GetCLUSTERType_SHORTNAME());
            Assert.Equal(1, d.GetCLUSTERType_MACROTICK());
            Assert.Equal(24, d.GetCLUSTERType_STATICSLOT());
            Assert.Equal(60, d.GetCLUSTERType_NUMBEROFSTATICSLOTS());
            Assert.Equal(5000, d.GetCLUSTERType_CYCLE());
            Assert.Equal(8, d.GetCLUSTERType_PAYLOADLENGTHSTATIC());
            Assert.False(d.GetCLUSTERType_IS_HIGHLOWBITORDER());
            // The slot length in µs is STATICSLOT times MACROTICK: 24 macroticks × 1 µs = 24.
            Assert.Equal(24, d.GetCLUSTERType_Slot_µs_AUX());
            // The sample uses sawtooth counting with low-high bit order; PDUs in a frame count
            // sawtooth-LSB, and data in a PDU counts sawtooth-MSB only when true is passed.
            Assert.Equal(BitCountingType.SawtoothLSB, d.GetBitCountingForPDUInFRAME_AUX());
            Assert.Equal(BitCountingType.SawtoothLSB, d.GetBitCountingForDataInPDU_AUX(false));
            Assert.Equal(BitCountingType.SawtoothMSB, d.GetBitCountingForDataInPDU_AUX(true));
        }

        [Fact]
        public void FractionalMacrotickIsNotTruncatedInTheSlotLength()
        {
            // With a macrotick of 1.375 the slot is 24 × 1.375 = 33 µs; reading the macrotick as
            // an integer would give 24.
            var d = Load("<flexray:MACROTICK>1</flexray:MACROTICK>", "<flexray:MACROTICK>1.375</flexray:MACROTICK>");
            Assert.Equal(33, d.GetCLUSTERType_Slot_µs_AUX());
        }

        [Fact]
        public void Topology()
        {
            var d = Load();
            Assert.Equal(new[] { "CH_A", "CH_B" }, d.GetCHANNELType_REFS());
            Assert.Equal(FlxChannelType.A, d.GetCHANNELType("CH_A"));
            Assert.Equal(FlxChannelType.B, d.GetCHANNELType("CH_B"));
            Assert.Equal(new[] { "ECU_1", "ECU_2" }, d.GetECUType_REFs());
            Assert.Equal("Dash", d.GetECUType_SHORTNAME("ECU_2"));
            // Assert.Equal on sequences also checks order, so CTRL_2B must come before CTRL_2A.
            Assert.Equal(new[] { "CTRL_2B", "CTRL_2A" }, d.GetECUType_CONTROLLER_REFs("ECU_2"));
            Assert.Equal("Dash_Ctrl_A", d.GetControllerType_SHORTNAME("CTRL_2A"));
            Assert.Equal("ECU_1", d.GetFRAMETRIGGERING_TxECU_REF("FT_1"));
            Assert.Equal("ECU_2", d.GetFRAMETRIGGERING_RxECU_REF("FT_1"));
            // ECU_1 sends FT_1 and ECU_2 receives it; the two lookups pass false and true as the
            // last argument.
            Assert.Equal(new[] { "PDU_1", "PDU_MUX" }, d.GetECUTypeIncludedPduTypeREFS("ECU_1", "CH_A", "FT_1", false));
            Assert.Equal(new[] { "SI_SPEED" }, d.GetPDUTypeIncludedSignalREFS("ECU_2", "CH_A", "FT_1", "PDU_1", true));
        }

        [Fact]
        public void Schedule_IncludingATriggeringNoPortReferences()
        {
            var d = Load();
            Assert.Equal(new[] { "FT_1", "FT_2" }, d.GetCHANNEL_FRAMETRIGGERINGType_REFS("CH_A"));
            // The highest slot among CH_A's triggerings: FT_2's slot 7 beats FT_1's slot 5.
            Assert.Equal(7, d.GetCHANNEL_FRAMETRIGGERINGType_MaxUsedSlot("CH_A"));
            Assert.Equal("FR_1", d.GetFRAMETRIGGERINGType_FRAMEREF("FT_1", "CH_A"));
            Assert.Equal(1, d.GetFRAMETRIGGERINGType_NUM_ABSSCHEDULINGTIMINGS("FT_1", "CH_A"));
            // FT_1 uses base cycle 0 and repetition 2, so it runs in cycles 0, 2, 4 and so on;
            // FT_2 uses the cycle counter 3 instead.
            Assert.Equal(5, d.GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_SLOTID("FT_1", "CH_A", 0));
            Assert.False(d.GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_USES_CYCLECOUNTER("FT_1", "CH_A", 0));
            Assert.Equal(0, d.GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_BASECYCLE("FT_1", "CH_A", 0));
            Assert.Equal(2, d.GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_CYCLEREPETITION("FT_1", "CH_A", 0));
            Assert.True(d.GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_USES_CYCLECOUNTER("FT_2", "CH_A", 0));
            Assert.Equal(3, d.GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_CYCLECOUNTER("FT_2", "CH_A", 0));
            // FT_B1: no ECU port refers to it
            Assert.Equal(9, d.GetCHANNEL_FRAMETRIGGERINGType_MaxUsedSlot("CH_B"));
            Assert.Equal("FR_1", d.GetFRAMETRIGGERINGType_FRAMEREF("FT_B1", "CH_B"));
            // With no port, the sending-ECU lookup gives null rather than throwing, and it stores
            // a warning, as the InfoStack test shows.
            Assert.Null(d.GetFRAMETRIGGERING_TxECU_REF("FT_B1"));
            // a timing of another type beside the absolute one counts for no slot
            var relative = Load("<fx:CYCLE-COUNTER>3</fx:CYCLE-COUNTER></fx:ABSOLUTELY-SCHEDULED-TIMING>",
                "<fx:CYCLE-COUNTER>3</fx:CYCLE-COUNTER></fx:ABSOLUTELY-SCHEDULED-TIMING><fx:RELATIVELY-SCHEDULED-TIMING/>");
            // The extra element sits beside FT_2's absolute timing and leaves the maximum at the
            // same 7.
            Assert.Equal(7, relative.GetCHANNEL_FRAMETRIGGERINGType_MaxUsedSlot("CH_A"));
        }

        [Fact]
        public void FramePduMuxSignalAndCodingLayout()
        {
            var d = Load();
            Assert.Equal(16u, d.GetFRAMEType_BYTELENGTH("FR_1"));
            Assert.Equal("Frame_5", d.GetFRAMEType_SHORTNAME("FR_1"));
            // The first getter gives PDU instance IDs and the second the PDU types they point to,
            // in the same order.
            Assert.Equal(new[] { "PI_1", "PI_MUX" }, d.GetFRAMEType_PDU_REFS("FR_1"));
            Assert.Equal(new[] { "PDU_1", "PDU_MUX" }, d.GetFRAMEType_PDUType_REFS("FR_1"));
            Assert.Equal("PDU_MUX", d.GetFRAMEType_PDU_PDUTypeREF("FR_1", "PI_MUX"));
            // Bit 64 is byte 8 of the 16-byte frame, so the MUX PDU starts in the second half.
            Assert.Equal(64, d.GetFRAMEType_PDU_BITPOSITION("FR_1", "PI_MUX"));
            Assert.True(d.GetFRAMEType_PDU_PDUUPDATEBITPOSITIONSpecified("FR_1", "PI_1"));
            Assert.Equal(32u, d.GetFRAMEType_PDU_PDUUPDATEBITPOSITION("FR_1", "PI_1"));
            // PI_MUX has no update bit, which the Specified getter reports as false.
            Assert.False(d.GetFRAMEType_PDU_PDUUPDATEBITPOSITIONSpecified("FR_1", "PI_MUX"));

            Assert.True(d.GetPDUType_HAS_SIGNALINSTANCES("PDU_1"));
            Assert.False(d.GetPDUType_IS_MULTIPLEXERTYPE("PDU_1"));
            Assert.Equal(new[] { "SI_SPEED", "SI_GEAR" }, d.GetPDUType_SIGNALS("PDU_1"));
            Assert.Equal("SIG_GEAR", d.GetPDUType_SIGNAL_SIGNALTYPEREF("PDU_1", "SI_GEAR"));
            Assert.Equal(16, d.GetPDUType_SIGNAL_BITPOSITION("PDU_1", "SI_GEAR"));
            Assert.Equal(31u, d.GetPDUType_SIGNAL_SIGNALUPDATEBITPOSITION("PDU_1", "SI_GEAR"));

            Assert.True(d.GetPDUType_IS_MULTIPLEXERTYPE("PDU_MUX"));
            Assert.Equal("MuxSwitch", d.GetMUXPDUType_SWITCH_SHORTNAME("PDU_MUX"));
            // The 8-bit switch comes with one dynamic segment that starts at bit 8 and spans 24
            // bits, so bits 8 to 31.
            Assert.Equal(8u, d.GetMUXPDUType_SWITCH_BITLENGTH("PDU_MUX"));
            Assert.Equal(new[] { "SWI_0", "SWI_1" }, d.GetMUXPDUType_SWITCHEDPDU_REFS("PDU_MUX"));
            // Switch code 1 selects PDU_SUB1 through the switched-PDU entry SWI_1.
            Assert.Equal(1ul, d.GetMUXPDUType_SWITCHEDPDU_SWITCHCODE("PDU_MUX", "SWI_1"));
            Assert.Equal("PDU_SUB1", d.GetMUXPDUType_SWITCHEDPDU_PDUTypeREF("PDU_MUX", "SWI_1"));
            Assert.Equal(1, d.GetMUXPDUType_DYNAMICPART_NUM_SEGMENTS("PDU_MUX"));
            Assert.Equal(24u, d.GetMUXPDUType_DYNAMICPART_SEGMENT_BITLENGTH("PDU_MUX", 0));
            Assert.Equal(8, d.GetMUXPDUType_DYNAMICPART_SEGMENT_BITPOSITION("PDU_MUX", 0));
            Assert.False(d.GetMUXPDUType_HAS_STATICPART("PDU_MUX"));

            Assert.Equal("COD_SPEED", d.GetSIGNALType_CODINGREF("SIG_SPEED"));
            Assert.Equal("VehicleSpeed", d.GetSIGNALType_SHORTNAME("SIG_SPEED"));
            Assert.Equal(16u, d.GetCODINGType_BITLENGTH("COD_SPEED"));
            Assert.Equal(BusCodingDataType.UINT16, d.GetCODINGType_CODEDTYPE("COD_SPEED"));
            Assert.Equal(BusCodingDataType.DOUBLE, d.GetCODINGType_PHYSICALTYPE("COD_SPEED"));
            // The trailing arguments are indexes for compu method and scale; 0 picks the first.
            Assert.Equal(BusCodingCompuMethod.LINEAR, d.GetCODINGType_COMPUMETHOD_CATEGORY("COD_SPEED", 0));
            Assert.Equal("km/h", d.GetUNIT_DISPLAYNAME(d.GetCODINGType_COMPUMETHOD_UNITREF("COD_SPEED", 0)));
            Assert.Equal(BusCodingInterval.BusCodingValidity.VALID, d.GetCODINGType_COMPUMETHOD_PHYSCONSTR_VALIDITY("COD_SPEED", 0, 0));
            // 655.35 equals 65535, the largest 16-bit raw value, times the 0.01 coefficient read
            // below.
            Assert.Equal(655.35, Convert.ToDouble(d.GetCODINGType_COMPUMETHOD_PHYSCONSTR_UPPERLIMIT_VALUE("COD_SPEED", 0, 0)));
            Assert.Equal(2, d.GetCODINGType_COMPUMETHOD_COMPUSCALE_NUM_NUMERATORCOEFFS("COD_SPEED", 0, 0));
            // Numerator index 1 holds the factor and denominator index 0 the divisor; with divisor
            // 1 a raw value is multiplied by 0.01.
            Assert.Equal(0.01, (double)d.GetCODINGType_COMPUMETHOD_COMPUSCALE_NUMERATORCOEFF("COD_SPEED", 0, 0, 1));
            Assert.Equal(1.0, (double)d.GetCODINGType_COMPUMETHOD_COMPUSCALE_DENOMINATORCOEFF("COD_SPEED", 0, 0, 0));
            Assert.Equal(BusCodingCompuMethod.TEXTTABLE, d.GetCODINGType_COMPUMETHOD_CATEGORY("COD_GEAR", 0));
            // The text table maps raw 1 to First, the text the channel tests read back for Gear.
            Assert.Equal("First", d.GetCODINGType_COMPUMETHOD_COMPUSCALE_COMPUCONST("COD_GEAR", 0, 1));

            // the raw objects by id
            IFlexRayClusterXMLObjects x = d;
            // Through this interface the description returns the schema objects themselves, so
            // fields such as SHORTNAME and IDREF are read directly.
            Assert.Equal("Gateway", x.GetEcuType("ECU_1").SHORTNAME);
            Assert.Equal("FR_Ctrl", x.GetControllerType("CTRL_1").SHORTNAME);
            // A PDU whose Item is a MULTIPLEXERTYPE is the multiplexed kind.
            Assert.IsType<MULTIPLEXERTYPE>(x.GetPduType("PDU_MUX").Item);
            Assert.Equal(64, x.GetPduInstanceType("PI_MUX").BITPOSITION);
            Assert.Equal(16u, x.GetFrameType("FR_1").BYTELENGTH);
            Assert.Equal("COD_TEMP", x.GetSignalType("SIG_TEMP").CODINGREF.IDREF);
            Assert.Equal("SIG_GEAR", x.GetSignalInstanceType("SI_GEAR").SIGNALREF.IDREF);
            Assert.Equal("km/h", x.GetUNIT("U_KMH").DISPLAYNAME);
            Assert.Equal("Temp_8", x.GetCodingType("COD_TEMP").SHORTNAME);
        }

        [Fact]
        public void InfoStackSummarisesTheLoad_AndWarningsNameWhatIsMissingOrSkipped()
        {
            // Replacing every IDENTICAL category with FORMULA turns COD_TEMP into a FORMULA
            // coding.
            var d = Load("<ho:CATEGORY>IDENTICAL</ho:CATEGORY>", "<ho:CATEGORY>FORMULA</ho:CATEGORY>");
            Assert.Contains(d.InfoStack, l => l.Contains("Cluster ID") && l.EndsWith("CL1"));
            Assert.Contains(d.InfoStack, l => l.Contains("channels") && l.Contains("AB"));
            Assert.Contains(d.InfoStack, l => l.Contains("frameTypes") && l.EndsWith(": 1"));
            // Right after the load no warning is stored; getters add warnings when they run into a
            // problem, as the next calls show.
            Assert.Empty(d.WarningStack);
            Assert.Null(d.GetFRAMETRIGGERING_TxECU_REF("FT_B1"));
            Assert.Contains(d.WarningStack, l => l.Contains("FT_B1") && l.Contains("NOT FOUND"));
            // a FORMULA compu method is skipped: read as IDENTICAL, with a warning
            Assert.Equal(BusCodingCompuMethod.IDENTICAL, d.GetCODINGType_COMPUMETHOD_CATEGORY("COD_TEMP", 0));
            // The fallback getter above appended this warning naming the coding.
            Assert.Contains(d.WarningStack, l => l.Contains("CODINGS[COD_TEMP]") && l.EndsWith("FORMULA NOT SUPPORTED."));
        }

        [Fact]
        public void ManufacturerExtensionsDoNotDropTheElementsAfterThem()
        {
            // The extension wraps an element of a foreign namespace and is inserted before
            // STATIC-SLOT and before channel B's name.
            const string ext = "<fx:MANUFACTURER-EXTENSION><v:Info xmlns:v=\"urn:vendor\">x</v:Info></fx:MANUFACTURER-EXTENSION>";
            var d = Load("<flexray:STATIC-SLOT>", ext + "<flexray:STATIC-SLOT>",
                         "<flexray:FLEXRAY-CHANNEL-NAME>B", ext + "<flexray:FLEXRAY-CHANNEL-NAME>B");
            // Values from the cluster and the channel around the inserted extension still come
            // through.
            Assert.Equal(5000, d.GetCLUSTERType_CYCLE());
            Assert.Equal(60, d.GetCLUSTERType_NUMBEROFSTATICSLOTS());
            Assert.Equal(FlxChannelType.B, d.GetCHANNELType("CH_B"));
        }

        [Fact]
        public void AFileWithACanClusterLoadsTheFlexRayOne()
        {
            // The replacements add a CAN cluster with its own channel ahead of CL1, and a CAN
            // controller ahead of CTRL_1.
            var d = new Fibex_3_FlexRayClusterDescription(FibexSample.Write(
                "<fx:CLUSTERS>", "<fx:CLUSTERS><fx:CLUSTER ID=\"CL_CAN\"><ho:SHORT-NAME>CAN1</ho:SHORT-NAME><fx:SPEED>500000</fx:SPEED>" +
                    "<fx:IS-HIGH-LOW-BIT-ORDER>true</fx:IS-HIGH-LOW-BIT-ORDER><fx:BIT-COUNTING-POLICY>SAWTOOTH</fx:BIT-COUNTING-POLICY>" +
                    "<fx:PROTOCOL>CAN</fx:PROTOCOL><fx:CHANNEL-REFS><fx:CHANNEL-REF ID-REF=\"CH_CAN\"/></fx:CHANNEL-REFS></fx:CLUSTER>",
                "<fx:CHANNELS>", "<fx:CHANNELS><fx:CHANNEL ID=\"CH_CAN\"><ho:SHORT-NAME>CAN_Ch</ho:SHORT-NAME></fx:CHANNEL>",
                "<fx:CONTROLLER ID=\"CTRL_1\"", "<fx:CONTROLLER ID=\"CTRL_CAN\"><ho:SHORT-NAME>CanCtrl</ho:SHORT-NAME></fx:CONTROLLER><fx:CONTROLLER ID=\"CTRL_1\""),
                "CL1");
            Assert.Equal("FR_Cluster", d.GetCLUSTERType_SHORTNAME());
            // The cluster count, the channels and ECU_1's controllers are unchanged, so the CAN
            // entries are left out.
            Assert.Equal(1, d.GetNumClusters);
            Assert.Equal(new[] { "CH_A", "CH_B" }, d.GetCHANNELType_REFS());
            Assert.Equal(new[] { "CTRL_1" }, d.GetECUType_CONTROLLER_REFs("ECU_1"));
        }

        [Fact]
        public void ShallowCopyForOtherClusterTakesThatCluster()
        {
            // A second FlexRay cluster with only a short name, one channel ref and a cycle,
            // appended to the cluster list.
            string second = "<fx:CLUSTER ID=\"CL2\" xsi:type=\"flexray:CLUSTER-TYPE\"><ho:SHORT-NAME>FR_Second</ho:SHORT-NAME>" +
                            "<fx:CHANNEL-REFS><fx:CHANNEL-REF ID-REF=\"CH_B\"/></fx:CHANNEL-REFS><flexray:CYCLE>2500</flexray:CYCLE></fx:CLUSTER>";
            var d = Load("</fx:CLUSTERS>", second + "</fx:CLUSTERS>");
            // Index 1 is the second cluster in the file.
            var copy = d.ShallowCopyForOtherCluster(1);
            Assert.Equal("CL2", copy.ClusterID);
            Assert.Equal("FR_Second", copy.GetCLUSTERType_SHORTNAME());
            Assert.Equal(2500, copy.GetCLUSTERType_CYCLE());
            Assert.Equal(new[] { "CH_B" }, copy.GetCHANNELType_REFS());
            // The original still describes CL1 after the copy is made.
            Assert.Equal("FR_Cluster", d.GetCLUSTERType_SHORTNAME());
        }
    }
}
