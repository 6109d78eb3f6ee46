/*
 * Field identifiers numbered implicitly from Time=0 to DatabaseID=8, so the order of the members
 * sets their values.
 */
using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    public enum ECANMessageFieldV10
    {
        Time,
        Deltatime,
        CANUnqiueID,
        MsgID,
        Direction,
        DataLen,
        Data,
        Type,
        DatabaseID

    }
}
