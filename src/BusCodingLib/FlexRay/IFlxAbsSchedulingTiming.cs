using System;

namespace torneTec.BusCodingLib.FlexRay
{
    /// <summary>
    /// One absolute scheduling timing: a frame triggering tied to one slot, and either to one cycle
    /// or to a base cycle with a repetition.
    /// </summary>
    public interface IFlxAbsSchedulingTiming
    {
        /// <summary>
        /// Shorthand string identifying the timing event for the sake of readability of the trace data
        /// </summary>
        string DisplayID { get; }
        
        /// <summary>
        /// String format implementation specific (but unique) identifier for the timing event
        /// </summary>
        string UniqueAbsSchedTimingID { get; }
        
        /// <summary>
        /// Frame triggering this timing belongs to.
        /// </summary>
        string FrameTriggeringID { get; }
        FlxChannelType ChannelType { get; }
        string FrameRefID { get; }
        
        bool ChoiceCycleCounter { get; }
        
        /// <summary>
        /// in case ChoiceCycleCounter == true 
        /// </summary>
        short CycleCounter { get; }
        
        /// <summary>
        /// in case ChoiceCycleCounter == false 
        /// </summary>
        short Basecycle { get; }
        /// <summary>
        /// Cycle repetition that goes with Basecycle when ChoiceCycleCounter is false.
        /// </summary>
        short CycleRep { get; }

        /// <summary>
        /// Slot in which the frame is sent.
        /// </summary>
        ushort SlotID { get; }

        /// <summary>
        /// Expects the cycle length in µs; the result follows from how many cycles match the
        /// timing.
        /// </summary>
        double TriggersPerSecond(ushort gdCycle_µs);

        /// <summary>
        /// Check if this timing is valid for a cycle whose number is given by the parameter.
        /// </summary>
        /// <param name="cycleCounter6Bit">Cycle number to be checked against this timing</param>
        bool checkTriggerForCycle(byte cycleCounter6Bit);

        /// <summary>
        /// Matches only when the cycle passes checkTriggerForCycle and the slot equals SlotID; slot
        /// counters have 11 bits and cycle counters 6.
        /// </summary>
        bool checkTriggerForCycleAndSlot(byte cycleCounter6Bit, ushort slotCounter11Bit);

    }
}
