/*
 * Identifies each bus statistic shown to the user. Every member carries a ResourceDisplayString
 * key built from BusStatisticType_ followed by the member name. Values are implicit and start at
 * 0. The CAN and canfd group takes 0 to 16, and the LIN group takes 17 to 40. Inserting a member
 * in the middle therefore shifts every later numeric value.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.Attributes;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic
{
    /// <summary>
    /// Keys and member names match one to one throughout, and new members that keep that pattern
    /// keep the mapping predictable.
    /// </summary>
    public enum BusStatisticType
    {
        // CAN and canfd statistic
        [ResourceDisplayString("BusStatisticType_TotalFrames")]
        TotalFrames,
        /// <summary>
        /// Value 1; the average and maximum bus load statistics sit side by side at 1 and 2.
        /// </summary>
        [ResourceDisplayString("BusStatisticType_BusloadAverage")]
        BusloadAverage,
        [ResourceDisplayString("BusStatisticType_BusloadMax")]
        BusloadMax,
        [ResourceDisplayString("BusStatisticType_ErrorFrames")]
        ErrorFrames,
        /// <summary>
        /// Values 4 to 11 split frame counts by Rx or Tx and by Std or Ext, and from 8 onward the
        /// Fd variants follow in the same order.
        /// </summary>
        [ResourceDisplayString("BusStatisticType_RxStdFrames")]
        RxStdFrames,
        [ResourceDisplayString("BusStatisticType_TxStdFrames")]
        TxStdFrames,
        [ResourceDisplayString("BusStatisticType_RxExtFrames")]
        RxExtFrames,
        [ResourceDisplayString("BusStatisticType_TxExtFrames")]
        TxExtFrames,
        /// <summary>
        /// The Fd block at 8 to 11 repeats the order of 4 to 7, so each frame counter and its Fd
        /// twin are 4 apart, for example RxStdFrames 4 and RxStdFdFrames 8.
        /// </summary>
        [ResourceDisplayString("BusStatisticType_RxStdFdFrames")]
        RxStdFdFrames,
        [ResourceDisplayString("BusStatisticType_TxStdFdFrames")]
        TxStdFdFrames,
        [ResourceDisplayString("BusStatisticType_RxExtFdFrames")]
        RxExtFdFrames,
        [ResourceDisplayString("BusStatisticType_TxExtFdFrames")]
        TxExtFdFrames,
        [ResourceDisplayString("BusStatisticType_FramesPerSecond")]
        FramesPerSecond,
        [ResourceDisplayString("BusStatisticType_ControllerState")]
        ControllerState,
        /// <summary>
        /// NumberTxErrors (14) comes before NumberRxErrors (15), the reverse of the Rx-first order
        /// of the frame counters above.
        /// </summary>
        [ResourceDisplayString("BusStatisticType_NumberTxErrors")]
        NumberTxErrors,
        [ResourceDisplayString("BusStatisticType_NumberRxErrors")]
        NumberRxErrors,
        /// <summary>
        /// StatisticTime is 16, the last value of the CAN group; the LIN group starts directly
        /// after it at 17.
        /// </summary>
        [ResourceDisplayString("BusStatisticType_StatisticTime")]
        StatisticTime,

        // LIN statistic
        [ResourceDisplayString("BusStatisticType_MeasuredBaudrate")]
        MeasuredBaudrate,
        /// <summary>
        /// MeasuredBaudrate above is 17 and CycleTime is 18, because the numbering runs on across
        /// the group comment without a reset.
        /// </summary>
        [ResourceDisplayString("BusStatisticType_CycleTime")]
        CycleTime,
        [ResourceDisplayString("BusStatisticType_SleepCommands")]
        SleepCommands,
        [ResourceDisplayString("BusStatisticType_WakeupCommands")]
        WakeupCommands,
        /// <summary>
        /// Response counters run Rx 21, EtfRx 22, EtfTx 23, Tx 24, so the Etf pair sits between Rx
        /// and Tx here.
        /// </summary>
        [ResourceDisplayString("BusStatisticType_RxResponses")]
        RxResponses,
        [ResourceDisplayString("BusStatisticType_EtfRxResponses")]
        EtfRxResponses,
        [ResourceDisplayString("BusStatisticType_EtfTxResponses")]
        EtfTxResponses,
        [ResourceDisplayString("BusStatisticType_TxResponses")]
        TxResponses,
        [ResourceDisplayString("BusStatisticType_BusErrors")]
        BusErrors,
        [ResourceDisplayString("BusStatisticType_DetectedResponseErrors")]
        DetectedResponseErrors,
        /// <summary>
        /// Response error counters 27 to 30 run Rx, Tx, EtfRx, EtfTx, which differs from the order
        /// of the response counters at 21 to 24.
        /// </summary>
        [ResourceDisplayString("BusStatisticType_RxResponseErrors")]
        RxResponseErrors,
        [ResourceDisplayString("BusStatisticType_TxResponseErrors")]
        TxResponseErrors,
        [ResourceDisplayString("BusStatisticType_EtfRxResponseErrors")]
        EtfRxResponseErrors,
        [ResourceDisplayString("BusStatisticType_EtfTxResponseErrors")]
        EtfTxResponseErrors,
        [ResourceDisplayString("BusStatisticType_EtfCollisions")]
        EtfCollisions,
        [ResourceDisplayString("BusStatisticType_ResolvedEtfCollisions")]
        ResolvedEtfCollisions,
        [ResourceDisplayString("BusStatisticType_DiagNoResponse")]
        DiagNoResponse,
        [ResourceDisplayString("BusStatisticType_RxBufferOverflows")]
        RxBufferOverflows,
        /// <summary>
        /// From HeaderTolerance at 35 through MasterInitDuration at 40, the remaining members are
        /// tolerance and duration measures.
        /// </summary>
        [ResourceDisplayString("BusStatisticType_HeaderTolerance")]
        HeaderTolerance,
        [ResourceDisplayString("BusStatisticType_HeaderDuration")]
        HeaderDuration,

        /// <summary>
        /// The blank line above is layout only; ResponseDuration is 37, directly after
        /// HeaderDuration at 36.
        /// </summary>
        [ResourceDisplayString("BusStatisticType_ResponseDuration")]
        ResponseDuration,
        [ResourceDisplayString("BusStatisticType_ResponseSpaceDuration")]
        ResponseSpaceDuration,
        [ResourceDisplayString("BusStatisticType_WakeupDuration")]
        WakeupDuration,
        /// <summary>
        /// MasterInitDuration is the last member at 40, giving 41 members, and a member added after
        /// it takes 41 without shifting any existing value.
        /// </summary>
        [ResourceDisplayString("BusStatisticType_MasterInitDuration")]
        MasterInitDuration
    }
}
