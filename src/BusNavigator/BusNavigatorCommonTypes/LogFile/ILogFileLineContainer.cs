namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    /// <summary>
    /// One CAN, CAN FD or LIN log line as the line handlers fill it: the bus independent fields
    /// plus the CAN and LIN specific ones.
    /// </summary>
    public interface ILogFileLineContainer : ICommonLogFileLineData, ICANLINLogFileLineData
    {
    }
}
