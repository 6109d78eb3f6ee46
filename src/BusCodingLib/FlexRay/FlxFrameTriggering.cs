namespace torneTec.BusCodingLib.FlexRay
{
    using System.Collections.Generic;
    using torneTec.BusCodingLib.FlexRay.Fibex3;

    /// <summary>
    /// Implementation of the FlxFrameTriggerings
    /// </summary>
    public class FlxFrameTriggering : IFlxFrameTriggering
    {
        #region Fields

        /// <summary>
        /// Passed on to every timing this triggering creates.
        /// </summary>
        private readonly FlxChannelType channelType;

        private readonly string frameRefID;

        private readonly string frameTriggeringID;

        /// <summary>
        /// AbsSchedulingTimings
        /// </summary>
        private readonly List<IFlxAbsSchedulingTiming> absoluteSchedulingTimings = new List<IFlxAbsSchedulingTiming>();
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FlxFrameTriggering"/> class.
        /// </summary>
        /// <param name="frameRefID">The ID of the frame reference.</param>
        /// <param name="frameTriggeringID">The ID of the frame triggering.</param>
        /// <param name="channelType">Type of the channel.</param>
        /// <param name="channelID">The ID of the channel.</param>
        public FlxFrameTriggering(string frameRefID, string frameTriggeringID, FlxChannelType channelType,
            string channelID)
        {
            this.frameRefID = frameRefID;
            this.frameTriggeringID = frameTriggeringID;
            this.channelType = channelType;
        }
        #endregion

        #region Properties (interface impl.)

        public string FrameRefID
        {
            get { return this.frameRefID; }
        }

        /// <summary>
        /// Gets the type of the channel.
        /// </summary>
        /// <value>
        /// The type of the channel.
        /// </value>
        public FlxChannelType ChannelType
        {
            get { return this.channelType; }
        }

        public string FrameTriggeringID
        {
            get { return this.frameTriggeringID; }
        }

        /// <summary>
        /// Gets the list of all absolute Scheduling Timings.
        /// </summary>
        /// <value>
        /// The absolute scheduling timings.
        /// </value>
        public List<IFlxAbsSchedulingTiming> AbsoluteSchedulingTimings
        {
            // Returns the live list, so a caller adding to it bypasses AddAbsTiming.
            get { return this.absoluteSchedulingTimings; }
        }
        #endregion

        #region Methods (interface impl.)

        /// <summary>
        /// Adds a new absolute timing.
        /// </summary>
        /// <param name="slotID">The slot ID.</param>
        /// <param name="cycleCounter">The cycle counter.</param>
        /// <returns><see cref="IFlxAbsSchedulingTiming"/></returns>
        public IFlxAbsSchedulingTiming AddAbsTiming(ushort slotID, short cycleCounter)
        {
            IFlxAbsSchedulingTiming timing = new FlxAbsSchedulingTiming(frameRefID, frameTriggeringID, slotID,
                                                                        cycleCounter, this.channelType);
            this.absoluteSchedulingTimings.Add(timing);
            return timing;
        }

        /// <summary>
        /// Adds a new absolute timing with a base cycle and cycle repetition.
        /// </summary>
        /// <param name="slotID">The slot ID.</param>
        /// <param name="basecycle">The baseclcle of the FlexRay Communication</param>
        /// <param name="cycleRep">The cycle repetition.</param>
        /// <returns>
        ///     <see cref="IFlxAbsSchedulingTiming" />
        /// </returns>
        public IFlxAbsSchedulingTiming AddAbsTiming(ushort slotID, short basecycle, short cycleRep)
        {
            // Each call adds a new entry; adding the same slot and cycles twice gives two entries.
            IFlxAbsSchedulingTiming timing = new FlxAbsSchedulingTiming(frameRefID, frameTriggeringID, slotID, basecycle, cycleRep,
                                                                        channelType);
            this.absoluteSchedulingTimings.Add(timing);
            return timing;
        }
        #endregion
    }
}
