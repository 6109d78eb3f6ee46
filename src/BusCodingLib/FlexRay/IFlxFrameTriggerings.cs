using System.Collections.Generic;
namespace torneTec.BusCodingLib.FlexRay
{
    /// <summary>
    /// All frame triggerings of the cluster together with their timings.
    /// </summary>
    public interface IFlxFrameTriggerings
    {
        /// <summary>
        /// Every absolute timing of every frame triggering.
        /// </summary>
        List<IFlxAbsSchedulingTiming> AbsoluteSchedulingTimings { get; }
      
        /// <summary>
        /// Implementation's key-value structure: frame ID + cycle number --> series of triggering objects
        /// </summary>
        Dictionary<string, List<IFlxAbsSchedulingTiming>> FrameCycleToAbsTimings { get; }

        /// <summary>
        /// Every frame triggering of the cluster.
        /// </summary>
        List<IFlxFrameTriggering> FrameTriggerings { get; }

        /// <summary>
        /// Sends per second of the given frame, summed over its timings.
        /// </summary>
        double TriggersPerSecond(string frameID);
    }
}
