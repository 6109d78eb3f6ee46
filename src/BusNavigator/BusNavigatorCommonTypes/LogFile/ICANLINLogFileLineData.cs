/*
 * Bus-specific part of a log line: CAN identity and format flags, CAN bus status, and LIN
 * checksum, status and event bytes. Every property can be set, so a line can be filled in field by
 * field.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    public interface ICANLINLogFileLineData
    {
        uint CANUniqueID { get; set; }
        int DatabaseID { get; set; }
        bool ExtendedID { get; set; }
        bool IsFast { get; set; }
        bool IsCanFD { get; set; }

        BusStatusInformation CANBusStatus { get; set; }
        byte LINChecksum { get; set; }
        byte LINStatus { get; set; }
        byte LINEvent { get; set; }
        byte LINSubEvent { get; set; }
    }
}
