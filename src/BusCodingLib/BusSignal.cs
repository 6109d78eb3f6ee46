using torneTec.ControlDesk.BusDecoder;
using System.Text;

namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Class for CANSignals/PDUSignals/COMSignals
    /// </summary>
    public class BusSignal : IBusSignal
    {
        #region fields

        /// <summary>
        /// Fallback coding used when a coding index is out of range and for raw get and set by
        /// source value.
        /// </summary>
        private readonly IBusCoding defaultCoding;
        private readonly bool isModeDependant;
        private readonly bool isTheMultiplexor;
        private readonly long multiplexorActiveValue;
        private readonly Signal signal;
        private readonly IBusSignal updateSignal;
        private readonly List<IBusCoding> codings = [];
        private readonly string name = string.Empty;
        private readonly string unit = string.Empty;

        #endregion fields – fields

        /// <summary>
        /// Bus Signal
        /// </summary>
        /// <param name="name"></param>
        /// <param name="unit"></param>
        /// <param name="startBit"></param>
        /// <param name="bitLen"></param>
        /// <param name="isHighLowByteOrder"></param>
        /// <param name="isHighLowBitOrder"></param>
        /// <param name="bitCounting"></param>
        public BusSignal(string name, string unit, uint startBit, byte bitLen, bool isHighLowByteOrder, bool isHighLowBitOrder, BitCountingType bitCounting)
        {
            this.unit = unit;
            this.name = name;
            multiplexorActiveValue = 0;
            isTheMultiplexor = false;
            isModeDependant = false;

            // Bit layout and raw storage live in Signal; this class adds naming, codings and the
            // update bit.
            signal = new Signal(startBit, bitLen, isHighLowByteOrder, isHighLowBitOrder, bitCounting);

            // The default coding reads the raw bits as a signed 64 bit integer of the signal's own
            // length.
            defaultCoding = new BusCoding("default s64", BusCoding.BusCodingDataType.INT64, bitLen, string.Empty);
            defaultCoding.AddIdentical(BusCoding.BusCodingDataType.INT64);
        }

        /// <summary>
        /// Bus Signal with bit coded signal status
        /// </summary>
        /// <param name="name"></param>
        /// <param name="unit"></param>
        /// <param name="startBit"></param>
        /// <param name="bitLen"></param>
        /// <param name="updateStartBit"></param>
        /// <param name="isHighLowByteOrder"></param>
        /// <param name="isHighLowBitOrder"></param>
        /// <param name="bitCounting"></param>
        public BusSignal(string name, string unit, uint startBit, byte bitLen, uint updateStartBit, bool isHighLowByteOrder,
            bool isHighLowBitOrder, BitCountingType bitCounting)
        {
            this.unit = unit;
            this.name = name;
            multiplexorActiveValue = 0;
            isTheMultiplexor = false;
            isModeDependant = false;

            signal = new Signal(startBit, bitLen, isHighLowByteOrder, isHighLowBitOrder, bitCounting);

            defaultCoding = new BusCoding("default s64", BusCoding.BusCodingDataType.INT64, bitLen, string.Empty);
            defaultCoding.AddIdentical(BusCoding.BusCodingDataType.INT64);

            // create signal update bit
            updateSignal = new BusSignal(name + "_SignalUpdateBit", string.Empty, updateStartBit, 1, isHighLowByteOrder,
                isHighLowBitOrder, bitCounting);

            // A boolean coding is added so UpdateBit can read the bit back as bool.
            IBusCoding updateCoding = updateSignal.AddCoding("boolean", BusCoding.BusCodingDataType.BOOLEAN, 1,
                string.Empty);
            updateCoding.AddIdentical(BusCoding.BusCodingDataType.BOOLEAN);
        }

        /// <summary>
        /// Bus Signal with specification of CAN-specific signal type
        /// </summary>
        /// <param name="name"></param>
        /// <param name="unit"></param>
        /// <param name="startBit"></param>
        /// <param name="bitLen"></param>
        /// <param name="signalType"></param>
        public BusSignal(string name, string unit, uint startBit, byte bitLen, CANSignalType signalType)
        {
            this.unit = unit;
            this.name = name;
            multiplexorActiveValue = 0;
            isTheMultiplexor = false;
            isModeDependant = false;

            // This overload derives order and counting from the CAN signal type instead of
            // separate flags.
            signal = new Signal(startBit, bitLen, signalType);

            defaultCoding = new BusCoding("default s64", BusCoding.BusCodingDataType.INT64, bitLen, string.Empty);
            defaultCoding.AddIdentical(BusCoding.BusCodingDataType.INT64);
        }

        /// <summary>
        /// Bus Signal with additional mode dependency configuration
        /// </summary>
        /// <param name="name"></param>
        /// <param name="unit"></param>
        /// <param name="startBit"></param>
        /// <param name="bitLen"></param>
        /// <param name="signalType"></param>
        /// <param name="isTheMultiplexor"></param>
        /// <param name="isModeDependant"></param>
        /// <param name="multiplexorActiveValue"></param>
        public BusSignal(string name, string unit, uint startBit, byte bitLen, CANSignalType signalType, bool isTheMultiplexor,
            bool isModeDependant, long multiplexorActiveValue)
        {
            this.unit = unit;
            this.name = name;
            // Only this constructor sets mode data; all others leave the signal mode independent
            // with active value 0.
            this.multiplexorActiveValue = multiplexorActiveValue;
            this.isTheMultiplexor = isTheMultiplexor;
            this.isModeDependant = isModeDependant;

            signal = new Signal(startBit, bitLen, signalType);

            defaultCoding = new BusCoding("default s64", BusCoding.BusCodingDataType.INT64, bitLen, string.Empty);
            defaultCoding.AddIdentical(BusCoding.BusCodingDataType.INT64);
        }

        /// <summary>
        /// Add coding for the signal
        /// </summary>
        /// <param name="name"></param>
        /// <param name="canMMSourceDataType"></param>
        /// <param name="sourceBitLen"></param>
        /// <param name="sourceUnit"></param>
        /// <returns></returns>
        public IBusCoding AddCoding(string name, int canMMSourceDataType, uint sourceBitLen, string sourceUnit = "")
        {
            IBusCoding result = new BusCoding(name, canMMSourceDataType, sourceBitLen, sourceUnit);
            codings.Add(result);
            return result;
        }

        /// <summary>
        /// Add coding for the signal
        /// </summary>
        /// <param name="name"></param>
        /// <param name="sourceDataType"></param>
        /// <param name="sourceBitLen"></param>
        /// <param name="sourceUnit"></param>
        /// <returns></returns>
        public IBusCoding AddCoding(string name, BusCoding.BusCodingDataType sourceDataType, uint sourceBitLen, string sourceUnit)
        {
            IBusCoding result = new BusCoding(name, sourceDataType, sourceBitLen, sourceUnit);
            codings.Add(result);
            return result;
        }

        /// <summary>
        /// Get ith coding. If index is out of bounds the built-in identical coding is returned.
        /// </summary>
        /// <param name="codingIndex"></param>
        /// <returns></returns>
        public IBusCoding GetCoding(int codingIndex)
        {
            // Any negative or too large index, including on a signal with no codings, returns the
            // default coding instead of throwing.
            if (codings.Count > codingIndex && codingIndex >= 0)
            {
                return codings[codingIndex];
            }

            return defaultCoding;
        }

        /// <summary>
        /// Number of added codings.
        /// </summary>
        public int NumCodings => codings.Count;

        /// <summary>
        /// Decoded value of ith coding
        /// </summary>
        /// <param name="codingIndex"></param>
        /// <param name="activeSourceInterval">Out: active interval of ith coding</param>
        /// <returns></returns>
        public object GetSignalSourceValue(int codingIndex, out IBusCodingInterval activeSourceInterval)
        {
            IBusCoding coding = GetCoding(codingIndex);
            byte[] rawValue = signal.GetRawValue();
            return coding.SourceValue(rawValue, out activeSourceInterval);
        }

        /// <summary>
        /// Decoded value of ith coding
        /// </summary>
        /// <param name="codingIndex"></param>
        /// <returns></returns>
        public object GetSignalSourceValue(int codingIndex)
        {
            IBusCoding coding = GetCoding(codingIndex);
            byte[] rawValue = signal.GetRawValue();
            return coding.SourceValue(rawValue);
        }

        /// <summary>
        /// Decoded converted value of indexed coding.
        /// </summary>
        /// <param name="codingIndex"></param>
        /// <param name="activeSourceInterval">Out: active interval of ith coding</param>
        /// <param name="activeConvertedInterval">Out: active converted interval of ith coding</param>
        /// <returns></returns>
        public object GetSignalConvertedValue(int codingIndex, out IBusCodingInterval activeSourceInterval,
            out IBusCodingInterval activeConvertedInterval)
        {
            IBusCoding coding = GetCoding(codingIndex);
            byte[] rawValue = signal.GetRawValue();
            return coding.ConvertedValue(rawValue, out activeSourceInterval, out activeConvertedInterval);
        }

        /// <summary>
        /// Decoded converted value of indexed coding.
        /// </summary>
        /// <param name="codingIndex"></param>
        /// <returns></returns>
        public object GetSignalConvertedValue(int codingIndex)
        {
            IBusCoding coding = GetCoding(codingIndex);
            byte[] rawValue = signal.GetRawValue();
            return coding.ConvertedValue(rawValue);
        }

        /// <summary>
        /// Decoded converted value of indexed coding.
        /// </summary>
        /// <param name="codingIndex"></param>
        /// <param name="activeInterval">Out: active converted interval</param>
        /// <returns></returns>
        public object GetSignalConvertedValue(int codingIndex, out IBusCodingCompuInterval activeInterval)
        {
            IBusCoding coding = GetCoding(codingIndex);
            byte[] rawValue = signal.GetRawValue();
            return coding.ConvertedValue(rawValue, out activeInterval);
        }

        /// <summary>
        /// For coding with index codingIndex the list of possible converted values is determined.
        /// </summary>
        /// <param name="codingIndex">List position in NumCodings()</param>
        /// <returns></returns>
        public List<object> GetSignalConvertedValues(int codingIndex)
        {
            IBusCoding coding = GetCoding(codingIndex);
            byte[] rawValue = signal.GetRawValue();
            return coding.ConvertedValues(rawValue);
        }

        /// <summary>
        /// This function returns the set of possible converted values for all codings in the complete signal definition.
        /// </summary>
        /// <returns></returns>
        public List<object> GetSignalConvertedValues()
        {
            // Values of all added codings are concatenated in coding order; the default coding is
            // not included, so with no codings the list is empty.
            List<object> allPossibleValues = [];
            for (int codingIndex = 0; codingIndex < codings.Count; codingIndex++)
            {
                allPossibleValues.AddRange(GetSignalConvertedValues(codingIndex));
            }

            return allPossibleValues;
        }

        /// <summary>
        /// Sets the signal to a source value of a given source datatype.
        /// It is assumed that the source datatype is correctly mappable to the internal signal format given by type and bitlen.
        /// 
        /// No checks are performed for accuracy and truncation rules.
        /// </summary>
        /// <param name="sourceValue"></param>
        /// <param name="sourceDataType">CANImpl-API enumerated type</param>
        public void SetSignalBySourceValue(object sourceValue, BusCoding.BusCodingDataType sourceDataType)
        {
            // just use default coding
            byte[] rawValue = defaultCoding.ToBytes(sourceValue, sourceDataType);

            // store the signal into bit-coded positions in data
            signal.SetRawValue(rawValue);
        }

        /// <summary>
        /// Decoded internal value. The sourceDatatype denotes the expected type of interpretation.
        /// </summary>
        /// <param name="sourceDataType">CANImpl-APi enumerated type</param>
        /// <param name="bitlen"></param>
        /// <returns></returns>
        public object GetSignalSourceValue(BusCoding.BusCodingDataType sourceDataType, uint bitlen)
        {
            // ask the signal object to retrieve the signals bit-coded value
            byte[] rawValue = signal.GetRawValue();

            // use default coding
            return defaultCoding.ToValue(rawValue, sourceDataType, bitlen);
        }

        /// <summary>
        /// Method for identifying signals
        /// </summary>
        /// <param name="sig"></param>
        /// <returns></returns>
        public bool IsEqual(IBusSignal sig)
        {
            // Signals are identified by exact, case sensitive name only; layout is not compared.
            return string.Compare(name, sig.Name) == 0;
        }

        /// <summary>
        /// Property shows that for reading the signal value there is valid data available.
        /// If an update bit signal was added to the signal then this is respected when asking for validity.
        /// 
        /// Validity must be set prior to calling GetSignalValue and GetEncodedSignalValue, respectively.
        /// </summary>
        public bool SignalValueValid
        {
            get
            {
                // Reading needs both valid raw data and a set update bit; without an update bit
                // signal only the raw validity counts.
                return signal.GetRawValueValid() && UpdateBit;
            }

            set
            {
                // Setting validity writes the update bit value too, so marking a signal invalid
                // clears its update bit.
                signal.SetRawValueValid(value);

                // invalidate/validate the update bit, too
                UpdateBit = value;
            }
        }

        /// <summary>
        /// Returns false if the signal has no update bit.
        /// </summary>
        public bool HasUpdateBitSignal => updateSignal != null;

        /// <summary>
        /// In case the signal has no update bit signal the default value denotes true.
        /// In this case the assignment of UpdateBit denotes no operation at all and UpdateBit remains true.
        /// </summary>
        public bool UpdateBit
        {
            get
            {
                // in case there is no update bit we return default true
                return !HasUpdateBitSignal ||
                       (updateSignal.SignalValueValid && (bool)updateSignal.GetSignalSourceValue(BusCoding.BusCodingDataType.BOOLEAN, 1));
            }

            set
            {
                if (HasUpdateBitSignal)
                {
                    if (value)
                    {
                        updateSignal.SetSignalBySourceValue(true, BusCoding.BusCodingDataType.BOOLEAN);
                    }
                    else
                    {
                        updateSignal.SetSignalBySourceValue(false, BusCoding.BusCodingDataType.BOOLEAN);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the bit coded signal value coding 
        /// </summary>
        public IBusSignal UpdateBitSignal => updateSignal;

        /// <summary>
        /// Decodes value from raw payload data.
        /// </summary>
        /// <param name="rawData"></param>
        public void Decode(byte[] rawData)
        {
            // The payload length is cast to ushort, so payloads above 65535 bytes wrap.
            signal.ReadFromPayload(rawData, (ushort)rawData.Length);
            if (HasUpdateBitSignal)
            {
                // The update bit is read from the same payload as the value, at its own bit
                // position.
                updateSignal.Decode(rawData);
            }
        }

        /// <summary>
        /// Encodes signal value into raw data.
        /// </summary>
        /// <param name="rawData"></param>
        public void Encode(byte[] rawData)
        {
            signal.StoreInPayload(rawData, (ushort)rawData.Length);
            if (HasUpdateBitSignal)
            {
                updateSignal.Encode(rawData);
            }
        }

        /// <summary>
        /// Name of the signal
        /// </summary>
        public string Name => name;

        /// <summary>
        /// Unit in string form
        /// </summary>
        public string Unit => unit;

        /// <summary>
        /// Value string long of current signal value.
        /// </summary>
        public string ValueStringLong
        {
            get
            {
                if (SignalValueValid)
                {
                    // Invalid signals show as "---"; valid ones show the raw value as hex, e.g.
                    // 255 as " ( 0xFF ) ".
                    ulong n = (ulong)GetSignalSourceValue(BusCoding.BusCodingDataType.UINT64, signal.BitLen);
                    return string.Format(" ( 0x{0:X} ) ", n);
                }

                return "---";
            }
        }

        /// <summary>
        /// Get the active value of the Mode Manager signal in order the Mode Dependent signal get present bus communication
        /// </summary>
        public long MultiplexorActiveValue => multiplexorActiveValue;

        /// <summary>
        /// Shows if the signal is a ModeManager, which value is required as "m" + multiplexorValue
        /// </summary>
        public bool IsTheMultiplexor => isTheMultiplexor;

        /// <summary>
        /// Shows if the signal is a ModeDependent signal, which active/covered state is linked with ModeManager
        /// </summary>
        public bool IsModeDependent => isModeDependant;

        /// <summary>
        /// Returns if the signal is inside the payload of the frame (e.g. PDU)
        /// </summary>
        /// <param name="pduBitPosition"></param>
        /// <param name="dlc"></param>
        /// <param name="signalBitIndex"></param>
        /// <param name="signalBitDescr"></param>
        /// <returns></returns>
        public bool IsCovered(uint pduBitPosition, ushort dlc, out byte signalBitIndex, out string signalBitDescr)
        {
            return signal.IsCovered(pduBitPosition, dlc, out signalBitIndex, out signalBitDescr);
        }

        /// <summary>
        /// Returns the description of the internal format of the signal.
        /// </summary>
        public string InternalTypeDescr => signal.InternalTypeDescr;

        /// <summary>
        /// Returns the normalized bit position of the first covered bit.
        /// 
        /// In case of Intel byte order this is the physical LSB bit.
        /// In case of Motorola byte order this is the physical MSB bit.
        /// 
        /// This way, it is independent from Intel or Motorola byte order.
        /// </summary>
        public uint StartBitNorm => signal.StartBitNorm;

        /// <summary>
        /// Bitlength of the signal.
        /// </summary>
        public uint BitLength => signal.BitLen;

        /// <summary>
        /// </summary>
        /// <returns>the name and value of the signal as a string</returns>
        public string toString()
        {
            string sep = "; ";
            StringBuilder sBuilder = new();
            sBuilder.Append(Name);
            sBuilder.Append(sep);
            sBuilder.Append(ValueStringLong);
            sBuilder.Append(sep);
            return sBuilder.ToString();
        }

        /// <summary>
        /// Checks if densly packed bits are overlapping or not. May be used for CAN or FlexRay signal definitions.
        /// </summary>
        /// <param name="busSigs"></param>
        /// <param name="messageID"></param>
        /// <param name="dlc"></param>
        /// <param name="consoleOut"></param>
        /// <returns></returns>
        public static bool HasOverlappingBits(List<IBusSignal> busSigs, uint messageID, ushort dlc, bool consoleOut)
        {
            List<Signal> signals = [];

            foreach (IBusSignal busSig in busSigs)
            {
                // Both overloads cast to BusSignal, so another IBusSignal implementation throws
                // InvalidCastException.
                signals.Add(((BusSignal)busSig).signal);
                if (busSig.HasUpdateBitSignal)
                {
                    // Update bits are checked together with value bits, so an update bit over a
                    // value bit counts as an overlap.
                    signals.Add(((BusSignal)busSig.UpdateBitSignal).signal);
                }
            }

            return Signal.HasOverlappingBits(signals.ToArray(), messageID, dlc, consoleOut);
        }

        /// <summary>
        /// Checks if densly packed bits are overlapping or not. May be used for PDU signal definitions.
        /// </summary>
        /// <param name="busSigs"></param>
        /// <param name="pduUpdateBitSignal"></param>
        /// <param name="messageID"></param>
        /// <param name="dlc"></param>
        /// <param name="sb"></param>
        /// <returns></returns>
        public static bool HasOverlappingBits(List<IBusSignal> busSigs, IBusSignal pduUpdateBitSignal, uint messageID, ushort dlc, StringBuilder sb)
        {
            List<Signal> signals = [];
            List<Signal> updateBitsignals = [];
            // The foreach casts each element to BusSignal implicitly; other implementations throw
            // here.
            foreach (BusSignal busSig in busSigs)
            {
                signals.Add(busSig.signal);
                sb.AppendLine("Signal: " + busSig.Name);
                if (busSig.HasUpdateBitSignal)
                {
                    sb.AppendLine("SignalUpdateBit: " + busSig.UpdateBitSignal.Name);
                    // Signal update bits are passed as a separate array, unlike the other
                    // overload.
                    updateBitsignals.Add(((BusSignal)busSig.UpdateBitSignal).signal);
                }
            }

            Signal updateBitSignal = null;
            if (pduUpdateBitSignal != null)
            {
                updateBitSignal = ((BusSignal)pduUpdateBitSignal).signal;
                sb.AppendLine("PDUUpdateBit: " + pduUpdateBitSignal.Name);
            }

            return Signal.HasOverlappingBits(signals.ToArray(), updateBitsignals.ToArray(), updateBitSignal, messageID, dlc, sb);
        }
    }
}
