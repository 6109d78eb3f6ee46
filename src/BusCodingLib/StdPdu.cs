/*
 * Pairs a bus PDU with the segment that maps its bit positions to frame bit positions, and answers
 * in either direction whether a bit is covered.
 */
namespace torneTec.BusCodingLib
{
    public class StdPDU
    {
        public StdPDU(IBusLPDU busPdu, IMPDUSegment internalSegment)
        {
            BusPDU = busPdu;
            InternalSegment = internalSegment;
        }

        public IBusLPDU BusPDU { get; private set; }

        public IMPDUSegment InternalSegment { get; private set; }

        public bool IsPduCovered(uint pduBitPos, out uint frameBitPos)
        {
            bool covered = false;
            var mappedBitPos = InternalSegment.IsCovered(pduBitPos, MPDUSegmentBitType.StdPDU_BitPos);
            // A PDU bit counts only if the segment maps it and it lies inside the PDU's byte
            // length; with 8 bits per byte, an 8-byte PDU accepts bits 0 to 63.
            if (mappedBitPos >= 0 && pduBitPos < BusPDU.LPDUNumBytes * (uint)BusCodingUintLimits.BitsPerByte)
            { 
                covered = true;
            }

            frameBitPos = (uint)mappedBitPos;

            return covered;
        }

        public bool IsFrameCovered(uint frameBitPos, out uint pduBitPos)
        {
            bool covered = false;
            var mappedBitPos = InternalSegment.IsCovered(frameBitPos, MPDUSegmentBitType.Frame_BitPos);
            // Frame positions only need a non-negative mapping from the segment; no length check
            // is made here.
            if (mappedBitPos >= 0)
            {
                covered = true;
            }

            pduBitPos = (uint)mappedBitPos;

            return covered;
        }
    }
}
