/*
 * Merges each incoming LIN snapshot into a new LIN value model. UpdateModel checks the inputs and
 * feeds the snapshot into the busload and frames-per-second calculators. GetUpdatedModel then
 * reads those calculators, so the two steps must stay in that order. Counter fields are summed
 * onto the totals held in the current model, while measurements such as baudrate, tolerance and
 * durations are handed on from the latest snapshot. The calculators keep state across calls, which
 * Reset clears; the running totals live in the models the caller passes back in.
 */
using System;

using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Base;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Helpers;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Lin
{
    internal class BusStatisticUpdaterLin : IBusStatisticUpdater
    {
        /// <summary>
        /// Both calculators collect data over all calls since the last Reset, so one updater
        /// instance serves one stream of snapshots.
        /// </summary>
        private readonly BusloadCalculator busloadCalculator = new BusloadCalculator();
        private readonly FramesPerSecondCalculator fpsCalculator = new FramesPerSecondCalculator();

        /// <summary>
        /// Clears only the calculators; counter totals sit in the value model, so they restart only
        /// when the caller passes a fresh or null current model.
        /// </summary>
        public void Reset()
        {
            this.busloadCalculator.Reset();
            this.fpsCalculator.Reset();
        }

        /// <summary>
        /// A null or non-LIN current model starts from an empty model; a null update yields a null
        /// result without touching the calculators; any other update type throws.
        /// </summary>
        public void UpdateModel(IBusStatisticValueModel currentModel, double updateTime, IBusStatisticUpdateModel updateModel, out IBusStatisticValueModel updatedModel)
        {
            // The empty default holds null in every field, so the summed counters start from 0.
            var currentLinModel = currentModel as BusStatisticValueModelLin ?? new BusStatisticValueModelLin();

            // Returns null instead of the current model, so the caller gets no new model for this
            // call.
            if (updateModel == null)
            {
                updatedModel = null;
                return;
            }

            var updateLinModel = updateModel as BusStatisticUpdateModelLin;
            if (updateLinModel == null)
            {
                // Only BusStatisticUpdateModelLin is accepted, since the merge reads its
                // BusStatisticPart.
                throw new NotSupportedException("The LIN statistic updater does not support this type of update model.");
            }

            // updateTime, not the snapshot's TargetTime, times the calculator samples. The frame
            // count is the sum of the snapshot's Tx, Rx, ETF Tx and ETF Rx responses, with null
            // taken as 0; BusLoad is passed on even when null.
            this.fpsCalculator.Add(updateTime, updateModel.GetTotalFrameCount());
            this.busloadCalculator.Add(updateTime, updateLinModel.BusStatisticPart.BusLoad);

            // Must follow the Add calls, because the new model reads the calculators' busload
            // average, busload maximum and frame rate.
            updatedModel = this.GetUpdatedModel(currentLinModel, updateLinModel);
        }

        /// <summary>
        /// Builds a fresh model on every call and leaves the current one as it is; each field
        /// except CycleTime comes from GetUpdate on the matching current field.
        /// </summary>
        private BusStatisticValueModelLin GetUpdatedModel(BusStatisticValueModelLin currentModel, BusStatisticUpdateModelLin updateModel)
        {
            // Counters add the snapshot to the current total, both null taken as 0: RxResponses of
            // 10 plus a snapshot with 5 gives GetUpdate(15), and a snapshot without RxResponses
            // gives GetUpdate(10). TotalFrames grows by the same response sum the calculator got.
            // Timestamp takes the snapshot's TargetTime. Baudrate, HeaderTolerance and the
            // durations take the snapshot value, null included; HeaderTolerance is widened from
            // byte? to uint?, null staying null. CycleTime is built new from the snapshot's
            // average, minimum and maximum, not via GetUpdate, so earlier cycle times are not
            // carried over.
            return new BusStatisticValueModelLin
                   {
                       Timestamp = currentModel.Timestamp.GetUpdate(updateModel.TargetTime),

                       TotalFrames =
                           currentModel.TotalFrames.GetUpdate(
                               currentModel.TotalFrames.Value.GetValueOrDefault() + updateModel.GetTotalFrameCount()),
                       BusloadAverage = currentModel.BusloadAverage.GetUpdate(this.busloadCalculator.BusloadAverage),
                       BusloadMax = currentModel.BusloadMax.GetUpdate(this.busloadCalculator.BusloadMax),
                       FramesPerSecond = currentModel.FramesPerSecond.GetUpdate(this.fpsCalculator.FramesPerSecond),
                       MeasuredBaudrate =
                           currentModel.MeasuredBaudrate.GetUpdate(updateModel.BusStatisticPart.MeasuredBaudrate),
                       HeaderTolerance =
                           currentModel.HeaderTolerance.GetUpdate(
                               (uint?)updateModel.BusStatisticPart.HeaderTolerance),
                       HeaderDuration =
                           currentModel.HeaderDuration.GetUpdate(updateModel.BusStatisticPart.HeaderDuration),
                       ResponseDuration =
                           currentModel.ResponseDuration.GetUpdate(updateModel.BusStatisticPart.ResponseDuration),
                       ResponseSpaceDuration =
                           currentModel.ResponseSpaceDuration.GetUpdate(
                               updateModel.BusStatisticPart.ResponseSpaceDuration),
                       WakeupDuration =
                           currentModel.WakeupDuration.GetUpdate(updateModel.BusStatisticPart.WakeUpDuration),
                       MasterInitDuration =
                           currentModel.MasterInitDuration.GetUpdate(updateModel.BusStatisticPart.MasterInitDuration),
                       CycleTime =
                           new StatisticValue<ulong>(BusStatisticType.CycleTime, true, true,
                               updateModel.BusStatisticPart.AvgCycleTime, updateModel.BusStatisticPart.MinCycleTime,
                               updateModel.BusStatisticPart.MaxCycleTime),

                       SleepCommands =
                           currentModel.SleepCommands.GetUpdate(currentModel.SleepCommands.Value.GetValueOrDefault() +
                                                                updateModel.BusStatisticPart.SleepCommands.
                                                                    GetValueOrDefault()),
                       WakeupCommands =
                           currentModel.WakeupCommands.GetUpdate(currentModel.WakeupCommands.Value.
                                                                     GetValueOrDefault() +
                                                                 updateModel.BusStatisticPart.WakeupCommands.
                                                                     GetValueOrDefault()),
                       RxResponses =
                           currentModel.RxResponses.GetUpdate(
                               currentModel.RxResponses.Value.GetValueOrDefault() +
                               updateModel.BusStatisticPart.RxResponses.GetValueOrDefault()),
                       TxResponses =
                           currentModel.TxResponses.GetUpdate(
                               currentModel.TxResponses.Value.GetValueOrDefault() +
                               updateModel.BusStatisticPart.TxResponses.GetValueOrDefault()),
                       EtfRxResponses =
                           currentModel.EtfRxResponses.GetUpdate(
                               currentModel.EtfRxResponses.Value.GetValueOrDefault() +
                               updateModel.BusStatisticPart.ETFRxResponses.GetValueOrDefault()),
                       EtfTxResponses =
                           currentModel.EtfTxResponses.GetUpdate(
                               currentModel.EtfTxResponses.Value.GetValueOrDefault() +
                               updateModel.BusStatisticPart.ETFTxResponses.GetValueOrDefault()),
                       BusErrors =
                           currentModel.BusErrors.GetUpdate(
                               currentModel.BusErrors.Value.GetValueOrDefault() +
                               updateModel.BusStatisticPart.BusErrors.GetValueOrDefault()),
                       DetectedResponseErrors =
                           currentModel.DetectedResponseErrors.GetUpdate(
                               currentModel.DetectedResponseErrors.Value.GetValueOrDefault() +
                               updateModel.BusStatisticPart.DetectedResponseErrors.GetValueOrDefault()),
                       RxResponseErrors =
                           currentModel.RxResponseErrors.GetUpdate(
                               currentModel.RxResponseErrors.Value.GetValueOrDefault() +
                               updateModel.BusStatisticPart.RxResponseErrors.GetValueOrDefault()),
                       TxResponseErrors =
                           currentModel.TxResponseErrors.GetUpdate(
                               currentModel.TxResponseErrors.Value.GetValueOrDefault() +
                               updateModel.BusStatisticPart.TxResponseErrors.GetValueOrDefault()),
                       EtfRxResponseErrors =
                           currentModel.EtfRxResponseErrors.GetUpdate(
                               currentModel.EtfRxResponseErrors.Value.GetValueOrDefault() +
                               updateModel.BusStatisticPart.ETFRxResponseErrors.GetValueOrDefault()),
                       EtfTxResponseErrors =
                           currentModel.EtfTxResponseErrors.GetUpdate(
                               currentModel.EtfTxResponseErrors.Value.GetValueOrDefault() +
                               updateModel.BusStatisticPart.ETFTxResponseErrors.GetValueOrDefault()),
                       EtfCollisions =
                           currentModel.EtfCollisions.GetUpdate(
                               currentModel.EtfCollisions.Value.GetValueOrDefault() +
                               updateModel.BusStatisticPart.ETFCollisions.GetValueOrDefault()),
                       ResolvedEtfCollisions =
                           currentModel.ResolvedEtfCollisions.GetUpdate(
                               currentModel.ResolvedEtfCollisions.Value.GetValueOrDefault() +
                               updateModel.BusStatisticPart.ResolvedETFCollisions.GetValueOrDefault()),
                       DiagNoResponse =
                           currentModel.DiagNoResponse.GetUpdate(
                               currentModel.DiagNoResponse.Value.GetValueOrDefault() +
                               updateModel.BusStatisticPart.DiagNoResponse.GetValueOrDefault()),
                       RxBufferOverflows =
                           currentModel.RxBufferOverflows.GetUpdate(
                               currentModel.RxBufferOverflows.Value.GetValueOrDefault() +
                               updateModel.BusStatisticPart.RxBufferOverflows.GetValueOrDefault())
                   };
        }
    }
}
