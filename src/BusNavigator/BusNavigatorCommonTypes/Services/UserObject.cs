/*
 * User object kinds in singular and plural pairs, such as Monitor and Monitors, ending with a lone
 * Layout.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services
{
    public enum UserObject
    {
        //User objects
        Monitor,
        Monitors,
        Logger,
        Loggers,
        Replay,
        Replays,
        Filter,
        Filters,
        FilterCondition,
        FilterConditions,
        Layout
    }
}
