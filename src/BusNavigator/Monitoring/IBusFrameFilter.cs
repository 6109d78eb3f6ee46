/*
 * Describes a frame filter by bus ID range, frame ID range, direction and null-frame state, with
 * separate match tests for general and FlexRay frames.
 */
using torneTec.BusNavigator.Internal;
using torneTec.BusNavigator.Monitoring.DataService.Data;

namespace torneTec.BusNavigator.Monitoring
{
    public interface IBusFrameFilter
    {
        uint BusIDLower { get; set; }
        uint BusIDUpper { get; set; }
        Direction Direction { get; set; }
        int FrameIDLower { get; set; }
        int FrameIDUpper { get; set; }
        TriState NullFrame { get; set; }
        bool matchesFilter(IMonitoringFrame message);
        bool matchesFlexRayFilter(IFlxMonitoringFrame frame);
    }
}
