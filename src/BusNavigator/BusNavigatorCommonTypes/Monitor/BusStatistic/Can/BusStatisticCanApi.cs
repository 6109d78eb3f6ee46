/*
 * Holds nine nullable frame counts for one CAN update, one per frame kind named by the properties;
 * wherever the shown code sums them, a null count is read as zero.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Can
{
    public class BusStatisticCanApi
    {
        public uint? ErrorFrames { get; set; }

        public uint? RxStdFrames { get; set; }

        public uint? TxStdFrames { get; set; }

        public uint? RxExtFrames { get; set; }

        public uint? TxExtFrames { get; set; }

        public uint? RxStdFdFrames { get; set; }

        public uint? TxStdFdFrames { get; set; }

        public uint? RxExtFdFrames { get; set; }

        public uint? TxExtFdFrames { get; set; }
    }
}
