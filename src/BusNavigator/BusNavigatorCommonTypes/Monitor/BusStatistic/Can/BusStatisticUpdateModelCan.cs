/*
 * Carries one CAN update: its target time, optional bus status and per-type frame counts. It also
 * sums the counts into the single increment that the updater feeds to the frame-rate calculator
 * and adds to the total-frame counter.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Base;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Can
{
    public class BusStatisticUpdateModelCan : IBusStatisticUpdateModel
    {
        public BusStatisticUpdateModelCan(double targetTime, BusStatusInformation busInfoPart = null, BusStatisticCanApi busStatisticPart = null)
        {
            TargetTime = targetTime;
            BusInfoPart = busInfoPart;
            // A null count part becomes an empty one with every count null, so GetTotalFrameCount
            // and the updater can read BusStatisticPart without a null check; BusInfoPart, by
            // contrast, may stay null.
            BusStatisticPart = busStatisticPart ?? new BusStatisticCanApi();
        }

        public double TargetTime { get; }

        /// <summary>
        /// May be null; the updater reads it with ?. so that bus load, controller state and error
        /// counters then get no value.
        /// </summary>
        public BusStatusInformation BusInfoPart { get; }

        public BusStatisticCanApi BusStatisticPart { get; }

        /// <summary>
        /// Missing counts add 0; an update without frame counts counts none. The uint sum wraps on
        /// overflow in an unchecked context.
        /// </summary>
        public uint GetTotalFrameCount() =>
            (BusStatisticPart.ErrorFrames ?? 0) +
            (BusStatisticPart.RxStdFrames ?? 0) +
            (BusStatisticPart.TxStdFrames ?? 0) +
            (BusStatisticPart.RxExtFrames ?? 0) +
            (BusStatisticPart.TxExtFrames ?? 0) +
            (BusStatisticPart.RxStdFdFrames ?? 0) +
            (BusStatisticPart.TxStdFdFrames ?? 0) +
            (BusStatisticPart.RxExtFdFrames ?? 0) +
            (BusStatisticPart.TxExtFdFrames ?? 0);
    }
}
