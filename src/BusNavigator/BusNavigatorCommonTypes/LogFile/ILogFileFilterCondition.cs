/*
 * Read view of a log file filter: controller and frame ID ranges, a frame direction and a behavior
 * setting. Only FrameMinId and FilterBehavior can be set.
 */
using torneTec.BusNavigator.Data.Model.Bus.Enums;
using torneTec.BusNavigator.Data.Model.UserObjects.Enums;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    public interface ILogFileFilterCondition
    {
        int ControllerMaxId { get; }
        int ControllerMinId { get; }
        int FrameMaxId { get; }
        int FrameMinId { get; set; }

        Direction FrameDirection { get; }

        FilterConditionBehavior FilterBehavior { get; set; }
    }
}
