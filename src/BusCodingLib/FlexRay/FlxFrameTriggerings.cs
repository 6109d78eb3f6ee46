/*
 * Builds three views of one channel's schedule: the list of frame triggerings, one flat list of
 * all their absolute scheduling timings, and an index from frame ID plus cycle to the timings that
 * fire in that cycle. Both constructors create each triggering first and then hand it to Add,
 * which fills all three views. TriggersPerSecond reads the flat list together with the cycle
 * length taken from the cluster description.
 */
namespace torneTec.BusCodingLib.FlexRay
{
    using System.Collections.Generic;

    /// <summary>
    /// The frame triggerings of one channel with their absolute scheduling timings, as the
    /// cluster description lists them.
    /// </summary>
    public class FlxFrameTriggerings : IFlxFrameTriggerings
    {
        #region Fields

        private const int NumCycles = 64;

        /// <summary>
        /// Cycle length in µs, for TriggersPerSecond; 0 when no cluster description was given.
        /// </summary>
        private readonly ushort gdCycle_µs;

        private readonly List<IFlxFrameTriggering> frameTriggerings = new List<IFlxFrameTriggering>();

        private readonly List<IFlxAbsSchedulingTiming> absoluteSchedulingTimings = new List<IFlxAbsSchedulingTiming>();

        private readonly Dictionary<string, List<IFlxAbsSchedulingTiming>> frameCycleToAbsTimings =
            new Dictionary<string, List<IFlxAbsSchedulingTiming>>();
        #endregion

        #region Constructors

        /// <summary>
        /// Reads every frame triggering of the channel and its absolute timings from the
        /// description.
        /// </summary>
        public FlxFrameTriggerings(IFlexRayClusterDescription flxClusterDescr, FlxChannelType channelType,
            string channelID)
        {
            // Read once per channel, so every timing of the channel is converted to sends per
            // second with this same cycle length.
            gdCycle_µs = flxClusterDescr.GetCLUSTERType_CYCLE();
            foreach (string trigID in flxClusterDescr.GetCHANNEL_FRAMETRIGGERINGType_REFS(channelID))
            {
                string frameRefID = flxClusterDescr.GetFRAMETRIGGERINGType_FRAMEREF(trigID, channelID);
                IFlxFrameTriggering triggering = new FlxFrameTriggering(frameRefID, trigID, channelType, channelID);
                // Timings are read by index 0..numTimings-1. Each one is either a single cycle
                // counter or a base cycle with a repetition, as the description says for that
                // index.
                int numTimings = flxClusterDescr.GetFRAMETRIGGERINGType_NUM_ABSSCHEDULINGTIMINGS(trigID, channelID);
                for (int i = 0; i < numTimings; i++)
                {
                    ushort slotID = flxClusterDescr.GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_SLOTID(trigID, channelID, i);
                    if (flxClusterDescr.GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_USES_CYCLECOUNTER(trigID, channelID, i))
                    {
                        triggering.AddAbsTiming(slotID,
                            flxClusterDescr.GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_CYCLECOUNTER(trigID, channelID, i));
                    }
                    else
                    {
                        triggering.AddAbsTiming(slotID,
                            flxClusterDescr.GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_BASECYCLE(trigID, channelID, i),
                            flxClusterDescr.GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_CYCLEREPETITION(trigID, channelID, i));
                    }
                }
                // Add copies the triggering's timings as they are at this point, so it must come
                // after the loop. A timing added to the triggering later would be missing from the
                // flat list and from the index.
                Add(triggering);
            }
        }

        /// <summary>
        /// One stand-in triggering with one timing that matches every cycle; used to wrap a single
        /// prebuilt MPDU as a channel.
        /// </summary>
        public FlxFrameTriggerings(FlxChannelType channelType, string channelID)
        {
            // The IDs follow from the channel ID: channel "A" gives frame "A_frame" and triggering
            // "A_frameTriggering".
            IFlxFrameTriggering triggering = new FlxFrameTriggering(channelID + "_frame", channelID + "_frameTriggering",
                                                                    channelType, channelID);
            // Slot 0, base cycle 0 and repetition 1. Because cycle % 1 is 0 for every cycle, this
            // timing matches all 64 cycles, and the index gets the keys A_frame_0 to A_frame_63.
            triggering.AddAbsTiming(0, 0, 1);
            Add(triggering);
        }
        #endregion

        #region Properties (interface impl.)

        public List<IFlxAbsSchedulingTiming> AbsoluteSchedulingTimings
        {
            get { return absoluteSchedulingTimings; }
        }

        /// <summary>
        /// Key: frame ID + "_" + cycle (0..63).
        /// </summary>
        public Dictionary<string, List<IFlxAbsSchedulingTiming>> FrameCycleToAbsTimings
        {
            // Example: a timing of frame F1 with base cycle 1 and repetition 4 is listed under
            // F1_1, F1_5, … F1_61, which makes 16 keys.
            get { return frameCycleToAbsTimings; }
        }

        public List<IFlxFrameTriggering> FrameTriggerings
        {
            get { return frameTriggerings; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Sends per second of the frame on this channel, summed over all its timings.
        /// </summary>
        public double TriggersPerSecond(string frameID)
        {
            // Timings of the same frame from different triggerings or slots all add up, and a
            // frame ID with no timing gives 0. Example: a gdCycle of 5000 µs is 200 cycles per
            // second, and base 0 with repetition 4 matches 16 of the 64 cycles, so that timing
            // adds 200 * 16 / 64 = 50.
            double sum = 0;
            foreach (IFlxAbsSchedulingTiming timing in absoluteSchedulingTimings)
            {
                if (timing.FrameRefID == frameID)
                {
                    sum += timing.TriggersPerSecond(gdCycle_µs);
                }
            }
            return sum;
        }

        private void Add(IFlxFrameTriggering triggering)
        {
            frameTriggerings.Add(triggering);
            foreach (IFlxAbsSchedulingTiming timing in triggering.AbsoluteSchedulingTimings)
            {
                absoluteSchedulingTimings.Add(timing);
                for (int cycle = 0; cycle < NumCycles; cycle++)
                {
                    if (timing.checkTriggerForCycle((byte)cycle))
                    {
                        string key = timing.FrameRefID + "_" + cycle;
                        List<IFlxAbsSchedulingTiming> timings;
                        // The list for a key is created on its first matching timing. A second
                        // timing of the same frame in the same cycle, for example on another slot,
                        // joins that same list.
                        if (!frameCycleToAbsTimings.TryGetValue(key, out timings))
                        {
                            timings = new List<IFlxAbsSchedulingTiming>();
                            frameCycleToAbsTimings.Add(key, timings);
                        }
                        timings.Add(timing);
                    }
                }
            }
        }
        #endregion
    }
}
