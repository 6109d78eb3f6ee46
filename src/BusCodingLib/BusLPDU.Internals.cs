/*
 * Sets up a BusLPDU's signal bookkeeping and sorts each added signal into one role: update bit,
 * mode manager (multiplexor), mode-independent, or mode-dependent grouped by the multiplexor value
 * at which it is active. init resets the byte cache and all collections, feeds the given signals
 * through AddSignal, then requires a mode manager whenever mode-dependent signals exist.
 * Configuration errors raise BusLPDUException through internalAssert.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding;
namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Class for CANMessages/CANPDUs/CANFrames/ COMObjects
    /// </summary>
    public partial class BusLPDU : IBusLPDU
    {
        /// <summary>
        /// Reports a failed condition through BusCodingMessages.Assert; with throwException it then
        /// throws BusLPDUException.
        /// </summary>
        private void internalAssert(bool condition, bool throwException, string mess)
        {
            // The message always goes to BusCodingMessages.Assert; the exception is thrown only
            // when the condition fails and throwException is set.
            BusCodingMessages.Assert(condition, "[LPDU] " + mess);
            if (!condition && throwException)
            {
                throw new BusLPDUException("[LPDU] " + mess);
            }
        }

        /// <summary>
        /// Linear search using IsEqual; returns the index of the first match, or -1 if there is
        /// none, including for an empty list.
        /// </summary>
        private int searchSignalInList(IBusSignal signal, List<IBusSignal> signals)
        {
            int result = -1;
            for (int i = 0; i < signals.Count; i++)
            {
                if (signals[i].IsEqual(signal))
                {
                    result = i;
                    break;
                }
            }

            return result;
        }

        private void init(string lpduName, byte numBytes, IBusSignal[] signals, bool isHighLowByteOrder)
        {
            // A BusLPDUException raised here is caught below and the signals are rolled back with
            // ClearAllSignals, so init returns normally instead of passing the error on.
            try
            {
                this.lpduName = lpduName;
                lpduNumBytes = numBytes;
                rawDataCache = new byte[numBytes];
                IsHighLowByteOrder = isHighLowByteOrder;
                updateBitSignal = null;
                modeManagerSignal = null;

                // for mode dependent signals
                modeSignalDict = [];

                // for mode independent signals
                noModeSignals = [];

                allSignals = [];
                signalNameDict = [];

                if (signals != null)
                {
                    foreach (IBusSignal busSignal in signals)
                    {
                        AddSignal(busSignal);
                    }
                }

                // Checked only after all signals are added, because the mode manager may come
                // after its dependent signals in the array.
                if (modeManagerSignal == null)
                {
                    // mode manager is mandatory for dependent signals
                    internalAssert(modeSignalDict.Count == 0, true, "Mode config mismatch.");
                }
            }
            catch (BusLPDUException)
            {
                // roll back
                ClearAllSignals();
            }
        }

        private void AddSignalInternal(IBusSignal signal, bool isUpdateBitSignal)
        {
            internalAssert(!allSignals.Contains(signal), true, "Duplicate signal name found.");
            internalAssert(!signalNameDict.ContainsKey(signal.Name), true, "Duplicate signal name found.");
            allSignals.Add(signal);
            signalNameDict.Add(signal.Name, signal);

            // Roles are checked in a fixed order, so a signal added as update bit is never also
            // taken as mode manager or placed in a mode list.
            if (isUpdateBitSignal)
            {
                internalAssert(updateBitSignal == null, true, "Multiple update bit signals found.");
                updateBitSignal = signal;
                return;
            }

            if (signal.IsTheMultiplexor)
            {
                internalAssert(modeManagerSignal == null, true, "Multiple mode manager signals found.");
                modeManagerSignal = signal;
                return;
            }

            if (!signal.IsModeDependent)
            {
                // mode independent signal
                internalAssert(searchSignalInList(signal, noModeSignals) < 0, true, "Signal already exists.");
                noModeSignals.Add(signal);
                return;
            }

            // handle mode dependent signals

            List<IBusSignal> sigs = null;
            // Mode-dependent signals are grouped by MultiplexorActiveValue; e.g. two signals
            // active at value 3 share one list, the first creating it below and the second being
            // appended here.
            if (modeSignalDict.TryGetValue(signal.MultiplexorActiveValue, out sigs))
            {
                internalAssert(searchSignalInList(signal, sigs) < 0, true, "Signal already exists.");
                sigs.Add(signal);
                return;
            }

            modeSignalDict.Add(signal.MultiplexorActiveValue, new List<IBusSignal>());
            modeSignalDict[signal.MultiplexorActiveValue].Add(signal);
        }
    }
}
