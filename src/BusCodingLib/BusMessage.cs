/*
 * Holds the signals of one bus message and converts between them and a raw byte array. AddSignal
 * puts each signal in a name index and an ordered list, then gives it one role: the single
 * multiplexor, an always-present signal, or a member of a group keyed by the multiplexor value
 * that activates it. RemoveSignal undoes this and drops groups that become empty. DecodeMessage
 * and EncodeMessage walk the always-present signals, then the multiplexor, then only the group
 * that matches the multiplexor's value. Configuration errors raise BusMessageException through
 * internalAssert, while DecodeMessage swallows per-signal decode errors.
 */
using System;



using System.Collections.Generic;





namespace torneTec.BusCodingLib

{
    /// <summary>
    /// Raised for configuration errors such as duplicate names, a missing multiplexor or mode
    /// groups without one, and for SignalExceptions during encoding; those are wrapped by message
    /// text only, with no inner exception.
    /// </summary>
    public class BusMessageException : Exception

    {

        public BusMessageException() : base()

        {

        }

        public BusMessageException(string message) : base(message)

        {

        }

        public BusMessageException(string message, Exception innerException) : base(message, innerException)

        {

        }

    }



    public class BusMessage : IBusMessage

    {

        private static bool assertMode;



        private string messageName;

        /// <summary>
        /// Every added signal in insertion order, the multiplexor included; GetSignal(int) indexes
        /// into it and GetAllSignals hands it out directly.
        /// </summary>
        private List<IBusSignal> allSignals;

        /// <summary>
        /// Signals decoded and encoded on every call, whatever the multiplexor value is.
        /// </summary>
        private List<IBusSignal> noModeSignals;

        /// <summary>
        /// Mode-dependent signals grouped by the multiplexor value that activates them; a key
        /// exists only while its group is non-empty, because RemoveSignal drops emptied groups.
        /// </summary>
        private Dictionary<ulong, List<IBusSignal>> modeSignalDict;

        /// <summary>
        /// The single multiplexor, or null; it is kept out of noModeSignals and modeSignalDict.
        /// </summary>
        private IBusSignal modeManagerSignal;

        /// <summary>
        /// Name index that keeps signal names unique, using the dictionary's default ordinal,
        /// case-sensitive string comparison.
        /// </summary>
        private Dictionary<string, IBusSignal> signalNameDict;



        /// <summary>
        /// Throws only when the condition is false and throwException is true; with throwException
        /// false it does nothing, which is how DecodeMessage swallows per-signal errors.
        /// </summary>
        private void internalAssert(bool condition, bool throwException, string mess)

        {

            if (!condition)

            {

                if (throwException)

                {

                    throw new BusMessageException("[BusMessage] " + mess);

                }

            }

        }



        /// <summary>
        /// Linear search by IsEqual rather than by reference; returns the first matching index or
        /// -1, so an equal but distinct signal object also counts as found.
        /// </summary>
        private int searchSignalInList(IBusSignal signal, List<IBusSignal> signals)

        {

            int foundIndex = -1;



            for (int index = 0; index < signals.Count; index++)

            {

                if (signals[index].IsEqual(signal))

                {

                    foundIndex = index;

                    break;

                }

            }

            return foundIndex;

        }



        public BusMessage(string messageName)

        {

            init(messageName, null);

        }



        /// <summary>
        /// Adds the signals in array order; if any of them fails a check, the message ends up empty
        /// instead of the constructor throwing.
        /// </summary>
        public BusMessage(string messageName, IBusSignal[] signals)

        {

            init(messageName, signals);

        }



        private void init(string messageName, IBusSignal[] signals)

        {

            try

            {

                this.messageName = messageName;



                this.modeManagerSignal = null;

                // The collections must exist before AddSignal runs below, since it reads and fills
                // all of them.
                this.modeSignalDict = new Dictionary<ulong, List<IBusSignal>>();

                this.noModeSignals = new List<IBusSignal>();

                this.allSignals = new List<IBusSignal>();

                this.signalNameDict = new Dictionary<string, IBusSignal>();



                if (signals != null)

                {

                    foreach (IBusSignal signal in signals)

                    {

                        this.AddSignal(signal);

                    }

                }



                if (null == modeManagerSignal)

                {

                    // Mode-dependent signals with no multiplexor could never be selected, so this
                    // throws; the catch below then empties the message.
                    internalAssert(modeSignalDict.Count == 0, true, "Mode config mismatch.");

                }

            }

            catch (BusMessageException)

            {

                // Only BusMessageException is caught here; any other exception from a signal
                // leaves the constructor.
                this.ClearAllSignals();

            }

        }



        public string MessageName

        {

            get { return this.messageName; }

        }



        public void AddSignal(IBusSignal signal)

        {

            // Rejects a signal that is already in the list (by Equals) or whose name is taken.
            internalAssert(!this.allSignals.Contains(signal), true, "Duplicate signal name found.");

            internalAssert(!this.signalNameDict.ContainsKey(signal.Name), true, "Duplicate signal name found.");



            this.allSignals.Add(signal);

            this.signalNameDict.Add(signal.Name, signal);



            // The multiplexor check comes first, so a multiplexor's IsModeDependent flag is
            // ignored and it goes into no other collection.
            if (signal.IsTheMultiplexor)

            {

                internalAssert(null == modeManagerSignal, true, "Multiple mode manager signals found.");

                modeManagerSignal = signal;

                return;

            }



            if (!signal.IsModeDependent)

            {

                // Also rejects duplicates by IsEqual, which can catch a signal that passed the
                // Equals and name checks above.
                internalAssert((searchSignalInList(signal, this.noModeSignals) < 0), true, "Signal already exists.");



                this.noModeSignals.Add(signal);

                return;

            }



            List<IBusSignal> specifiedModeSignals = null;



            // Example: two signals with MultiplexorActiveValue 0x16 share one list; the first
            // creates the key below, and the second is appended here.
            if (modeSignalDict.TryGetValue(signal.MultiplexorActiveValue, out specifiedModeSignals))

            {

                internalAssert((searchSignalInList(signal, specifiedModeSignals) < 0), true, "Signal already exists.");



                specifiedModeSignals.Add(signal);

                return;

            }



            this.modeSignalDict.Add(signal.MultiplexorActiveValue, new List<IBusSignal>());

            this.modeSignalDict[signal.MultiplexorActiveValue].Add(signal);

        }



        /// <summary>
        /// Returns the live internal list, not a copy; changing it bypasses the name index and role
        /// collections.
        /// </summary>
        public List<IBusSignal> GetAllSignals()

        {

            return this.allSignals;

        }



        public IBusSignal GetSignal(string signalName)

        {

            IBusSignal signal = null;



            // An unknown name gives null; a null name throws ArgumentNullException from the
            // dictionary.
            if (this.signalNameDict.TryGetValue(signalName, out signal))

            {

                return signal;

            }



            return null;

        }



        public IBusSignal GetSignal(int signalIndex)

        {

            // Indexes follow insertion order; out-of-range ones, negatives included, give null.
            // Example: with three signals, index 3 returns null.
            if (signalIndex >= 0 && signalIndex < this.allSignals.Count)

            {

                return this.allSignals[signalIndex];

            }



            return null;

        }



        /// <summary>
        /// Factory only: the new BusSignal is not added to this message until it is passed to
        /// AddSignal.
        /// </summary>
        public IBusSignal NewSignal(

            string signalName,

            string unit,

            UInt32 startBit,

            byte bitLen,

            bool isHighLowByteOrder,

            bool isHighLowBitOrder,

            BitCountingType bitCounting,

            double factor,

            double offset,

            CANSignalDataType signalDataType)

        {

            return new BusSignal(

                signalName,

                unit,

                startBit,

                bitLen,

                isHighLowByteOrder,

                isHighLowBitOrder,

                bitCounting,

                factor,

                offset,

                signalDataType);

        }



        public IBusSignal NewSignal(

            string signalName,

            string unit,

            UInt32 startBit,

            byte bitLen,

            CANSignalType signalType,

            CANSignalDataType signalDataType)

        {

            return new BusSignal(

                signalName,

                unit,

                startBit,

                bitLen,

                signalType,

                signalDataType);

        }



        public IBusSignal NewSignal(

            string signalName,

            string unit,

            UInt32 startBit,

            byte bitLen,

            CANSignalType signalType,

            double factor,

            double offset,

            CANSignalDataType signalDataType)

        {

            return new BusSignal(

                signalName,

                unit,

                startBit,

                bitLen,

                signalType,

                factor,

                offset,

                signalDataType);

        }



        /// <summary>
        /// Multiplexing overload: isTheMultiplexor marks the mode manager, while isModeDependant
        /// together with multiplexorActiveValue places the signal in that value's group once it is
        /// added.
        /// </summary>
        public IBusSignal NewSignal(

            string signalName,

            string unit,

            UInt32 startBit,

            byte bitLen,

            CANSignalType signalType,

            bool isTheMultiplexor,

            bool isModeDependant,

            UInt64 multiplexorActiveValue,

            CANSignalDataType signalDataType)

        {

            return new BusSignal(

                signalName,

                unit,

                startBit,

                bitLen,

                signalType,

                isTheMultiplexor,

                isModeDependant,

                multiplexorActiveValue,

                signalDataType);

        }



        public IBusSignal NewSignal(

            string signalName,

            string unit,

            UInt32 startBit,

            byte bitLen,

            CANSignalType signalType,

            double factor,

            double offset,

            bool isTheMultiplexor,

            bool isModeDependant,

            UInt64 multiplexorActiveValue,

            CANSignalDataType signalDataType)

        {

            return new BusSignal(

                signalName,

                unit,

                startBit,

                bitLen,

                signalType,

                factor,

                offset,

                isTheMultiplexor,

                isModeDependant,

                multiplexorActiveValue,

                signalDataType);

        }



        public void RemoveSignal(IBusSignal signal)

        {

            // A signal that is not held, or whose name is not indexed, throws before anything is
            // removed.
            internalAssert(this.allSignals.Contains(signal), true, "Signal not found.");

            internalAssert(this.signalNameDict.ContainsKey(signal.Name), true, "Signal not found.");



            this.signalNameDict.Remove(signal.Name);

            this.allSignals.Remove(signal);



            if (signal.IsTheMultiplexor)

            {

                // Clearing the multiplexor leaves the mode groups in place, so DecodeMessage and
                // EncodeMessage throw "Mode config mismatch" until a multiplexor is added again or
                // the groups are removed.
                internalAssert(null != modeManagerSignal, true, "No mode manager signal found.");

                modeManagerSignal = null;

                return;

            }



            int index;



            if (!signal.IsModeDependent)

            {

                index = searchSignalInList(signal, this.noModeSignals);

                internalAssert((index >= 0), true, "No signal found.");



                if (index >= 0)

                {

                    this.noModeSignals.RemoveAt(index);

                }

                return;

            }



            List<IBusSignal> specifiedModeSignals = null;



            // If no group exists for the signal's value, the method returns after only the list
            // and name-index removals.
            if (modeSignalDict.TryGetValue(signal.MultiplexorActiveValue, out specifiedModeSignals))

            {

                index = searchSignalInList(signal, specifiedModeSignals);

                internalAssert((index >= 0), true, "No mode signal found.");



                if (index >= 0)

                {

                    specifiedModeSignals.RemoveAt(index);



                    if (specifiedModeSignals.Count == 0)

                    {

                        // Dropping the emptied key keeps GetMultiplexorValues limited to modes
                        // that still have signals.
                        modeSignalDict.Remove(signal.MultiplexorActiveValue);

                    }

                }

            }

        }



        public void ClearAllSignals()

        {

            // Also used by init to empty the message after a failed configuration check.
            this.allSignals.Clear();

            this.signalNameDict.Clear();

            this.noModeSignals.Clear();

            this.modeSignalDict.Clear();

            this.modeManagerSignal = null;

        }



        // decode raw data into signals (read raw data until is long enough to decode)

        public void DecodeMessage(byte[] rawData)

        {

            // mark all signals as invalid (they will be set to valid while decoding)

            foreach (IBusSignal signal in this.signalNameDict.Values)

            {

                signal.SignalValueValid = false;

            }



            try

            {

                // decode raw data

                foreach (IBusSignal signal in this.noModeSignals)

                {

                    try

                    {

                        // A SignalException from one signal is dropped, because internalAssert
                        // with false never throws, so the remaining signals still decode.
                        signal.Decode(rawData);

                    }

                    catch (SignalException e)

                    {

                        internalAssert(false, false, e.Message);

                    }

                }



                if (modeManagerSignal != null)

                {

                    try

                    {

                        // The decoded multiplexor value picks the one group to decode. Example: a
                        // value of 0x16 decodes only the signals registered with 0x16, and a value
                        // with no group decodes no mode signals.
                        ulong muxValue = modeManagerSignal.Decode(rawData);

                        List<IBusSignal> specifiedSignals = null;



                        if (modeSignalDict.TryGetValue(muxValue, out specifiedSignals))

                        {

                            foreach (IBusSignal signal in specifiedSignals)

                            {

                                try

                                {

                                    signal.Decode(rawData);

                                }

                                catch (SignalException e)

                                {

                                    internalAssert(false, false, e.Message);

                                }

                            }

                        }

                    }

                    catch (SignalException e)

                    {

                        // If the multiplexor itself fails to decode, no mode-dependent signal is
                        // decoded and the error is dropped.
                        internalAssert(false, false, e.Message);

                    }

                }

                else

                {

                    // Mode groups without a multiplexor throw BusMessageException, which the
                    // SignalException catch below does not intercept.
                    internalAssert(modeSignalDict.Count == 0, true, "Mode config mismatch.");

                }

            }

            catch (SignalException e)

            {

                // Any SignalException that reaches this level is rethrown as BusMessageException,
                // carrying only its message text.
                internalAssert(false, true, e.Message);

            }

        }



        // encode signals into raw data (raw data is wider than the signals)

        // - insert signal data into the right bit locations in the raw data



        public void EncodeMessage(byte[] rawData)

        {

            // encode all signals into raw data

            try

            {

                // There is no per-signal catch: the first SignalException stops encoding, leaves
                // the earlier signals already written into rawData, and becomes a
                // BusMessageException.
                foreach (IBusSignal signal in this.noModeSignals)

                {

                    signal.Encode(rawData);

                }



                if (modeManagerSignal != null)

                {

                    // The multiplexor's current raw value, not anything in rawData, selects which
                    // group is written; signals of the other modes are not written.
                    ulong muxValue = modeManagerSignal.GetRawValue();

                    modeManagerSignal.Encode(rawData);

                    List<IBusSignal> specifiedSignals = null;



                    if (modeSignalDict.TryGetValue(muxValue, out specifiedSignals))

                    {

                        foreach (IBusSignal signal in specifiedSignals)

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

            catch (SignalException e)

            {

                internalAssert(false, true, e.Message);

            }

        }



        /// <summary>
        /// Copies the mode keys into a new list, in dictionary enumeration order.
        /// </summary>
        private List<ulong> GetMultiplexorValues()

        {

            List<ulong> values = new List<ulong>();



            foreach (ulong muxValue in this.modeSignalDict.Keys)

            {

                values.Add(muxValue);

            }



            return values;

        }



        /// <summary>
        /// Builds the signal set active in one mode: always-present signals, then the multiplexor,
        /// then that mode's group. The casts throw InvalidCastException for other IBusSignal types,
        /// and an absent key throws KeyNotFoundException, so callers pass values taken from
        /// GetMultiplexorValues.
        /// </summary>
        private List<BusSignal> GetAllActiveSignalsFor(ulong muxValue)

        {

            List<BusSignal> signals = new List<BusSignal>();



            foreach (BusSignal signal in this.noModeSignals)

            {

                signals.Add(signal);

            }



            if (modeManagerSignal != null)

            {

                signals.Add((BusSignal)modeManagerSignal);

            }



            foreach (BusSignal signal in this.modeSignalDict[muxValue])

            {

                signals.Add(signal);

            }



            return signals;

        }



        /// <summary>
        /// Runs Signal.SelfTest, then exercises add, remove, overlap checks, decode and encode on a
        /// sample message and on predefined J1939 messages.
        /// </summary>
        public static void SelfTest()

        {

            Signal.SelfTest();



            assertMode = true;



            ulong firstMode = 0x16;

            ulong secondMode = 0x6f;

            // Sample layout: Bit_1 is the multiplexor; Temperature and SignalOffset belong to
            // firstMode; SignalFactor and Bit_3 belong to secondMode; the rest are always present.
            BusMessage busMessage = new BusMessage("TestMessage");



            // Testdefinition



            busMessage.AddSignal(busMessage.NewSignal("Temperature", "", 24, 8, CANSignalType.Intel_Standard, 1.0, -50, false, true, firstMode, CANSignalDataType.INT));

            busMessage.AddSignal(busMessage.NewSignal("SignalOffset", "", 52, 4, CANSignalType.Intel_Standard, 1.0, 200, false, true, firstMode, CANSignalDataType.INT));

            busMessage.AddSignal(busMessage.NewSignal("Bit_1", "", 15, 1, CANSignalType.Intel_Standard, true, false, firstMode, CANSignalDataType.INT));



            busMessage.AddSignal(busMessage.NewSignal("SignalFactor", "", 32, 8, CANSignalType.Intel_Standard, 0.1, 0.0, false, true, secondMode, CANSignalDataType.INT));

            busMessage.AddSignal(busMessage.NewSignal("Bit_3", "", 13, 1, CANSignalType.Intel_Standard, false, true, secondMode, CANSignalDataType.INT));

            busMessage.AddSignal(busMessage.NewSignal("Bit_2", "", 14, 1, CANSignalType.Intel_Standard, CANSignalDataType.INT));

            busMessage.AddSignal(busMessage.NewSignal("SignalWithError", "", 0, 4, CANSignalType.Intel_Standard, 1.0, 2.0, CANSignalDataType.INT));

            busMessage.AddSignal(busMessage.NewSignal("Bit_4", "", 12, 1, CANSignalType.Intel_Standard, CANSignalDataType.INT));



            busMessage.AddSignal(busMessage.NewSignal("Signed", "", 16, 8, CANSignalType.Intel_Standard, 0.5, 0.0, CANSignalDataType.INT));

            busMessage.AddSignal(busMessage.NewSignal("CRC", "", 56, 8, CANSignalType.Intel_Standard, CANSignalDataType.INT));



            // Extract specific signal



            IBusSignal signal = busMessage.GetSignal("CRC");

            // Removing and re-adding CRC exercises both methods on an always-present signal; CRC
            // is again the last entry in allSignals afterwards.
            busMessage.RemoveSignal(signal);

            busMessage.AddSignal(signal);



            List<ulong> modeValues = busMessage.GetMultiplexorValues();



            foreach (ulong mode in modeValues)

            {

                // Each mode's full active set, with the multiplexor included, is passed to
                // BusSignal.HasOverlappingBits.
                BusSignal.HasOverlappingBits(busMessage.GetAllActiveSignalsFor(mode), (UInt32)mode, 8, true);

            }



            // General tests

            IBusMessage m6376 = J1939BaseMessageDefinitions.getByPGN(6376);



            foreach (ulong mode in ((BusMessage)m6376).GetMultiplexorValues())

            {

                BusSignal.HasOverlappingBits(((BusMessage)m6376).GetAllActiveSignalsFor(mode), (UInt32)mode, 8, true);

            }



            IBusMessage m6382 = J1939BaseMessageDefinitions.getByPGN(6382);



            foreach (ulong mode in ((BusMessage)m6382).GetMultiplexorValues())

            {

                BusSignal.HasOverlappingBits(((BusMessage)m6382).GetAllActiveSignalsFor(mode), (UInt32)mode, 8, true);

            }



            IBusMessage m6398 = J1939BaseMessageDefinitions.getByPGN(6398);



            foreach (ulong mode in ((BusMessage)m6398).GetMultiplexorValues())

            {

                BusSignal.HasOverlappingBits(((BusMessage)m6398).GetAllActiveSignalsFor(mode), (UInt32)mode, 9, true);

            }



            IBusMessage m18EC1011 = J1939BaseMessageDefinitions.getByCanID(0x18EC1011);



            foreach (ulong mode in ((BusMessage)m18EC1011).GetMultiplexorValues())

            {

                BusSignal.HasOverlappingBits(((BusMessage)m18EC1011).GetAllActiveSignalsFor(mode), (UInt32)mode, 8, true);

            }



            // decode/encode message



            byte[] rawData = { 0x0F, 0xF0, 0x02, 0x33, 0x0A, 0x00, 0xA0, 0x01 };



            // set raw data (need adjustments to the right start bits in the array), decode message (null-values for cut off signals)

            busMessage.DecodeMessage(rawData);



            byte[] rawData2 = new byte[8];

            busMessage.EncodeMessage(rawData2);



            assertMode = false;



            byte[] rawDataShort = new byte[1] { 0x0F };



            // DecodeMessage swallows per-signal SignalExceptions, so decoding this one-byte array
            // does not stop at the first signal that fails.
            busMessage.DecodeMessage(rawDataShort);



            byte[] rawData3 = new byte[1];



            try

            {

                // EncodeMessage turns a SignalException into BusMessageException, which is caught
                // here.
                busMessage.EncodeMessage(rawData3);

            }

            // should catch exception

            catch (BusMessageException)

            {

            }

        }

    }

}
