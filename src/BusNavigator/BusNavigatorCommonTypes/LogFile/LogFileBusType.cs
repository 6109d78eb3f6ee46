/*
 * Bus kinds a log line can carry, from CAN at 0 to Ethernet at 4.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    public enum LogFileBusType
    {
        CAN = 0,
        LIN,
        FlexRay,
        CANFD,
        Ethernet
    }
}
