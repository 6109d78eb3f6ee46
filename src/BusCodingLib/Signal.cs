using System.Text;

namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Bit layout and raw storage of one signal in a payload; BusSignal wraps it.
    ///
    /// Payload bits are numbered sawtooth: bit i is bit i % 8 (0 = LSB) of byte i / 8.
    /// The raw value is kept least significant bit first, ceil(bitLen / 8) bytes.
    ///
    /// Layout rules:
    /// - byte order: little endian (Intel) runs from the LSB upward bit by bit; big endian (Motorola)
    ///   runs toward the MSB +1 within a byte and from bit 7 to bit 0 of the previous byte.
    /// - the LSB/MSB part of the bit counting names the end of the signal the start bit denotes.
    /// - monotone counting numbers the bits of a byte the other way round (bit 0 = MSB of byte 0) for big
    ///   endian: the start bit is converted with <see cref="SawMonoConversion"/>, the walk is the same.
    ///   Little endian bits lie the same under both countings (as a FIBEX cluster's policy has it).
    /// CANSignalType: Intel_Standard and NotDefined = (little endian, SawtoothLSB), Intel_Sequential =
    /// (little endian, MonotoneLSB), Motorola_Forward_LSB = (big endian, SawtoothLSB),
    /// Motorola_Forward_MSB = (big endian, SawtoothMSB), Motorola_Sequential = (big endian, MonotoneMSB),
    /// Motorola_Backward = (big endian, MonotoneLSB).
    /// The bit order flag is kept for the description; the bit counting already says how bits are numbered.
    /// </summary>
    public class Signal
    {
        private readonly uint startBit;
        private readonly uint bitLen;
        private readonly bool isHighLowByteOrder;
        private readonly string internalTypeDescr;
        /// <summary>Payload bit of each signal bit, LSB first; negative = before the payload.</summary>
        private readonly long[] bitPos;
        private readonly byte[] rawValue;
        private bool rawValueValid;

        public Signal(uint startBit, uint bitLen, bool isHighLowByteOrder, bool isHighLowBitOrder, BitCountingType bitCounting)
        {
            this.startBit = startBit;
            this.bitLen = bitLen;
            this.isHighLowByteOrder = isHighLowByteOrder;
            bitPos = layout(startBit, bitLen, isHighLowByteOrder, bitCounting);
            rawValue = new byte[(bitLen + 7) / 8];
            internalTypeDescr = string.Format("{0}, {1}, {2} bit order, start bit {3}, {4} bit",
                isHighLowByteOrder ? "big endian" : "little endian", bitCounting,
                isHighLowBitOrder ? "high-low" : "low-high", startBit, bitLen);
        }

        public Signal(uint startBit, uint bitLen, CANSignalType signalType)
            : this(startBit, bitLen, signalType >= CANSignalType.Motorola_Forward_LSB, true, countingOf(signalType))
        {
            internalTypeDescr = string.Format("{0}, start bit {1}, {2} bit", signalType, startBit, bitLen);
        }

        private static BitCountingType countingOf(CANSignalType signalType)
        {
            switch (signalType)
            {
                case CANSignalType.Intel_Sequential:
                case CANSignalType.Motorola_Backward:
                    return BitCountingType.MonotoneLSB;
                case CANSignalType.Motorola_Forward_MSB:
                    return BitCountingType.SawtoothMSB;
                case CANSignalType.Motorola_Sequential:
                    return BitCountingType.MonotoneMSB;
                default:
                    return BitCountingType.SawtoothLSB;
            }
        }

        /// <summary>One step of the layout walk, toward the MSB or toward the LSB.</summary>
        private static long step(long p, bool isHighLowByteOrder, bool towardMsb)
        {
            if (!isHighLowByteOrder)
            {
                return towardMsb ? p + 1 : p - 1;
            }
            long inByte = ((p % 8) + 8) % 8;
            if (towardMsb)
            {
                return inByte == 7 ? p - 15 : p + 1;
            }
            return inByte == 0 ? p + 15 : p - 1;
        }

        /// <summary>True when the start bit is given in monotone numbering: big endian under monotone counting.</summary>
        private static bool isMonotoneNumbered(bool isHighLowByteOrder, BitCountingType bitCounting)
        {
            return isHighLowByteOrder && (bitCounting == BitCountingType.MonotoneLSB || bitCounting == BitCountingType.MonotoneMSB);
        }

        private static long[] layout(uint startBit, uint bitLen, bool isHighLowByteOrder, BitCountingType bitCounting)
        {
            long p = startBit;
            if (isMonotoneNumbered(isHighLowByteOrder, bitCounting))
            {
                p = SawMonoConversion(startBit);
            }
            if (bitCounting == BitCountingType.SawtoothMSB || bitCounting == BitCountingType.MonotoneMSB)
            {
                for (uint i = 1; i < bitLen; i++)
                {
                    p = step(p, isHighLowByteOrder, false);
                }
            }
            long[] result = new long[bitLen];
            for (uint i = 0; i < bitLen; i++)
            {
                result[i] = p;
                p = step(p, isHighLowByteOrder, true);
            }
            return result;
        }

        public uint BitLen => bitLen;

        /// <summary>Physical LSB for little endian, physical MSB for big endian (sawtooth numbering).</summary>
        public uint StartBitNorm
        {
            get
            {
                if (bitLen == 0)
                {
                    return startBit;
                }
                return (uint)(isHighLowByteOrder ? bitPos[bitLen - 1] : bitPos[0]);
            }
        }

        public string InternalTypeDescr => internalTypeDescr;

        private void checkPayload(byte[] payload, ushort payloadLen)
        {
            long bitsInPayload = 8L * Math.Min(payloadLen, payload.Length);
            foreach (long p in bitPos)
            {
                if (p < 0 || p >= bitsInPayload)
                {
                    throw new SignalException(string.Format("Signal ({0}) bit {1} lies outside the payload of {2} bytes.",
                        internalTypeDescr, p, payloadLen));
                }
            }
        }

        public void ReadFromPayload(byte[] payload, ushort payloadLen)
        {
            checkPayload(payload, payloadLen);
            Array.Clear(rawValue, 0, rawValue.Length);
            for (int i = 0; i < bitPos.Length; i++)
            {
                setBit(rawValue, i, getBit(payload, bitPos[i]));
            }
            rawValueValid = true;
        }

        public void StoreInPayload(byte[] payload, ushort payloadLen)
        {
            checkPayload(payload, payloadLen);
            for (int i = 0; i < bitPos.Length; i++)
            {
                setBit(payload, bitPos[i], getBit(rawValue, i));
            }
        }

        /// <summary>A copy of the raw value, LSB first.</summary>
        public byte[] GetRawValue()
        {
            return (byte[])rawValue.Clone();
        }

        /// <summary>Copies the low bitLen bits of the value (LSB first); missing bytes count as 0.</summary>
        public void SetRawValue(byte[] value)
        {
            Array.Clear(rawValue, 0, rawValue.Length);
            bitCopy(value, 0, rawValue, 0, Math.Min(bitLen, 8u * (uint)value.Length));
            rawValueValid = true;
        }

        public bool GetRawValueValid()
        {
            return rawValueValid;
        }

        public void SetRawValueValid(bool valid)
        {
            rawValueValid = valid;
        }

        /// <summary>
        /// Whether the payload bit belongs to the signal; signalBitIndex is its place in the value
        /// (0 = LSB), byte.MaxValue on a miss.
        /// </summary>
        public bool IsCovered(uint payloadBit, ushort dlc, out byte signalBitIndex, out string descr)
        {
            signalBitIndex = byte.MaxValue;
            descr = string.Empty;
            if (payloadBit >= 8u * dlc)
            {
                return false;
            }
            int index = Array.IndexOf(bitPos, (long)payloadBit);
            if (index < 0)
            {
                return false;
            }
            signalBitIndex = (byte)index;
            descr = string.Format("{0}: payload bit {1} = signal bit {2}", internalTypeDescr, payloadBit, index);
            return true;
        }

        /// <summary>
        /// Copies bitLen bits in sawtooth numbering (bit i = bit i % 8 of byte i / 8); stops at the end
        /// of either array. Returns the number of bits copied.
        /// </summary>
        public static uint bitCopy(byte[] src, uint srcStartBit, byte[] dst, uint dstStartBit, uint bitLen)
        {
            uint copied = 0;
            for (; copied < bitLen; copied++)
            {
                uint s = srcStartBit + copied;
                uint d = dstStartBit + copied;
                if (s / 8 >= src.Length || d / 8 >= dst.Length)
                {
                    break;
                }
                setBit(dst, d, getBit(src, s));
            }
            return copied;
        }

        /// <summary>Bit p in sawtooth numbering: bit p % 8 of byte p / 8.</summary>
        private static bool getBit(byte[] buffer, long p)
        {
            return ((buffer[p / 8] >> (int)(p % 8)) & 1) != 0;
        }

        private static void setBit(byte[] buffer, long p, bool value)
        {
            byte mask = (byte)(1 << (int)(p % 8));
            if (value)
            {
                buffer[p / 8] |= mask;
            }
            else
            {
                buffer[p / 8] &= (byte)~mask;
            }
        }

        /// <summary>Sawtooth to monotone bit number and back: 8 * (b / 8) + 7 - b % 8.</summary>
        public static uint SawMonoConversion(uint bit)
        {
            return 8 * (bit / 8) + 7 - bit % 8;
        }

        /// <summary>
        /// Typed start bit to normalised (direction false) or back (direction true). The normalised
        /// start bit is the physical LSB for little endian and the MSB for big endian (sawtooth).
        /// bitStep is +1 when the typed start bit is the signal's LSB, -1 when it is the MSB.
        /// ok is false when a bit of the signal falls before bit 0.
        /// </summary>
        public static void startBitConverter(uint startBitTyped, uint bitLen, bool isHighLowByteOrder, bool isHighLowBitOrder,
            BitCountingType bitCounting, bool direction, out uint startBitNorm, out sbyte bitStep, out bool ok, out string message)
        {
            bool startIsMsb = bitCounting == BitCountingType.SawtoothMSB || bitCounting == BitCountingType.MonotoneMSB;
            bool monotone = isMonotoneNumbered(isHighLowByteOrder, bitCounting);
            bitStep = (sbyte)(startIsMsb ? -1 : 1);
            // number of steps between the typed start bit and the normalised one, and their direction
            bool sameEnd = startIsMsb == isHighLowByteOrder;
            long p;
            if (!direction)
            {
                p = monotone ? SawMonoConversion(startBitTyped) : startBitTyped;
                for (uint i = 1; !sameEnd && i < bitLen; i++)
                {
                    p = step(p, isHighLowByteOrder, !startIsMsb);
                }
            }
            else
            {
                p = startBitTyped;
                for (uint i = 1; !sameEnd && i < bitLen; i++)
                {
                    p = step(p, isHighLowByteOrder, startIsMsb);
                }
                if (monotone && p >= 0)
                {
                    p = SawMonoConversion((uint)p);
                }
            }
            ok = p >= 0;
            startBitNorm = ok ? (uint)p : 0;
            message = ok ? string.Empty : string.Format("start bit {0} with {1} bit lies outside the payload", startBitTyped, bitLen);
        }

        public static bool HasOverlappingBits(Signal[] sigs, uint msgId, ushort dlc, bool consoleOut)
        {
            StringBuilder report = new StringBuilder();
            bool result = checkOverlaps(sigs, msgId, dlc, report);
            if (consoleOut && report.Length > 0)
            {
                Console.Write(report.ToString());
            }
            return result;
        }

        public static bool HasOverlappingBits(Signal[] sigs, Signal[] updateBitSigs, Signal pduUpdateBit, uint msgId, ushort dlc, StringBuilder report)
        {
            List<Signal> all = new List<Signal>(sigs);
            all.AddRange(updateBitSigs);
            if (pduUpdateBit != null)
            {
                all.Add(pduUpdateBit);
            }
            return checkOverlaps(all.ToArray(), msgId, dlc, report);
        }

        /// <summary>
        /// True when a payload bit is covered by more than one signal. Each overlap and each bit
        /// outside the dlc is reported as a line.
        /// </summary>
        private static bool checkOverlaps(Signal[] sigs, uint msgId, ushort dlc, StringBuilder report)
        {
            bool overlap = false;
            Dictionary<long, int> owner = new Dictionary<long, int>();
            for (int s = 0; s < sigs.Length; s++)
            {
                foreach (long p in sigs[s].bitPos)
                {
                    if (p < 0 || p >= 8L * dlc)
                    {
                        report.AppendLine(string.Format("Message 0x{0:X}: bit {1} of signal {2} ({3}) lies outside the payload",
                            msgId, p, s, sigs[s].internalTypeDescr));
                    }
                    else if (owner.TryGetValue(p, out int other))
                    {
                        overlap = true;
                        report.AppendLine(string.Format("Message 0x{0:X}: bit {1} overlaps in signal {2} ({3}) and signal {4} ({5})",
                            msgId, p, other, sigs[other].internalTypeDescr, s, sigs[s].internalTypeDescr));
                    }
                    else
                    {
                        owner[p] = s;
                    }
                }
            }
            return overlap;
        }
    }
}
