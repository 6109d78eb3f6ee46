using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Base;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Lin
{
    /// <summary>
    /// Wraps one snapshot together with the time it applies to.
    /// </summary>
    public class BusStatisticUpdateModelLin : IBusStatisticUpdateModel
    {
        /// <summary>
        /// A missing BusStatisticPart is taken as a snapshot without data.
        /// </summary>
        public BusStatisticUpdateModelLin(double targetTime, BusStatisticLinApi busStatisticPart = null)
        {
            TargetTime = targetTime;
            BusStatisticPart = busStatisticPart ?? new BusStatisticLinApi();
        }

        public double TargetTime { get; }
        public BusStatisticLinApi BusStatisticPart { get; }

        /// <summary>
        /// Missing counters count as zero; the uint sum wraps silently on overflow in an unchecked
        /// context.
        /// </summary>
        public uint GetTotalFrameCount()
        {
            // We count "responses" here, because they contain the point in time.
            return BusStatisticPart.TxResponses.GetValueOrDefault()
                   + BusStatisticPart.RxResponses.GetValueOrDefault()
                   + BusStatisticPart.ETFTxResponses.GetValueOrDefault()
                   + BusStatisticPart.ETFRxResponses.GetValueOrDefault();
        }
    }
}
