using System.Collections.Generic;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
using torneTec.BusCodingLib;


namespace torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding
{
    /// <summary>
    /// Maps a signal's bit indices to frame bit positions through a list of frame parts. Every
    /// constructor path creates exactly one part, starting at signal index 0.
    /// </summary>
    public class FrameCoverage
    {
        readonly List<FramePart> frameParts;

        public FrameCoverage(uint frameStartBit, uint bitLen, bool isHighLowByteOrder, bool isHighLowBitOrder, bool isSegment, BitCountingType bitCounting)
        {
            frameParts = new List<FramePart>();
            // For high-low byte order the start bit is first normalised, by SEGStartBit for
            // segments and PDUStartBit otherwise. Other orders use the start bit unchanged.
            if (isHighLowByteOrder)
            {
                if (isSegment)
                {
                    frameStartBit = new SEGStartBit(frameStartBit, bitLen, isHighLowByteOrder, bitCounting, isHighLowBitOrder).StartBitNorm;
                }
                else
                {
                    frameStartBit = new PDUStartBit(frameStartBit, bitLen, isHighLowByteOrder, bitCounting, isHighLowBitOrder).StartBitNorm;
                }                
                // Spans bitLen bits from the normalised start. Example: start 8 with length 4
                // covers frame bits 8 to 11. A bitLen of 0 wraps the upper bound below the lower
                // one.
                frameParts.Add(new FramePart(0, frameStartBit, frameStartBit + bitLen - 1));
            }
            else
                frameParts.Add(new FramePart(0, frameStartBit, frameStartBit + bitLen - 1));
        }

        /// <summary>
        /// Reads the first part, which always exists because the constructor adds one.
        /// </summary>
        public uint FrameLowerBitPos { get { return frameParts[0].FrameLowerBitPos; } }

        /// <summary>
        /// returns -1 if the signal bit at index is not part of the frame.
        /// returns the bit position in the frame if the bit at index is part of the frame.
        /// </summary>
        public int IsIndexCovered(uint index)
        {
            // Returns the result from the first part that covers the index. Parts are checked in
            // list order.
            foreach(FramePart fp in frameParts)
            {
                int isCovered = fp.IsIndexCovered(index);
                if (isCovered >= 0)
                    return isCovered;
            }
            return -1;
        }

        /// <summary>
        /// Applies the same offset to every part, which shifts the signal indices they cover.
        /// </summary>
        public void SetIndexOffset(uint offset)
        {
            foreach (FramePart fp in frameParts)
                fp.IndexOffset = offset;
        }

        /// <summary>
        /// returns -1 if the signal bit at frameBitPosition is not part of the frame.
        /// returns the bit position in the signal if the bit at frameBitPosition is part of the frame.
        /// </summary>
        public int IsFrameCovered(uint frameBitPosition)
        {
            foreach(FramePart fp in frameParts)
            {
                int isCovered = fp.IsFrameCovered(frameBitPosition);
                if (isCovered >= 0)
                    return isCovered;
            }
            return -1;
        }

        /// <summary>
        /// Returns the total number of bits copied across all parts.
        /// </summary>
        public uint CopyIndexBitPos(byte[] source, byte[] dest)
        {
            uint copiedBits = 0;
            foreach (FramePart fp in frameParts)
                copiedBits += fp.CopyIndexBitPos(source, dest);
            return copiedBits;
        }

        public uint CopyBitPosIndex(byte[] source, byte[] dest)
        {
            uint copiedBits = 0;
            foreach (FramePart fp in frameParts)
                copiedBits += fp.CopyBitPosIndex(source, dest);
            return copiedBits;
        }
    }
}
