/*
 * Maps the bus model's Direction enum onto the Direction enum under the Data namespace, with one
 * case per member.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    using System;

    using torneTec.BusNavigator.Data.Model.Bus.Enums;

    public static class Extensions
    {
        public static Data.Direction ToMonitoringDataServiceDirection(this Direction indir)
        {
            switch (indir)
            {
                case Direction.Rx:
                {
                    return Data.Direction.Rx;
                }

                case Direction.Tx:
                {
                    return Data.Direction.Tx;
                }

                // Rx_Tx maps to the differently spelled RxTx member.
                case Direction.Rx_Tx:
                {
                    return Data.Direction.RxTx;
                }

                case Direction.None:
                {
                    return Data.Direction.None;
                }

                default:
                {
                    // A value outside the four named members, such as a cast integer, throws
                    // instead of falling back to None.
                    throw new ArgumentOutOfRangeException(nameof(indir));
                }
            }
        }
    }
}
