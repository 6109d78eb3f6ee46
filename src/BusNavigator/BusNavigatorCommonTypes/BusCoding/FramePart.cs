using System.Linq;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;


namespace torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding
{
    /// <summary>
    /// Maps one contiguous run of signal bits, starting at LowerIndex plus IndexOffset, onto the
    /// frame bit range from FrameLowerBitPos to FrameUpperBitPos.
    /// </summary>
    public class FramePart
    {
        public FramePart(uint lowerIndex, uint frameLowerBitPos, uint frameUpperBitPos)
        {
            IndexOffset = 0;
            LowerIndex = lowerIndex ;
            FrameLowerBitPos = frameLowerBitPos;
            FrameUpperBitPos = frameUpperBitPos;
        }

        public FramePart GetCopy()
        {
            // IndexOffset is not a constructor argument, so it is copied here separately.
            return new FramePart(LowerIndex, FrameLowerBitPos, FrameUpperBitPos) { IndexOffset = IndexOffset };
        }
        public uint UpperIndex
        {
            // Example: LowerIndex 0, offset 2, frame bits 8 to 11 gives BitLen 4 and upper index
            // 5.
            get { return LowerIndex + IndexOffset + BitLen - 1; }
        }
        #region members

        /// <summary>
        /// for source values always 0.
        /// can be used for converted values, if they start at an offset that is larger than zero, e.g. if only 
        /// those bits are derived from the signal that are not covered by other signals of the same PDU.
        /// </summary>
        public uint IndexOffset { get; set; }

        /// <summary>
        /// lowest index that can be covered by this frame part
        /// </summary>
        public uint LowerIndex { get; private set; }
        
        /// <summary>
        /// lowest bit position in the frame that can be covered by this frame part
        /// </summary>
        public uint FrameLowerBitPos { get; private set; }

        /// <summary>
        /// highest bit position in the frame that can be covered by this frame part
        /// </summary>
        public uint FrameUpperBitPos { get; private set; }

        /// <summary>
        /// If the upper bit lies below the lower bit, Diff clips to 0 and BitLen becomes 1.
        /// </summary>
        public uint BitLen { get { return Diff(FrameUpperBitPos, FrameLowerBitPos) + 1; } }

        #endregion

        /// <summary>
        /// returns -1 if the signal bit at index is not part of the frame.
        /// returns the bit position in the frame if the bit at index is part of the frame.
        /// </summary>
        public int IsIndexCovered(uint index)
        {
            if (index < LowerIndex + IndexOffset)
                return -1;

            if (index > UpperIndex)
                return -1;

            // Example: with frame start 8 and lower index 0, signal index 3 maps to frame bit 11.
            return (int)FrameLowerBitPos +(int) Diff(index, LowerIndex + IndexOffset);
        }

        /// <summary>
        /// Copies bits from a source to a destination. The lowest signal bit is mapped to the lowest frame bit,
        /// the second lowest signal bit is mapped to the second lowest frame bit, and so on.
        /// </summary>
        public uint CopyIndexBitPos(byte[] source, byte[] dest)
        {
            // Both copy directions move exactly BitLen bits, and the return value is what bitCopy
            // reports.
            return copy(source, LowerIndex + IndexOffset, dest, FrameLowerBitPos);
        }

        /// <summary>
        /// Copies bits from a source to a destination. The lowest frame bit is mapped to the lowest signal bit,
        /// the second lowest frame bit is mapped to the second lowest signal bit, and so on.
        /// </summary>
        public uint CopyBitPosIndex(byte[] source, byte[] dest)
        {
            return copy(source, FrameLowerBitPos, dest, LowerIndex + IndexOffset);
        }

        private uint copy(byte[] source, uint sourceStartBit, byte[] dest, uint destStartBit)
        {
            return BusCodingLib.Signal.bitCopy(source, sourceStartBit, dest, destStartBit, BitLen);
        }

        /// <summary>
        /// returns -1 if the signal bit at frameBitPosition is not part of the frame.
        /// returns the bit position in the signal if the bit at frameBitPosition is part of the frame.
        /// </summary>
        public int IsFrameCovered(uint frameBitPosition)
        {
            if (frameBitPosition < FrameLowerBitPos)
                return -1;
            if (frameBitPosition > FrameUpperBitPos)
                return -1;

            // The inverse of IsIndexCovered. Example: frame bit 10 with frame start 8 and an
            // effective index of 2 gives signal index 4.
            return (int)LowerIndex + (int)IndexOffset + (int)Diff(frameBitPosition, FrameLowerBitPos);                
        }

        // unsigned subtraction should only be applied if the difference is clearly >= 0
        private uint Diff(uint a, uint b)
        {
            // This branch raises an assertion and returns 0 instead of letting the unsigned result
            // wrap to a huge value.
            if (b > a)
            {
                BusCodingMessages.Assert(false, "FramePart::Diff unsigned int diff clipped to 0.");
                return 0;
            }
            return a - b;
        }
    }
}
