/*
 * Carries one LIN statistic snapshot as nullable fields, where null means the snapshot lacks that
 * value. BusStatisticUpdaterLin adds the counter fields to running totals, feeds BusLoad to its
 * busload calculator and copies the cycle times, HeaderTolerance and the durations into the value
 * model as they arrive.
 */
using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Lin
{
    public class BusStatisticLinApi
    {
        public uint? Flags { get; set; }
        public uint? MeasuredBaudrate { get; set; }
        public byte? BusLoad { get; set; }
        /// <summary>
        /// Average, minimum and maximum go straight into a new CycleTime value on each update, so
        /// they describe only the latest snapshot.
        /// </summary>
        public UInt64? AvgCycleTime { get; set; }
        public UInt64? MinCycleTime { get; set; }
        public UInt64? MaxCycleTime { get; set; }

        /// <summary>
        /// Counts for one snapshot only: the updater adds each of them to the previous total,
        /// taking null as 0.
        /// </summary>
        public uint? SleepCommands { get; set; }
        public uint? WakeupCommands { get; set; }
        public uint? RxResponses { get; set; }
        public uint? TxResponses { get; set; }
        public uint? ETFRxResponses { get; set; }
        public uint? ETFTxResponses { get; set; }
        public uint? BusErrors { get; set; }
        public uint? DetectedResponseErrors { get; set; }
        public uint? RxResponseErrors { get; set; }
        public uint? TxResponseErrors { get; set; }
        public uint? ETFRxResponseErrors { get; set; }
        public uint? ETFTxResponseErrors { get; set; }
        public uint? ETFCollisions { get; set; }
        public uint? ResolvedETFCollisions { get; set; }
        public uint? DiagNoResponse { get; set; }
        public uint? RxBufferOverflows { get; set; }

        public byte? HeaderTolerance { get; set; }
        public byte? ResponseTolerance { get; set; }

        public UInt64? HeaderDuration { get; set; }
        public UInt64? ResponseDuration { get; set; }
        public UInt64? ResponseSpaceDuration { get; set; }
        public UInt64? WakeUpDuration { get; set; }
        public UInt64? MasterInitDuration { get; set; }
    }
}
