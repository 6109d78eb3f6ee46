/*
 * Ties a frame reference and channel type to absolute scheduling timings, which the two
 * AddAbsTiming overloads return.
 */
using System.Collections.Generic;

namespace torneTec.BusCodingLib.FlexRay
{
    public interface IFlxFrameTriggering
    {
        string FrameRefID { get; }
        FlxChannelType ChannelType { get; }
        string FrameTriggeringID { get; }
        List<IFlxAbsSchedulingTiming> AbsoluteSchedulingTimings { get; }
        IFlxAbsSchedulingTiming AddAbsTiming(ushort slotID,short cycleCounter);
        /// <summary>
        /// Base cycle plus repetition form, the alternative to a fixed cycle counter.
        /// </summary>
        IFlxAbsSchedulingTiming AddAbsTiming(ushort slotID, short basecycle, short cycleRep);
    }
}
