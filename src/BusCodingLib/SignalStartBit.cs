/*
 * Holds a signal's start bit both as given in its own counting convention and in normalized form,
 * along with the byte order, bit order and bit-counting type used to convert between them. The
 * constructor computes the normalized value once through Signal.startBitConverter, and every field
 * is read-only afterwards, so changing any input means building a new instance.
 */
namespace torneTec.BusCodingLib
{
    using System;

    public class SignalStartBit
    {
        private readonly bool isHighLowBitOrder;
        private readonly bool isHighLowByteOrder;
        private readonly uint startBitNorm;
        private readonly uint startBitTyped;
        private readonly BitCountingType bitCounting = BitCountingType.MonotoneMSB;

        public SignalStartBit(uint startBitTyped, uint bitLen, bool isHighLowByteOrder,
                              BitCountingType bitCounting, bool isHighLowBitOrder)
        {
            this.startBitTyped = startBitTyped;
            this.isHighLowByteOrder = isHighLowByteOrder;
            this.isHighLowBitOrder = isHighLowBitOrder;
            this.bitCounting = bitCounting;

            uint startBitNrm = 0u;
            SByte bitStep = 0;
            string messageOut = "";
            bool ok;
            // Only the normalized start bit is kept from this call; the bit step, success flag and
            // message it also returns are discarded when the constructor ends.
            torneTec.BusCodingLib.Signal.startBitConverter(startBitTyped, bitLen, isHighLowByteOrder,
                                                         isHighLowBitOrder,
                                                         bitCounting, false, out startBitNrm, out bitStep, out ok,
                                                         out messageOut);
            startBitNorm = startBitNrm;
        }

        public BitCountingType BitCounting
        {
            get { return bitCounting; }
        }

        public uint StartBitTyped
        {
            get { return startBitTyped; }
        }

        public uint StartBitNorm
        {
            get { return startBitNorm; }
        }

        public bool IsHighLowBitOrder
        {
            get { return isHighLowBitOrder; }
        }

        public bool IsHighLowByteOrder
        {
            get { return isHighLowByteOrder; }
        }
    }
}
