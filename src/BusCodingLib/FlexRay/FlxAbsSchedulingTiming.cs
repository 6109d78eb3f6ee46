namespace torneTec.BusCodingLib.FlexRay
{
    /// <summary>
    /// One absolute scheduling timing of a frame triggering: a slot together with either one cycle
    /// (cycle counter) or a base cycle and a cycle repetition.
    /// </summary>
    public class FlxAbsSchedulingTiming : IFlxAbsSchedulingTiming
    {
        #region Fields

        /// <summary>
        /// FlexRay cycle counters run from 0 to 63.
        /// </summary>
        private const int NumCycles = 64;

        private readonly string frameRefID;
        private readonly string frameTriggeringID;
        private readonly ushort slotID;
        private readonly bool choiceCycleCounter;
        private readonly short cycleCounter;
        private readonly short basecycle;
        private readonly short cycleRep;
        private readonly FlxChannelType channelType;
        #endregion

        #region Constructors

        /// <summary>
        /// A timing bound to one cycle.
        /// </summary>
        public FlxAbsSchedulingTiming(string frameRefID, string frameTriggeringID, ushort slotID, short cycleCounter,
            FlxChannelType channelType)
        {
            this.frameRefID = frameRefID;
            this.frameTriggeringID = frameTriggeringID;
            this.slotID = slotID;
            this.choiceCycleCounter = true;
            this.cycleCounter = cycleCounter;
            this.channelType = channelType;
        }

        /// <summary>
        /// A timing that starts at basecycle and repeats every cycleRep cycles.
        /// </summary>
        public FlxAbsSchedulingTiming(string frameRefID, string frameTriggeringID, ushort slotID, short basecycle,
            short cycleRep, FlxChannelType channelType)
        {
            this.frameRefID = frameRefID;
            this.frameTriggeringID = frameTriggeringID;
            this.slotID = slotID;
            this.choiceCycleCounter = false;
            this.basecycle = basecycle;
            this.cycleRep = cycleRep;
            this.channelType = channelType;
        }
        #endregion

        #region Properties (interface impl.)

        public string DisplayID
        {
            get { return channelType + ":" + slotID + ":" + CyclePart; }
        }

        /// <summary>
        /// Channel, slot, cycle part and triggering ID, so two timings differ in their ID whenever
        /// they differ in any of them.
        /// </summary>
        public string UniqueAbsSchedTimingID
        {
            get { return channelType + "_" + slotID + "_" + CyclePart + "_" + frameTriggeringID; }
        }

        public string FrameTriggeringID
        {
            get { return frameTriggeringID; }
        }

        public FlxChannelType ChannelType
        {
            get { return channelType; }
        }

        public string FrameRefID
        {
            get { return frameRefID; }
        }

        public bool ChoiceCycleCounter
        {
            get { return choiceCycleCounter; }
        }

        public short CycleCounter
        {
            get { return cycleCounter; }
        }

        public short Basecycle
        {
            get { return basecycle; }
        }

        public short CycleRep
        {
            get { return cycleRep; }
        }

        public ushort SlotID
        {
            get { return slotID; }
        }

        private string CyclePart
        {
            get { return choiceCycleCounter ? "C" + cycleCounter : "B" + basecycle + "R" + cycleRep; }
        }
        #endregion

        #region Methods (interface impl.)

        /// <summary>
        /// Cycles per second (10^6 / gdCycle_µs) times the share of the 64 cycles this timing
        /// matches.
        /// </summary>
        public double TriggersPerSecond(ushort gdCycle_µs)
        {
            int matching = 0;
            for (int cycle = 0; cycle < NumCycles; cycle++)
            {
                if (checkTriggerForCycle((byte)cycle))
                {
                    matching++;
                }
            }
            return 1000000.0 / gdCycle_µs * matching / NumCycles;
        }

        /// <summary>
        /// Equal to the cycle counter, or cycle % repetition == base cycle (a repetition of 0 counts
        /// as 1).
        /// </summary>
        public bool checkTriggerForCycle(byte cycleCounter6Bit)
        {
            if (choiceCycleCounter)
            {
                return cycleCounter6Bit == cycleCounter;
            }
            int repetition = cycleRep == 0 ? 1 : cycleRep;
            return cycleCounter6Bit % repetition == basecycle;
        }

        public bool checkTriggerForCycleAndSlot(byte cycleCounter6Bit, ushort slotCounter11Bit)
        {
            return slotCounter11Bit == slotID && checkTriggerForCycle(cycleCounter6Bit);
        }
        #endregion
    }
}
