/*
 * Holds one snapshot of CAN statistics as one IStatisticValue per statistic, each built with its
 * BusStatisticType and two flags. Property initializers give every new instance its own values.
 * The setters are public so the updater can assemble a new snapshot with an object initializer,
 * deriving each value through GetUpdate on the previous snapshot's value.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Base;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Can
{
    public class BusStatisticValueModelCan : IBusStatisticValueModel
    {
        /// <summary>
        /// The snapshot comparer orders snapshots by this value, with a missing timestamp treated
        /// as zero.
        /// </summary>
        public IStatisticValue<double> Timestamp { get; set; } = new StatisticValue<double>(BusStatisticType.StatisticTime, false, false);

        /// <summary>
        /// Bus load, frame rate and the two error counters are the only values created with both
        /// flags true; all frame counters, the timestamp and the controller state use false.
        /// </summary>
        public IStatisticValue<double> BusloadAverage { get; set; } = new StatisticValue<double>(BusStatisticType.BusloadAverage, true, true);

        public IStatisticValue<double> BusloadMax { get; set; } = new StatisticValue<double>(BusStatisticType.BusloadMax, true, true);

        /// <summary>
        /// Accumulated by the updater from the sum of the nine per-type counts of each update.
        /// </summary>
        public IStatisticValue<uint> TotalFrames { get; set; } = new StatisticValue<uint>(BusStatisticType.TotalFrames, false, false);

        public IStatisticValue<uint> ErrorFrames { get; set; } = new StatisticValue<uint>(BusStatisticType.ErrorFrames, false, false);

        public IStatisticValue<uint> RxStdFrames { get; set; } = new StatisticValue<uint>(BusStatisticType.RxStdFrames, false, false);

        public IStatisticValue<uint> TxStdFrames { get; set; } = new StatisticValue<uint>(BusStatisticType.TxStdFrames, false, false);

        public IStatisticValue<uint> RxExtFrames { get; set; } = new StatisticValue<uint>(BusStatisticType.RxExtFrames, false, false);

        public IStatisticValue<uint> TxExtFrames { get; set; } = new StatisticValue<uint>(BusStatisticType.TxExtFrames, false, false);

        public IStatisticValue<uint> RxStdFdFrames { get; set; } = new StatisticValue<uint>(BusStatisticType.RxStdFdFrames, false, false);

        public IStatisticValue<uint> TxStdFdFrames { get; set; } = new StatisticValue<uint>(BusStatisticType.TxStdFdFrames, false, false);

        public IStatisticValue<uint> RxExtFdFrames { get; set; } = new StatisticValue<uint>(BusStatisticType.RxExtFdFrames, false, false);

        public IStatisticValue<uint> TxExtFdFrames { get; set; } = new StatisticValue<uint>(BusStatisticType.TxExtFdFrames, false, false);

        public IStatisticValue<uint> FramesPerSecond { get; set; } = new StatisticValue<uint>(BusStatisticType.FramesPerSecond, true, true);

        /// <summary>
        /// Filled from the bus status of the update, cast to byte.
        /// </summary>
        public IStatisticValue<byte> ControllerState { get; set; } = new StatisticValue<byte>(BusStatisticType.ControllerState, false, false);

        public IStatisticValue<ushort> NumberTxErrors { get; set; } = new StatisticValue<ushort>(BusStatisticType.NumberTxErrors, true, true);

        public IStatisticValue<ushort> NumberRxErrors { get; set; } = new StatisticValue<ushort>(BusStatisticType.NumberRxErrors, true, true);
    }
}
