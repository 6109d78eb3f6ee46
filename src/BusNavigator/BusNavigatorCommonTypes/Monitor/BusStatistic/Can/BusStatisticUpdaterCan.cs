/*
 * Turns a CAN update into a new CAN value model and feeds two stateful helpers on the way. The
 * frame-rate calculator receives the update's total frame count and the bus-load calculator its
 * bus load, both keyed by updateTime. The new model is then built from the current model, the
 * update and the helpers' latest published values for bus load and frame rate. The helpers keep
 * interval state across calls, so updates must arrive in time order, and Reset clears that state
 * for a new run.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Base;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Helpers;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Can
{
    internal class BusStatisticUpdaterCan : IBusStatisticUpdater
    {
        private readonly BusloadCalculator busloadCalculator = new BusloadCalculator();

        private readonly FramesPerSecondCalculator fpsCalculator = new FramesPerSecondCalculator();

        public void Reset()
        {
            busloadCalculator.Reset();
            fpsCalculator.Reset();
        }

        public void UpdateModel(IBusStatisticValueModel currentModel, double updateTime, IBusStatisticUpdateModel updateModel, out IBusStatisticValueModel updatedModel)
        {
            // A null or non-CAN current model is replaced by a fresh one, so the running counters
            // continue from that fresh model's values.
            BusStatisticValueModelCan currentCanModel = currentModel as BusStatisticValueModelCan ?? new BusStatisticValueModelCan();

            if (updateModel == null)
            {
                // A null update yields a null model and leaves both calculators untouched.
                updatedModel = null;
                return;
            }

            BusStatisticUpdateModelCan busStatisticUpdateModelCan = updateModel as BusStatisticUpdateModelCan;
            if (busStatisticUpdateModelCan == null)
            {
                throw new NotSupportedException("The CAN statistic updater does not support this type of update model.");
            }

            // The calculators take this update before GetUpdatedModel reads them, so a one-second
            // interval closed by this update is already published in the new model.
            fpsCalculator.Add(updateTime, updateModel.GetTotalFrameCount());
            busloadCalculator.Add(updateTime, busStatisticUpdateModelCan.BusInfoPart?.BusLoad);

            updatedModel = GetUpdatedModel(currentCanModel, busStatisticUpdateModelCan);
        }

        /// <summary>
        /// Each frame counter adds this update's count to the current value, both read as 0 when
        /// missing: a current RxStdFrames of 100 and an update count of 5 give 105. TotalFrames
        /// adds the sum of all nine counts in the same way. Bus load and frame rate come from the
        /// calculators, which were keyed by updateTime, while Timestamp takes the update's
        /// TargetTime.
        /// </summary>
        private BusStatisticValueModelCan GetUpdatedModel(BusStatisticValueModelCan currentModel, BusStatisticUpdateModelCan updateModel)
        {
            // An update without bus status leaves the controller state and error counters without
            // a value.
            return new BusStatisticValueModelCan
            {
                Timestamp = currentModel.Timestamp.GetUpdate(updateModel.TargetTime),
                BusloadAverage = currentModel.BusloadAverage.GetUpdate(busloadCalculator.BusloadAverage),
                BusloadMax = currentModel.BusloadMax.GetUpdate(busloadCalculator.BusloadMax),
                FramesPerSecond = currentModel.FramesPerSecond.GetUpdate(fpsCalculator.FramesPerSecond),
                ControllerState = currentModel.ControllerState.GetUpdate((byte?)updateModel.BusInfoPart?.BusStatus),
                NumberRxErrors = currentModel.NumberRxErrors.GetUpdate(updateModel.BusInfoPart?.NumRxErrors),
                NumberTxErrors = currentModel.NumberTxErrors.GetUpdate(updateModel.BusInfoPart?.NumTxErrors),

                ErrorFrames = currentModel.ErrorFrames.GetUpdate(currentModel.ErrorFrames.Value.GetValueOrDefault() + updateModel.BusStatisticPart.ErrorFrames.GetValueOrDefault()),
                RxStdFrames = currentModel.RxStdFrames.GetUpdate(currentModel.RxStdFrames.Value.GetValueOrDefault() + updateModel.BusStatisticPart.RxStdFrames.GetValueOrDefault()),
                TxStdFrames = currentModel.TxStdFrames.GetUpdate(currentModel.TxStdFrames.Value.GetValueOrDefault() + updateModel.BusStatisticPart.TxStdFrames.GetValueOrDefault()),
                RxExtFrames = currentModel.RxExtFrames.GetUpdate(currentModel.RxExtFrames.Value.GetValueOrDefault() + updateModel.BusStatisticPart.RxExtFrames.GetValueOrDefault()),
                TxExtFrames = currentModel.TxExtFrames.GetUpdate(currentModel.TxExtFrames.Value.GetValueOrDefault() + updateModel.BusStatisticPart.TxExtFrames.GetValueOrDefault()),
                RxStdFdFrames = currentModel.RxStdFdFrames.GetUpdate(currentModel.RxStdFdFrames.Value.GetValueOrDefault() + updateModel.BusStatisticPart.RxStdFdFrames.GetValueOrDefault()),
                TxStdFdFrames = currentModel.TxStdFdFrames.GetUpdate(currentModel.TxStdFdFrames.Value.GetValueOrDefault() + updateModel.BusStatisticPart.TxStdFdFrames.GetValueOrDefault()),
                RxExtFdFrames = currentModel.RxExtFdFrames.GetUpdate(currentModel.RxExtFdFrames.Value.GetValueOrDefault() + updateModel.BusStatisticPart.RxExtFdFrames.GetValueOrDefault()),
                TxExtFdFrames = currentModel.TxExtFdFrames.GetUpdate(currentModel.TxExtFdFrames.Value.GetValueOrDefault() + updateModel.BusStatisticPart.TxExtFdFrames.GetValueOrDefault()),

                TotalFrames = currentModel.TotalFrames.GetUpdate(currentModel.TotalFrames.Value.GetValueOrDefault() + updateModel.GetTotalFrameCount()),
            };
        }
    }
}
