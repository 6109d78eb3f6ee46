/*
 * A distinct CAN FD type whose state and construction all come from CANDatagram.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data
{
    public class CANFDDatagram : CANDatagram
    {
        public CANFDDatagram()
            : base()
        {
        }


    }
}
