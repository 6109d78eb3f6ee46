/*
 * Exposes a channel's type, its scheduling timings and an IMPDU lookup by unique frame triggering
 * identifier.
 */
using System.Collections.Generic;
namespace torneTec.BusCodingLib.FlexRay
{
    public interface IFlxChannel
    {
        FlxChannelType ChannelType { get; }
        List<IFlxAbsSchedulingTiming> TriggerList { get; }
        IMPDU GetMPDU(string UniqueFrameTriggeringID);
    }
}
