/*
 * Holds the current LIN statistics, one IStatisticValue per figure, each tagged with its
 * BusStatisticType. A new instance starts with every value, minimum and maximum null. The updater
 * uses it as the start when it has no LIN model and builds a new instance on each snapshot through
 * the settable properties. Only BusloadAverage, BusloadMax and FramesPerSecond start with both
 * flags true; the rest start false, false.
 */
using System;

using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Base;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Lin
{
    public class BusStatisticValueModelLin : IBusStatisticValueModel
    {
        /// <summary>
        /// Set from each snapshot's TargetTime.
        /// </summary>
        public IStatisticValue<double> Timestamp { get; set; } =
            new StatisticValue<double>(BusStatisticType.StatisticTime, false, false, null, null, null);

        /// <summary>
        /// Filled from the updater's busload calculator, not directly from the snapshot's BusLoad.
        /// </summary>
        public IStatisticValue<double> BusloadAverage { get; set; } =
            new StatisticValue<double>(BusStatisticType.BusloadAverage, true, true, null, null, null);

        public IStatisticValue<double> BusloadMax { get; set; } =
            new StatisticValue<double>(BusStatisticType.BusloadMax, true, true, null, null, null);

        /// <summary>
        /// Running sum of the response counts across snapshots; it stays null here until the first
        /// update.
        /// </summary>
        public IStatisticValue<uint> TotalFrames { get; set; } =
            new StatisticValue<uint>(BusStatisticType.TotalFrames, false, false, null, null, null);

        /// <summary>
        /// Filled from the updater's frames-per-second calculator rather than from any snapshot
        /// field.
        /// </summary>
        public IStatisticValue<uint> FramesPerSecond { get; set; } =
            new StatisticValue<uint>(BusStatisticType.FramesPerSecond, true, true, null, null, null);

        /// <summary>
        /// Takes the newest snapshot's measured baudrate, not a total.
        /// </summary>
        public IStatisticValue<uint> MeasuredBaudrate { get; set; } =
            new StatisticValue<uint>(BusStatisticType.MeasuredBaudrate, false, false, null, null, null);

        /// <summary>
        /// The updater replaces this with a new value built true, true from each snapshot's
        /// average, minimum and maximum, so its default flags only apply before the first update.
        /// </summary>
        public IStatisticValue<UInt64> CycleTime { get; set; } =
            new StatisticValue<UInt64>(BusStatisticType.CycleTime, false, false, null, null, null);

        /// <summary>
        /// This and every counter down to RxBufferOverflows are running totals: each update adds
        /// the snapshot's count, null counted as 0, to the current value.
        /// </summary>
        public IStatisticValue<uint> SleepCommands { get; set; } =
            new StatisticValue<uint>(BusStatisticType.SleepCommands, false, false, null, null, null);

        public IStatisticValue<uint> WakeupCommands { get; set; } =
            new StatisticValue<uint>(BusStatisticType.WakeupCommands, false, false, null, null, null);

        public IStatisticValue<uint> RxResponses { get; set; } =
            new StatisticValue<uint>(BusStatisticType.RxResponses, false, false, null, null, null);

        public IStatisticValue<uint> TxResponses { get; set; } =
            new StatisticValue<uint>(BusStatisticType.TxResponses, false, false, null, null, null);

        public IStatisticValue<uint> EtfRxResponses { get; set; } =
            new StatisticValue<uint>(BusStatisticType.EtfRxResponses, false, false, null, null, null);

        public IStatisticValue<uint> EtfTxResponses { get; set; } =
            new StatisticValue<uint>(BusStatisticType.EtfTxResponses, false, false, null, null, null);

        public IStatisticValue<uint> BusErrors { get; set; } =
            new StatisticValue<uint>(BusStatisticType.BusErrors, false, false, null, null, null);

        public IStatisticValue<uint> DetectedResponseErrors { get; set; } =
            new StatisticValue<uint>(BusStatisticType.DetectedResponseErrors, false, false, null, null, null);

        public IStatisticValue<uint> RxResponseErrors { get; set; } =
            new StatisticValue<uint>(BusStatisticType.RxResponseErrors, false, false, null, null, null);

        public IStatisticValue<uint> TxResponseErrors { get; set; } =
            new StatisticValue<uint>(BusStatisticType.TxResponseErrors, false, false, null, null, null);

        public IStatisticValue<uint> EtfRxResponseErrors { get; set; } =
            new StatisticValue<uint>(BusStatisticType.EtfRxResponseErrors, false, false, null, null, null);

        public IStatisticValue<uint> EtfTxResponseErrors { get; set; } =
            new StatisticValue<uint>(BusStatisticType.EtfTxResponseErrors, false, false, null, null, null);

        public IStatisticValue<uint> EtfCollisions { get; set; } =
            new StatisticValue<uint>(BusStatisticType.EtfCollisions, false, false, null, null, null);

        public IStatisticValue<uint> ResolvedEtfCollisions { get; set; } =
            new StatisticValue<uint>(BusStatisticType.ResolvedEtfCollisions, false, false, null, null, null);

        public IStatisticValue<uint> DiagNoResponse { get; set; } =
            new StatisticValue<uint>(BusStatisticType.DiagNoResponse, false, false, null, null, null);

        public IStatisticValue<uint> RxBufferOverflows { get; set; } =
            new StatisticValue<uint>(BusStatisticType.RxBufferOverflows, false, false, null, null, null);

        /// <summary>
        /// Typed uint although the snapshot carries a byte; the updater widens it.
        /// </summary>
        public IStatisticValue<uint> HeaderTolerance { get; set; } =
            new StatisticValue<uint>(BusStatisticType.HeaderTolerance, false, false, null, null, null);

        /// <summary>
        /// The durations take the newest snapshot's value, which may be null.
        /// </summary>
        public IStatisticValue<UInt64> HeaderDuration { get; set; } =
            new StatisticValue<UInt64>(BusStatisticType.HeaderDuration, false, false, null, null, null);

        public IStatisticValue<UInt64> ResponseDuration { get; set; } =
            new StatisticValue<UInt64>(BusStatisticType.ResponseDuration, false, false, null, null, null);

        public IStatisticValue<UInt64> ResponseSpaceDuration { get; set; } =
            new StatisticValue<UInt64>(BusStatisticType.ResponseSpaceDuration, false, false, null, null, null);

        public IStatisticValue<UInt64> WakeupDuration { get; set; } =
            new StatisticValue<UInt64>(BusStatisticType.WakeupDuration, false, false, null, null, null);

        public IStatisticValue<UInt64> MasterInitDuration { get; set; } =
            new StatisticValue<UInt64>(BusStatisticType.MasterInitDuration, false, false, null, null, null);
    }
}
