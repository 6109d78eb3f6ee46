/*
 * Maps one bit range between a parent buffer and a child buffer through a FrameCoverage. The pair
 * is either a frame and a PDU (InternalFramePDUMapping) or a mux PDU and a sub-PDU
 * (PDUSubPDUMapping), and the constructor used fixes which. IsCovered and SetSubPDUStartBit accept
 * only the bit kinds valid for that type and assert otherwise. copyBuffer2LPDU moves bits from
 * parent to child, and copyLPDU2Buffer moves them from child to parent.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding;

namespace torneTec.BusCodingLib
{
    public class MPDUSegment : IMPDUSegment
    {
        private readonly FrameCoverage frameCoverage;
        private readonly uint bitLen;
        private readonly string name;

        /// <summary>
        /// This frame-to-PDU overload is chosen by a uint second argument. It passes false as
        /// FrameCoverage's fifth argument, where the sub-PDU overload passes true.
        /// </summary>
        public MPDUSegment(string name, uint pduInstStartBit, uint pduBitLen, bool pduInstIsHighLowByteOrder, bool isHighLowBitOrder, BitCountingType pduInstBitCounting)
        {
            this.name = name;
            this.bitLen = pduBitLen;
            this.IsHighLowByteOrder = pduInstIsHighLowByteOrder;
            this.SegmentType = MPDUSegmentType.InternalFramePDUMapping;
            this.frameCoverage = new FrameCoverage(pduInstStartBit, pduBitLen, pduInstIsHighLowByteOrder, isHighLowBitOrder, false, pduInstBitCounting);
        }

        /// <summary>
        /// This mux-to-sub-PDU overload is chosen by a bool second argument. Its flag parameters
        /// come in a different order from the other constructor's, but both hand FrameCoverage the
        /// byte order before the bit order.
        /// </summary>
        public MPDUSegment(string name, bool isHighLowBitOrder, uint segStartBit, uint segBitLen, bool segIsHighLowByteOrder, BitCountingType segBitCounting)
        {
            this.name = name;
            this.bitLen = segBitLen;
            this.IsHighLowByteOrder = segIsHighLowByteOrder;
            this.SegmentType = MPDUSegmentType.PDUSubPDUMapping;
            this.frameCoverage = new FrameCoverage(segStartBit, segBitLen, segIsHighLowByteOrder, isHighLowBitOrder, true, segBitCounting);
        }

        public bool IsHighLowByteOrder { get; private set; }

        public string Name { get { return this.name; } }
        public MPDUSegmentType SegmentType { get; private set; }
        public uint BitLength { get { return this.bitLen; } }

        private int IsChildCovered(uint index)
        {
            return this.frameCoverage.IsIndexCovered(index);
        }

        private int IsParentCovered(uint frameBitPosition)
        {
            return this.frameCoverage.IsFrameCovered(frameBitPosition);
        }

        //IMPDUSegment
        public int IsCovered(uint bitPosition, MPDUSegmentBitType bitType)
        {
            // MuxPDU_BitPos means the child side for a frame mapping but the parent side for a
            // sub-PDU mapping. Any other combination asserts and falls through to -1.
            switch (this.SegmentType)
            {
                case MPDUSegmentType.InternalFramePDUMapping:
                    {
                        if (bitType == MPDUSegmentBitType.Frame_BitPos)
                            return this.IsParentCovered(bitPosition);
                        else if ((bitType == MPDUSegmentBitType.MuxPDU_BitPos) || (bitType == MPDUSegmentBitType.StdPDU_BitPos))
                            return this.IsChildCovered(bitPosition);
                        else
                            BusCodingMessages.Assert(false, "MPDUSegment::IsCovered invalid bittype config.");
                        break;
                    }
                case MPDUSegmentType.PDUSubPDUMapping:
                    {
                        if (bitType == MPDUSegmentBitType.MuxPDU_BitPos)
                            return this.IsParentCovered(bitPosition);
                        else if (bitType == MPDUSegmentBitType.SubPDU_BitPos)
                            return this.IsChildCovered(bitPosition);
                        else
                            BusCodingMessages.Assert(false, "MPDUSegment::IsCovered invalid bittype config.");
                        break;
                    }
            }
            return -1;
        }

        public void SetSubPDUStartBit(uint startBit, MPDUSegmentBitType bitType)
        {
            // Only sub-PDU segments can shift their index offset. Any other call asserts and
            // leaves the coverage unchanged.
            if (this.SegmentType == MPDUSegmentType.PDUSubPDUMapping && bitType == MPDUSegmentBitType.SubPDU_BitPos)
                this.frameCoverage.SetIndexOffset(startBit);
            else
                BusCodingMessages.Assert(false, "MPDUSegment::SetSubPDUStartBit invalid bittype config.");
        }

        /// <summary>
        /// SelfTest expects 10 for the low-high PDU at start bit 10, and 50 for the high-low PDU
        /// configured at 74.
        /// </summary>
        public uint FrameStartBitNorm { get { return this.frameCoverage.FrameLowerBitPos; } }

        /// <summary>
        /// MPDU.ReadSignalPDURawBytes calls this and ignores the returned value.
        /// </summary>
        public uint copyBuffer2LPDU(byte[] buf, byte[] lpduBuf)
        {
            return this.frameCoverage.CopyBitPosIndex(buf, lpduBuf);
        }

        public uint copyLPDU2Buffer(byte[] lpduBuf, byte[] buf)
        {
            return this.frameCoverage.CopyIndexBitPos(lpduBuf, buf);
        }
    }
}
