using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    /// <summary>
    /// Member order gives the column position of each field in version 2.0 and 3.0 lines; two
    /// timestamps precede the delta time.
    /// </summary>
    public enum ECANMessageFieldV20_V30
    {
        // 1st Zeitstempel (e.g. event occurrence time)
        FirstTimeStamp,
        // 2nd Zeitstempel (e.g. reception time of module)
        SecondTimeStamp,
        Deltatime,
        CANUnqiueID,
        MsgID,
        Direction,
        DataLen,
        Data,
        Type,
        DatabaseID,
        LINChecksumOrCANBusStatus,
        LINStatus
    }
}
