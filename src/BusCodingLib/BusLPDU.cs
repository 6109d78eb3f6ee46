/*
 * Holds the signals of one fixed-size frame payload and moves their values between signal objects
 * and raw bytes. Every signal is in both allSignals and signalNameDict, and apart from the
 * update-bit signal it also sits in one partition: the plain list, the single multiplexor slot, or
 * a per-value group in modeSignalDict. ReadFromPayload decodes the plain signals, then the
 * multiplexor, then only the group keyed by the multiplexor's decoded value. WriteToPayload
 * encodes in the same order, but picks the group from the multiplexor's current source value
 * rather than from the bytes.
 */
using System;
using System.Collections.Generic;

namespace torneTec.BusCodingLib
{
    public partial class BusLPDU : IBusLPDU
    {
        /// <summary>
        /// Insertion order of every signal; GetSignal(int) indexes into this list, and
        /// GetAllSignals hands it out live.
        /// </summary>
        private List<IBusSignal> allSignals;
        private string lpduName;
        private byte lpduNumBytes;
        private IBusSignal modeManagerSignal;
        /// <summary>
        /// Mode-dependent signals grouped by the multiplexor value at which they are active;
        /// RemoveSignal drops a key once its group is empty.
        /// </summary>
        private Dictionary<long, List<IBusSignal>> modeSignalDict;
        /// <summary>
        /// Signals decoded and encoded on every pass, whatever the multiplexor value.
        /// </summary>
        private List<IBusSignal> noModeSignals;
        private byte[] rawDataCache;
        private Dictionary<string, IBusSignal> signalNameDict;
        /// <summary>
        /// Kept out of InvalidateAllSignalValues, so its validity survives each read.
        /// </summary>
        private IBusSignal updateBitSignal;

        public BusLPDU(string lpduName, byte numberOfBytes)
        {
            init(lpduName, numberOfBytes, null, false);
        }

        public BusLPDU(string lpduName)
        {
            // Passes a byte count of 0, so the payload size checks in ReadFromPayload and
            // WriteToPayload match only an empty array.
            init(lpduName, 0, null, false);
        }

        public BusLPDU(string lpduName, byte numBytes, IBusSignal[] signals)
        {
            init(lpduName, numBytes, signals, false);
        }

        public BusLPDU(string lpduName, byte numBytes, IBusSignal[] signals, bool isHighLowByteOrder)
        {
            init(lpduName, numBytes, signals, isHighLowByteOrder);
        }

        public IBusSignal UpdateBitSignal
        {
            get
            {
                return updateBitSignal;
            }
        }

        public bool HasUpdateBitSignal
        {
            get
            {
                return this.updateBitSignal != null;
            }
        }

        public byte[] RawDataCache
        {
            get
            {
                return this.rawDataCache;
            }
        }

        public string LPDUName
        {
            get
            {
                return lpduName;
            }
        }

        public bool IsHighLowByteOrder { get; private set; }

        public byte LPDUNumBytes
        {
            get
            {
                return lpduNumBytes;
            }
        }

        public void AddSignal(IBusSignal signal)
        {
            // The flag given to AddSignalInternal is the only difference between this and
            // AddUpdateBitSignal.
            AddSignalInternal(signal, false);
        }

        public void AddUpdateBitSignal(IBusSignal signal)
        {
            AddSignalInternal(signal, true);
        }

        public virtual List<IBusSignal> GetAllSignals()
        {
            return this.allSignals;
        }

        /// <summary>
        /// With the exclusion asked for, a copy is returned so the stored list stays unchanged;
        /// otherwise the list of GetAllSignals() is returned (for this class the live internal list,
        /// so changes to it change this unit).
        /// </summary>
        public List<IBusSignal> GetAllSignals(bool excludeUpdateBit)
        {
            if (excludeUpdateBit && this.updateBitSignal != null)
            {
                List<IBusSignal> result = new List<IBusSignal>(this.GetAllSignals());
                result.Remove(this.updateBitSignal);
                return result;
            }
            else
            {
                return this.GetAllSignals();
            }
        }

        /// <summary>
        /// A name that is not registered gives null; a null name makes Dictionary.TryGetValue throw
        /// ArgumentNullException.
        /// </summary>
        public IBusSignal GetSignal(string signalName)
        {
            IBusSignal signal = null;
            if (signalNameDict.TryGetValue(signalName, out signal))
            {
                return signal;
            }
            return null;
        }

        public IBusSignal GetSignal(int signalIndex)
        {
            // An index outside 0..Count-1 gives null instead of throwing.
            if (signalIndex >= 0 && signalIndex < this.allSignals.Count)
            {
                return this.allSignals[signalIndex];
            }
            return null;
        }

        public IBusSignal NewSignal(
          string signalName,
          string unit,
          uint startBit,
          byte bitLen, bool isHighLowByteOrder, bool isHighLowBitOrder, BitCountingType bitCounting)
        {
            // Only builds the signal; it takes no part in payload reads or writes until it is
            // passed to AddSignal.
            return new BusSignal(signalName, unit, startBit, bitLen, isHighLowByteOrder, isHighLowBitOrder, bitCounting);
        }

        public IBusSignal NewSignal(
          string signalName,
          string unit,
          uint startBit,
          byte bitLen,
          CANSignalType signalType)
        {
            return new BusSignal(signalName, unit, startBit, bitLen, signalType);
        }

        public IBusSignal NewSignal(
          string signalName,
          string unit,
          uint startBit,
          byte bitLen,
          CANSignalType signalType,
          bool isTheMultiplexor,
          bool isModeDependant,
          long multiplexorActiveValue)
        {
            return new BusSignal(signalName, unit, startBit, bitLen, signalType, isTheMultiplexor, isModeDependant, multiplexorActiveValue);
        }

        public void RemoveSignal(IBusSignal signal)
        {
            // Both lookups run before anything is removed, so the asserts see the signal's
            // registration as it stood.
            this.internalAssert(this.allSignals.Contains(signal), true, "Signal not found.");
            this.internalAssert(this.signalNameDict.ContainsKey(signal.Name), true, "Signal not found.");
            this.signalNameDict.Remove(signal.Name);
            this.allSignals.Remove(signal);
            // The update-bit signal is not searched for in the partition lists; clearing the field
            // is all that is left.
            if (signal == this.updateBitSignal)
            {
                this.updateBitSignal = null;
                return;
            }
            if (signal.IsTheMultiplexor)
            {
                // Only the slot is cleared; mode-dependent groups in modeSignalDict stay
                // registered.
                this.internalAssert(this.modeManagerSignal != null, true, "No mode manager signal found.");
                this.modeManagerSignal = null;
            }
            else if (signal.IsModeDependent == false)
            {
                // searchSignalInList gives a negative index when the signal is not in the list,
                // and RemoveAt is skipped in that case.
                int index = searchSignalInList(signal, this.noModeSignals);
                this.internalAssert(index >= 0, true, "No signal found.");
                if (index >= 0)
                {
                    this.noModeSignals.RemoveAt(index);
                }
            }
            else
            {
                List<IBusSignal> list = null;
                // The group is found through the signal's own MultiplexorActiveValue; if no group
                // has that key, nothing more is removed.
                if (this.modeSignalDict.TryGetValue(signal.MultiplexorActiveValue, out list))
                {
                    int index = searchSignalInList(signal, list);
                    this.internalAssert(index >= 0, true, "No mode signal found.");
                    if (index >= 0)
                    {
                        list.RemoveAt(index);
                        // Dropping the empty key keeps GetMultiplexorValues to values that still
                        // have signals.
                        if (list.Count == 0)
                        {
                            this.modeSignalDict.Remove(signal.MultiplexorActiveValue);
                        }
                    }
                }
            }
        }

        public void ClearAllSignals()
        {
            this.allSignals.Clear();
            this.signalNameDict.Clear();
            this.noModeSignals.Clear();
            this.modeSignalDict.Clear();
            this.modeManagerSignal = null;
            this.updateBitSignal = null;
        }

        public void InvalidateAllSignalValues()
        {
            // Runs over signalNameDict rather than the partitions, so it reaches all registered
            // signals.
            foreach (IBusSignal signal in this.signalNameDict.Values)
            {
                if (this.updateBitSignal == null)
                {
                    signal.SignalValueValid = false;
                }
                else
                {
                    // The object cast makes this a reference comparison.
                    if ((object)signal != this.updateBitSignal)
                    {
                        signal.SignalValueValid = false;
                    }
                }
            }
        }

        public virtual void ReadFromPayload(byte[] rawData)
        {
            try
            {
                internalAssert(rawData.Length == this.LPDUNumBytes, false, "ReadFromPayload: byte size mismatch");

                // Invalidating first means any signal not decoded in this pass, such as those of
                // the other multiplexor values, reads as invalid afterwards.
                this.InvalidateAllSignalValues();
                foreach (IBusSignal signal in this.noModeSignals)
                {
                    // Each decode has its own try, so one failing signal does not stop the others
                    // from being decoded.
                    try
                    {
                        signal.Decode(rawData);
                    }
                    catch (SignalException ex)
                    {
                        internalAssert(false, false, ex.Message);
                    }
                }
                if (modeManagerSignal != null)
                {
                    try
                    {
                        this.modeManagerSignal.Decode(rawData);
                        // The decoded multiplexor value is cast to INT64 to match the long keys;
                        // for example, if it decodes to 3, only the group under key 3 is decoded,
                        // and groups under other keys stay invalid.
                        object muxValue = modeManagerSignal.GetSignalSourceValue(0);
                        long longvalue = (long)modeManagerSignal.GetCoding(0).cast(muxValue, BusCoding.BusCodingDataType.INT64);
                        List<IBusSignal> modeSignals = null;
                        // When no group has this value, only the plain signals and the multiplexor
                        // are decoded.
                        if (this.modeSignalDict.TryGetValue(longvalue, out modeSignals))
                        {
                            foreach (IBusSignal signal in modeSignals)
                            {
                                try
                                {
                                    signal.Decode(rawData);
                                }
                                catch (SignalException ex)
                                {
                                    internalAssert(false, false, ex.Message);
                                }
                            }
                        }
                    }
                    catch (SignalException ex)
                    {
                        internalAssert(false, false, ex.Message);
                    }
                }
                else
                {
                    // Without a multiplexor, any entry in modeSignalDict counts as a configuration
                    // mismatch.
                    internalAssert(modeSignalDict.Count == 0, true, "Mode config mismatch.");
                }
            }
            catch (SignalException ex)
            {
                internalAssert(false, true, ex.Message);
            }
        }

        /// <summary>
        /// Values are not invalidated here, and the encodes have no try around each signal: the
        /// first SignalException skips all later signals, while bytes already written stay in
        /// rawData.
        /// </summary>
        public void WriteToPayload(byte[] rawData)
        {
            try
            {
                internalAssert(rawData.Length == this.LPDUNumBytes, false, "WriteToPayload: byte size mismatch");
                //noModeSignals
                foreach (IBusSignal signal in this.noModeSignals)
                {
                    signal.Encode(rawData);
                }
                if (modeManagerSignal != null)
                {
                    //muxswitch
                    object muxValue = modeManagerSignal.GetSignalSourceValue(0);
                    long longvalue = (long)modeManagerSignal.GetCoding(0).cast(muxValue, BusCoding.BusCodingDataType.INT64);

                    modeManagerSignal.Encode(rawData);

                    List<IBusSignal> modeSignals = null;
                    if (modeSignalDict.TryGetValue(longvalue, out modeSignals))
                    {
                        foreach (IBusSignal signal in modeSignals)
                        {
                            signal.Encode(rawData);
                        }
                    }
                }
                else
                {
                    internalAssert(modeSignalDict.Count == 0, true, "Mode config mismatch.");
                }
            }
            catch (SignalException ex)
            {
                internalAssert(false, true, ex.Message);
            }
        }

        private List<long> GetMultiplexorValues()
        {
            // Returns a copy of the keys, so changing the result leaves modeSignalDict untouched.
            List<long> retval = new List<long>();
            foreach (long mux in this.modeSignalDict.Keys)
            {
                retval.Add(mux);
            }
            return retval;
        }

        private List<IBusSignal> GetAllActiveSignalsFor(long muxValue)
        {
            // Builds the list in encode order: plain signals, then the multiplexor if present,
            // then the group for muxValue.
            List<IBusSignal> retval = new List<IBusSignal>();
            foreach (IBusSignal signal in this.noModeSignals)
            {
                retval.Add(signal);
            }
            if (this.modeManagerSignal != null)
            {
                retval.Add(modeManagerSignal);
            }
            // The indexer throws KeyNotFoundException when muxValue has no group.
            foreach (IBusSignal signal in this.modeSignalDict[muxValue])
            {
                retval.Add(signal);
            }
            return retval;
        }

        private static bool equalByteArray(byte[] b1, byte[] b2)
        {
            // A length mismatch returns false at once; the loop then stops at the first differing
            // byte.
            if (b1.Length != b2.Length)
            {
                return false;
            }

            for (int i = 0; i < b1.Length; i++)
            {
                if (b1[i] != b2[i])
                {
                    return false;
                }
            }
            return true;
        }

        private static void SelfTestChecker(List<IBusSignal> signals, Dictionary<string, object> srcs, Dictionary<string, object> cons)
        {
            // An INT64 coding with an identical conversion, used only through its checkedCast as a
            // general value converter.
            IBusCoding checkCoding = new BusCoding("aux", BusCoding.BusCodingDataType.INT64, 64, string.Empty);
            checkCoding.AddIdentical(BusCoding.BusCodingDataType.INT64);
            bool dataLoss = false;

            // srcs and cons are looked up by signal name, so a signal missing from either
            // dictionary throws KeyNotFoundException.
            foreach (IBusSignal signal in signals)
            {
                // The three source checks follow the source type of the signal's first coding, and
                // each compares the expected value with the value read back from the signal.
                if (signal.GetCoding(0).SourceDataTypeIsSignedInt)
                {
                    // dataLoss is shared by every checkedCast call and checked right after each
                    // one.
                    long srcValueText = (long)checkCoding.checkedCast(srcs[signal.Name], BusCoding.BusCodingDataType.INT64, out dataLoss);
                    torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(dataLoss == false, "checkedCast has dataLoss");
                    // Integer sources must match exactly, read back at the signal's own bit
                    // length.
                    long convertedValueText = (long)signal.GetSignalSourceValue(BusCoding.BusCodingDataType.INT64, signal.BitLength);
                    torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(srcValueText == convertedValueText, "signed source failed.");
                }
                if (signal.GetCoding(0).SourceDataTypeIsUnsignedInt)
                {
                    ulong srcValueText = (ulong)checkCoding.checkedCast(srcs[signal.Name], BusCoding.BusCodingDataType.UINT64, out dataLoss);
                    torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(dataLoss == false, "checkedCast has dataLoss");
                    ulong convertedValueText = (ulong)signal.GetSignalSourceValue(BusCoding.BusCodingDataType.UINT64, signal.BitLength);
                    torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(srcValueText == convertedValueText, "unsigned source failed.");
                }
                if (signal.GetCoding(0).SourceDataTypeIsFloat)
                {
                    double srcValueText = (double)checkCoding.checkedCast(srcs[signal.Name], BusCoding.BusCodingDataType.DOUBLE, out dataLoss);
                    torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(dataLoss == false, "checkedCast has dataLoss");
                    double convertedValueText = (double)checkCoding.checkedCast(signal.GetSignalSourceValue(0), BusCoding.BusCodingDataType.DOUBLE, out dataLoss);
                    torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(dataLoss == false, "checkedCast has dataLoss");
                    // Float sources pass within 0.001, so 1.2345 against 1.2349 passes, but 1.2345
                    // against 1.2360 fails.
                    torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs(srcValueText - convertedValueText) < 0.001, "float source failed.");
                }
                // Every signal gets this check on its converted value, even one whose source type
                // matched none of the checks above.
                double srcPhys = (double)checkCoding.checkedCast(cons[signal.Name], BusCoding.BusCodingDataType.DOUBLE, out dataLoss);
                torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(dataLoss == false, "checkedCast has dataLoss");
                torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding.BusCodingMessages.Assert(Math.Abs(srcPhys - (double)signal.GetSignalConvertedValue(0)) < 0.001, "converted failed.");
            }
        }
    }
}
