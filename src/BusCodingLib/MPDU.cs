/*
 * Models one frame's payload as standard PDUs and multiplexed PDUs placed at bit segments, and
 * moves signal values between those PDUs and a raw frame buffer. AddPDU and AddMuxPDU append to
 * paired lists at the same position: signalPDUs with stdPduAuxList, and muxPdus with
 * muxPduAuxList. Because of this, one integer index names the same PDU in both lists.
 * WriteToPayload and ReadFromPayload handle all mux PDUs first and then the standard PDUs in
 * insertion order, staging each standard PDU's bytes in its own RawDataCache. The index-taking
 * Read helpers let a caller run those steps one PDU at a time, and SelfTest builds a sample frame
 * and checks its bit mappings.
 */
using System.Diagnostics;
using System.Linq;
using System.Collections.Generic;
using torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding;

namespace torneTec.BusCodingLib
{
    public class MPDU : IMPDU
    {
        private readonly uint frameByteLen;
        /// <summary>
        /// Holds the BusLPDU of each StdPDU in signalPDUs, in the same order. Within this class the
        /// lists are only appended to, but GetStdPDUs returns this live list, so a caller's change
        /// to it changes this object.
        /// </summary>
        private readonly List<IBusLPDU> stdPduAuxList = new();
        /// <summary>
        /// Holds the container BusPDU of each mux PDU, kept at the same index as its MuxPDU in
        /// muxPdus.
        /// </summary>
        private readonly List<IBusLPDU> muxPduAuxList = new();
        private readonly List<StdPDU> signalPDUs = new();
        private readonly List<IMuxPDU> muxPdus;
        private readonly string uniqueFrameTriggeringID;

        public MPDU(uint numFrameBytes, string uniqueFrameTriggeringID)
        {
            this.uniqueFrameTriggeringID = uniqueFrameTriggeringID;
            this.frameByteLen = numFrameBytes;
            this.muxPdus = new List<IMuxPDU>();
        }

        public List<IBusLPDU> GetStdPDUs()
        {
            return stdPduAuxList;
        }

        public List<IBusLPDU> GetMuxContainerPDUs()
        {
            return muxPduAuxList;
        }

        /// <summary>
        /// When muxPduIndex is out of range this returns a new empty list instead of null, so
        /// callers can iterate the result without a check.
        /// </summary>
        public List<IBusLPDU> GetDynamicMuxPDUs(int muxPduIndex)
        {
            IMuxPDU muxPDU = this.GetMuxPDU(muxPduIndex);
            if (muxPDU != null)
                return muxPDU.GetDynamicMuxPDUs();
            else
                return new List<IBusLPDU>();
        }

        /// <summary>
        /// Uses the same out-of-range rule as GetDynamicMuxPDUs: an empty list, never null.
        /// </summary>
        public List<IBusLPDU> GetStaticMuxPDUs(int muxPduIndex)
        {
            IMuxPDU muxPDU = this.GetMuxPDU(muxPduIndex);
            if (muxPDU != null)
                return muxPDU.GetStaticMuxPDUs();
            else
                return new List<IBusLPDU>();
        }

        public List<IMuxPDU> MuxPDUs
        {
            get { return this.muxPdus; }
        }

        /// <summary>
        /// Bounds-checked lookup. With two mux PDUs, index 0 and 1 return them, while -1 or 2
        /// return null. The Read methods below that take muxPduIndex dereference this result
        /// directly, so for them the index must be in range or a NullReferenceException follows.
        /// </summary>
        public IMuxPDU GetMuxPDU(int muxPduIndex)
        {
            if (muxPduIndex >= 0 && muxPduIndex < this.muxPdus.Count)
                return this.muxPdus[muxPduIndex];
            return null;
        }

        public uint FrameByteLen
        {
            get { return this.frameByteLen; }
        }

        public string UniqueFrameTriggeringID
        {
            get { return this.uniqueFrameTriggeringID; }
        }

        public List<IBusSignal> PDUUpdateBitSignals
        {
            get
            {
                // Mux PDUs contribute first, then one entry per standard PDU in insertion order.
                // Standard PDUs without an update-bit signal are skipped rather than added as
                // null.
                List<IBusSignal> retSignals = new();
                foreach(IMuxPDU muxPDU in this.muxPdus)
                {
                    retSignals.AddRange(muxPDU.PDUUpdateBitSignals);
                }
                foreach(var signalPDU in this.signalPDUs)
                {
                    if(signalPDU.BusPDU.UpdateBitSignal != null)
                        retSignals.Add(signalPDU.BusPDU.UpdateBitSignal);
                }
                return retSignals;
            }
        }

        /// <summary>
        /// Collects the update bits of individual signals, not of PDUs. After the mux PDUs'
        /// contributions, it walks GetAllSignals(true) of each standard PDU and keeps the
        /// UpdateBitSignal of every signal whose HasUpdateBitSignal is set.
        /// </summary>
        public List<IBusSignal> SignalUpdateBitSignals
        {
            get
            {
                List<IBusSignal> retSignals = new();
                foreach (IMuxPDU muxPDU in this.muxPdus)
                {
                    retSignals.AddRange(muxPDU.SignalUpdateBitSignals);
                }
                foreach (var signalPDU in this.signalPDUs)
                {
                    List<IBusSignal> sigs = signalPDU.BusPDU.GetAllSignals(true);

                    foreach (var sig in sigs)
                    {
                        if (sig.HasUpdateBitSignal)
                            retSignals.Add(sig.UpdateBitSignal);
                    }
                }
                return retSignals;
            }
        }

        /// <summary>
        /// Builds a new list on each get: every mux PDU's StandardSignals, followed by
        /// GetAllSignals(true) of each standard PDU.
        /// </summary>
        public List<IBusSignal> StandardSignals
        {
            get 
            { 
                List<IBusSignal> retSignals = new();
                foreach (IMuxPDU muxPDU in this.muxPdus)
                {
                    retSignals.AddRange(muxPDU.StandardSignals);
                }
                foreach (var signalPDU in this.signalPDUs)
                {
                    retSignals.AddRange(signalPDU.BusPDU.GetAllSignals(true));
                }
                return retSignals; 
            }
        }

        public List<StdPDU> SignalPDUs
        {
            get { return this.signalPDUs; }
        }

        public IMuxPDU AddMuxPDU(string muxPDUName, uint muxPDUByteLen, string switchName, uint startBit, byte switchBitLen, bool isHighLowByteOrder, bool isHighLowBitOrder, BitCountingType switchBitCounting, uint pduInstStartBit, uint pduBitLen, bool pduInstIsHighLowByteOrder, BitCountingType pduInstBitCounting, IBusSignal pduUpdateBitSignal)
        {
            // The mux PDU and its container BusPDU are appended together, so muxPdus and
            // muxPduAuxList keep matching indices. The returned object is the one stored here, so
            // later AddFirstDynamicMuxPDU or AddStaticMuxPDU calls on it change this MPDU's
            // contents.
            MuxPDU muxPDU = new(muxPDUName, muxPDUByteLen, switchName, startBit, switchBitLen, isHighLowByteOrder, isHighLowBitOrder, switchBitCounting, pduInstStartBit, pduBitLen, pduInstIsHighLowByteOrder, pduInstBitCounting, pduUpdateBitSignal);
            this.muxPdus.Add(muxPDU);
            this.muxPduAuxList.Add(muxPDU.MuxContainerPDU.BusPDU);
            return muxPDU;
        }

        public StdPDU AddPDU(string lpduName, bool isHighLowBitOrder, byte numBytes, IBusSignal[] signals, IBusSignal pduUpdateBitSignal, uint pduInstStartBit, bool pduInstIsHighLowByteOrder, BitCountingType pduInstBitCounting)
        {
            // This constructor overload makes an InternalFramePDUMapping segment that starts at
            // pduInstStartBit and spans BitsPerByte * numBytes bits. In SelfTest, a 4-byte PDU at
            // start bit 10 is expected to cover PDU bits 0..31 at frame bits 10..41.
            MPDUSegment internalSegment = new("SEG_" + lpduName, pduInstStartBit, (uint)BusCodingUintLimits.BitsPerByte * numBytes, pduInstIsHighLowByteOrder, isHighLowBitOrder, pduInstBitCounting);
            BusLPDU busPDU = new(lpduName, numBytes, signals, pduInstIsHighLowByteOrder);
            // The update-bit signal is optional. When it is null the PDU gets none, and the
            // PDU-level update-bit lists skip it.
            if(pduUpdateBitSignal != null)
                busPDU.AddUpdateBitSignal(pduUpdateBitSignal);

            StdPDU stdPDU = new(busPDU, internalSegment);
            // Both lists grow together, so index i means the same PDU in signalPDUs and
            // stdPduAuxList.
            this.signalPDUs.Add(stdPDU);
            this.stdPduAuxList.Add(busPDU);

            return stdPDU;
        }

        public void WriteToPayload(byte[] segmentedTXPayload)
        {
            foreach (IMuxPDU muxPDU in this.muxPdus)
            {
                muxPDU.WriteToPayload(segmentedTXPayload);
            }
            for (int i = 0; i < this.signalPDUs.Count; ++i)
            {
                StdPDU stdPDU = this.signalPDUs[i];
                // Signals are first encoded into the PDU's RawDataCache at PDU bit positions.
                // copyLPDU2Buffer then maps those bits to frame positions through the PDU's
                // segment.
                stdPDU.BusPDU.WriteToPayload(stdPDU.BusPDU.RawDataCache);
                stdPDU.InternalSegment.copyLPDU2Buffer(stdPDU.BusPDU.RawDataCache, segmentedTXPayload);
                // The update bit is encoded straight into the frame buffer at its own frame-based
                // position. Because this step comes after the segment copy, the copy does not
                // overwrite it.
                if (stdPDU.BusPDU.HasUpdateBitSignal)
                {
                    stdPDU.BusPDU.UpdateBitSignal.Encode(segmentedTXPayload);
                }
            }
        }

        public void ReadFromPayload(byte[] segmentedRXPayload)
        {
            //read rb for mux-pdus
            foreach (IMuxPDU muxPDU in this.muxPdus)
            {
                // Mux PDUs are decoded first. Each standard PDU then goes through two steps:
                // extract its bytes from the frame, then decode its signals from those bytes.
                muxPDU.ReadFromPayload(segmentedRXPayload);
            }

            //read rb for std-pdus
            byte[] pduRawBytes = null;
            // With alloc set to false, every read reuses each PDU's RawDataCache, so no array is
            // allocated per frame. The bytes are overwritten by the next read or write of that
            // PDU.
            for (int i = 0; i < this.signalPDUs.Count; ++i)
            {
                this.ReadSignalPDURawBytes(segmentedRXPayload, i, out pduRawBytes, false);
                this.ReadSignalsOfSignalPDU(pduRawBytes, i);
            }
        }

        /// <summary>
        /// Extracts standard PDU number index from a frame. With alloc true it returns a fresh
        /// array of LPDUNumBytes bytes that the caller may keep; with alloc false it returns the
        /// PDU's shared RawDataCache. An index outside signalPDUs makes the List indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void ReadSignalPDURawBytes(byte[] segmentedRXPayload, int index, out byte[] rawBytes, bool alloc)
        {
            StdPDU stdPDU = this.signalPDUs[index];
            if (alloc)
                rawBytes = new byte[stdPDU.BusPDU.LPDUNumBytes];
            else
                rawBytes = stdPDU.BusPDU.RawDataCache;

            stdPDU.InternalSegment.copyBuffer2LPDU(segmentedRXPayload, rawBytes);
            if (stdPDU.BusPDU.HasUpdateBitSignal)
            {
                // The update-bit signal is decoded from the frame buffer, not from rawBytes. This
                // matches WriteToPayload, where it is encoded at a frame position.
                stdPDU.BusPDU.UpdateBitSignal.Decode(segmentedRXPayload);
            }
        }

        public void ReadMuxPDURawBytes(byte[] segmentedRXPayload, int muxPduIndex, out byte[] rawBytes, bool alloc)
        {
            this.GetMuxPDU(muxPduIndex).ReadMuxPDURawBytes(segmentedRXPayload, out rawBytes, alloc);
        }

        /// <summary>
        /// This overload takes an int position, and the next one takes a ulong muxValue. An int
        /// argument selects this overload and a ulong argument selects the other; the same split
        /// applies to ReadSignalsOfDynamicMuxPDU.
        /// </summary>
        public void ReadDynamicMuxPDURawBytes(byte[] segmentedRXPayload, int muxPduIndex, int index, out byte[] rawBytes, bool alloc)
        {
            this.GetMuxPDU(muxPduIndex).ReadDynamicMuxPDURawBytes(segmentedRXPayload, index, out rawBytes, alloc);
        }

        public void ReadDynamicMuxPDURawBytes(byte[] segmentedRXPayload, int muxPduIndex, ulong muxValue, out byte[] rawBytes, bool alloc)
        {
            this.GetMuxPDU(muxPduIndex).ReadDynamicMuxPDURawBytes(segmentedRXPayload, muxValue, out rawBytes, alloc);
        }

        public void ReadStaticMuxPDURawBytes(byte[] segmentedRXPayload, int muxPduIndex, int index, out byte[] rawBytes, bool alloc)
        {
            this.GetMuxPDU(muxPduIndex).ReadStaticMuxPDURawBytes(segmentedRXPayload, index, out rawBytes, alloc);
        }

        /// <summary>
        /// pduRawBytes must hold this PDU's bytes, for example as produced by ReadSignalPDURawBytes
        /// for the same index. The PDU's update bit is not decoded here.
        /// </summary>
        public void ReadSignalsOfSignalPDU(byte[] pduRawBytes, int index)
        {
            this.signalPDUs[index].BusPDU.ReadFromPayload(pduRawBytes);
        }

        public ulong ReadSwitchOfMuxPDU(byte[] pduRawBytes, int muxPduIndex)
        {
            return this.GetMuxPDU(muxPduIndex).ReadSwitchOfMuxPDU(pduRawBytes);
        }

        public int ReadIndexOfMuxPDU(byte[] pduRawBytes, int muxPduIndex)
        {
            return this.GetMuxPDU(muxPduIndex).ReadIndexOfMuxPDU(pduRawBytes);
        }

        public void ReadSignalsOfStaticMuxPDU(byte[] pduRawBytes, int muxPduIndex, int index)
        {
            this.GetMuxPDU(muxPduIndex).ReadSignalsOfStaticMuxPDU(pduRawBytes, index);
        }

        public void ReadSignalsOfDynamicMuxPDU(byte[] pduRawBytes, int muxPduIndex, int index)
        {
            this.GetMuxPDU(muxPduIndex).ReadSignalsOfDynamicMuxPDU(pduRawBytes, index);
        }

        public void ReadSignalsOfDynamicMuxPDU(byte[] pduRawBytes, int muxPduIndex, ulong muxValue)
        {
            this.GetMuxPDU(muxPduIndex).ReadSignalsOfDynamicMuxPDU(pduRawBytes, muxValue);
        }

        //Self-Test
        public static IMPDU SelfTest()
        {
            // Switches assertions to message-box mode for the run and puts back the previous mode
            // before returning. The test frame is 30 bytes, which is 240 bits.
            BusCodingMessages.BusCodingAssertMode oldAssertMode = BusCodingMessages.AssertMode;
            BusCodingMessages.AssertMode = BusCodingMessages.BusCodingAssertMode.MessageBox;

            IMPDU mpdu = new MPDU(30, "SelfTest_Test1");
            IBusSignal intelPDUUpdateSignal = new BusSignal("IntelPDUUpdBit", string.Empty, 8, 1, CANSignalType.Intel_Standard);
            intelPDUUpdateSignal.SetSignalBySourceValue(true, BusCoding.BusCodingDataType.BOOLEAN);
            // The Intel PDU has 4 bytes at start bit 10, low-high byte order and SawtoothLSB. The
            // Moto PDU below uses start 74, high-low byte order and SawtoothMSB, yet TestStdPDUs
            // expects its normalised start to be 50.
            mpdu.AddPDU("IntelPDU", true, 4, CreateSignalsForSelfTest(true), intelPDUUpdateSignal, 10, false, BitCountingType.SawtoothLSB);
            IBusSignal motoPDUUpdateSignal = new BusSignal("MotoPDUUpdBit", string.Empty, 48, 1, CANSignalType.Intel_Standard);
            motoPDUUpdateSignal.SetSignalBySourceValue(true, BusCoding.BusCodingDataType.BOOLEAN);
            mpdu.AddPDU("MotoPDU", true, 4, CreateSignalsForSelfTest(true), motoPDUUpdateSignal, 74, true, BitCountingType.SawtoothMSB);

            //Test1
            StdPDU intelPDUTest1 = mpdu.SignalPDUs[0];
            // These lookups rely on SignalPDUs keeping insertion order: index 0 is IntelPDU and
            // index 1 is MotoPDU.
            StdPDU motoPDUTest1 = mpdu.SignalPDUs[1];
            TestStdPDUs(intelPDUTest1, motoPDUTest1);
            // Both PDUs get their signals from the same factory, so the same signal expectations
            // apply to each.
            TestSignals(intelPDUTest1.BusPDU.GetSignal(0), intelPDUTest1.BusPDU.GetSignal(1), intelPDUTest1.BusPDU.LPDUNumBytes);
            TestSignals(motoPDUTest1.BusPDU.GetSignal(0), motoPDUTest1.BusPDU.GetSignal(1), motoPDUTest1.BusPDU.LPDUNumBytes);

            //Test1
            IMuxPDU muxPDUTest1 = CreateMuxPdu("MuxPDU1", mpdu, 0, true);
            // Offset 0 places this mux PDU instance at frame bit 72 + 16 = 88.
            MuxDynSubPDU dynSubPDUTest1 = muxPDUTest1.DynamicMuxPDUs[0];
            TestSignals(dynSubPDUTest1.BusPDU.GetSignal(0), dynSubPDUTest1.BusPDU.GetSignal(1), dynSubPDUTest1.BusPDU.LPDUNumBytes);
            MuxStatSubPDU statSubPDUTest1 = muxPDUTest1.StaticMuxPDUs[0];
            TestSignals(statSubPDUTest1.BusPDU.GetSignal(0), statSubPDUTest1.BusPDU.GetSignal(1), statSubPDUTest1.BusPDU.LPDUNumBytes);

            //Test2
            IMuxPDU muxPDUTest2 = CreateMuxPdu("MuxPDU2", mpdu, 72, true);
            // Offset 72 moves this instance to frame bit 88 + 72 = 160.
            MuxDynSubPDU dynSubPDUTest2 = muxPDUTest2.DynamicMuxPDUs[0];
            TestSignals(dynSubPDUTest2.BusPDU.GetSignal(0), dynSubPDUTest2.BusPDU.GetSignal(1), dynSubPDUTest2.BusPDU.LPDUNumBytes);
            MuxStatSubPDU statSubPDUTest2 = muxPDUTest2.StaticMuxPDUs[0];
            TestSignals(statSubPDUTest2.BusPDU.GetSignal(0), statSubPDUTest2.BusPDU.GetSignal(1), statSubPDUTest2.BusPDU.LPDUNumBytes);

            //write rb
            byte[] rb = new byte[mpdu.FrameByteLen];
            // Round trip: all PDUs are written into a zeroed buffer and then decoded back from it.
            // SelfTest itself makes no assertion on the decoded values.
            mpdu.WriteToPayload(rb);
            mpdu.ReadFromPayload(rb);

            BusCodingMessages.AssertMode = oldAssertMode;

            return mpdu;
        }

        /// <summary>
        /// Adds a 9-byte mux PDU with an 8-bit switch at bit 23 and a 40-bit frame instance at 88 +
        /// offset. It then gives the mux PDU one dynamic and one static 4-byte sub-PDU, each mapped
        /// by two segments. The segments use MPDUSegment's bool-second-argument constructor, so
        /// they are PDUSubPDUMapping segments with start/length bits 0/16, 24/24, 48/8 and 56/16.
        /// </summary>
        private static IMuxPDU CreateMuxPdu(string name, IMPDU mpdu, uint offset, bool highLowBitOrder)
        {
            IMuxPDU muxPDU = mpdu.AddMuxPDU(name, 9, "Switch", 23, 8, true, highLowBitOrder, BitCountingType.SawtoothMSB, 72 + 16 + offset, 40, false, BitCountingType.SawtoothLSB, null);
            IMPDUSegment pduSegmentStatic = new MPDUSegment("STAT_SEG_11", highLowBitOrder, 0, 16, false, BitCountingType.SawtoothLSB);
            IMPDUSegment pduSegmentDyn = new MPDUSegment("DYN_SEG_11", highLowBitOrder, 24, 24, false, BitCountingType.SawtoothLSB);
            IMPDUSegment pduSegmentDyn1 = new MPDUSegment("DYN_SEG_12", highLowBitOrder, 48, 8, false, BitCountingType.SawtoothLSB);
            IMPDUSegment pduSegmentStatic1 = new MPDUSegment("STAT_SEG_12", highLowBitOrder, 56, 16, false, BitCountingType.SawtoothLSB);

            // The segment lists are passed in the order shown: the segment at 48 before the one at
            // 24, and the one at 56 before the one at 0. Both sub-PDUs get null as their
            // update-bit signal.
            muxPDU.AddFirstDynamicMuxPDU("DYN_MUX_1", 4, 0, CreateSignalsForSelfTest(highLowBitOrder), null, new List<IMPDUSegment> { pduSegmentDyn1, pduSegmentDyn , });
            muxPDU.AddStaticMuxPDU("STAT_MUX_1", 4, CreateSignalsForSelfTest(highLowBitOrder), null, new List<IMPDUSegment> { pduSegmentStatic1, pduSegmentStatic });
            return muxPDU;
        }

        /// <summary>
        /// Creates new signal objects on each call, so no two PDUs share a signal instance. Both
        /// signals have UpdateBit set and hold 255 as UINT16.
        /// </summary>
        private static IBusSignal[] CreateSignalsForSelfTest(bool highLowBitOrder)
        {
            IBusSignal intelSignal = new BusSignal("IntelSig", "[]", 0, 14, 15, false, highLowBitOrder, BitCountingType.SawtoothLSB);
            intelSignal.UpdateBit = true;
            intelSignal.SetSignalBySourceValue(255, BusCoding.BusCodingDataType.UINT16);
            IBusSignal motoSignal = new BusSignal("MotoSig", "[]", 23, 14, 24, true, highLowBitOrder, BitCountingType.SawtoothMSB);
            motoSignal.UpdateBit = true;
            motoSignal.SetSignalBySourceValue(255, BusCoding.BusCodingDataType.UINT16);

            return new IBusSignal[] { intelSignal, motoSignal };
        }

        /// <summary>
        /// Each case is {PDU bit position, expected signalBitIndex, expected hit}, and a miss must
        /// report byte.MaxValue. For the Intel signal, positions 0 and 13 map to its bits 0 and 13,
        /// and 14 falls outside. For the Motorola signal, 26 maps to bit 0 and 23 to bit 13, while
        /// 25 falls outside.
        /// </summary>
        private static void TestSignals(IBusSignal intelSignal, IBusSignal motoSignal, ushort pduDLC)
        {
            byte signalBitIndex = 0;
            string outDebug = string.Empty;
            List<object[]> testCases = new()
            {
                new object[]{0U, (byte)0, true},
                new object[] { 13U, (byte)13, true },
                new object[] { 14U, byte.MaxValue, false },
            }; 
            foreach(var testCase in testCases)
            {
                BusCodingMessages.Assert(intelSignal.IsCovered((uint)testCase[0], pduDLC, out signalBitIndex, out outDebug) == (bool)testCase[2], "intelSig hit error");
                BusCodingMessages.Assert(signalBitIndex == (byte)testCase[1], "intelSig signalBitIndex error");
            }
            testCases.Clear();
            testCases.Add(new object[]{ 26U,(byte)0, true });
            testCases.Add(new object[] { 23U, (byte)13, true });
            testCases.Add(new object[] { 25U, byte.MaxValue, false });
            foreach(var testCase in testCases)
            {
                BusCodingMessages.Assert(motoSignal.IsCovered((uint)testCase[0], pduDLC, out signalBitIndex, out outDebug) == (bool)testCase[2], "motoSig hit error");
                BusCodingMessages.Assert(signalBitIndex == (byte)testCase[1], "motoSig signalBitIndex error");
            }
        }

        /// <summary>
        /// Each case is {expected frame bit, PDU bit index, expected hit}. IntelPDU bits 0, 29 and
        /// 31 land at frame bits 10, 39 and 41, and bit 32 misses with frameBitPos set to
        /// uint.MaxValue. MotoPDU bits 0..31 span frame bits 50..81.
        /// </summary>
        private static void TestStdPDUs(StdPDU intelPDU, StdPDU motoPDU)
        {
            uint frameBitPos;
            List<object[]> testCases = new()
            {
                new object[]{10U, 0U, true},
                new object[]{39U, 29U, true},
                new object[]{41U, 31U, true},
                new object[]{uint.MaxValue, 32U, false}
            };
            foreach(var testCase in testCases)
            {
                BusCodingMessages.Assert(intelPDU.IsPduCovered((uint)testCase[1], out frameBitPos) == (bool)testCase[2], "intelPDU hit error");
                BusCodingMessages.Assert(frameBitPos == (uint)testCase[0], "intelPDU frameBitPos error");
            }
            BusCodingMessages.Assert(intelPDU.InternalSegment.FrameStartBitNorm == 10, "intelPDUSeg FrameStartBitNorm error");
            testCases.Clear();
            testCases.Add(new object[] { 50U, 0U, true });
            testCases.Add(new object[] { 81U, 31U, true });
            testCases.Add(new object[] { uint.MaxValue, 32U, false });
            foreach (var testCase in testCases)
            {
                BusCodingMessages.Assert(motoPDU.IsPduCovered((uint)testCase[1], out frameBitPos) == (bool)testCase[2], "motoPDU hit error");
                BusCodingMessages.Assert(frameBitPos == (uint)testCase[0], "motoPDU frameBitPos error");
            }
            BusCodingMessages.Assert(motoPDU.InternalSegment.FrameStartBitNorm == 50, "motoPDUSeg FrameStartBitNorm error");
        }
    }
}
