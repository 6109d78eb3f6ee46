/*
 * Builds an ordered list of display bindings for CAN bus statistics and refreshes them against
 * whichever model is shown. Each binding gets a getter lambda that reads the current valueModel
 * field rather than a fixed object, along with a converter to text. Show swaps that field and then
 * refreshes every binding, so each getter reads from the new model.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Can
{
    using System.Collections.Generic;

    using ValueToStringConverters;
    using Base;

    internal class BusStatisticViewerCan : IBusStatisticViewer
    {
        /// <summary>
        /// Insertion order is the order in which Bindings enumerates them.
        /// </summary>
        private readonly IList<IBusStatisticBinding> bindings = new List<IBusStatisticBinding>();
        /// <summary>
        /// A shared fallback model that keeps valueModel from ever being null when a getter runs.
        /// </summary>
        private static readonly BusStatisticValueModelCan EmptyModel = new BusStatisticValueModelCan();
        private BusStatisticValueModelCan valueModel;

        public BusStatisticViewerCan(bool isFd)
        {
            // Assigned before any binding is created, so no getter can see a null model.
            valueModel = EmptyModel;
            bindings.Add(new StatisticValueViewer<double>(() => valueModel.Timestamp, ValueToStringConverterProvider.DoubleToString.Value));
            bindings.Add(new StatisticValueViewer<double>(() => valueModel.BusloadAverage, ValueToStringConverterProvider.DoubleToPercentage.Value));
            bindings.Add(new StatisticValueViewer<double>(() => valueModel.BusloadMax, ValueToStringConverterProvider.DoubleToPercentage.Value));
            bindings.Add(new StatisticValueViewer<uint>(() => valueModel.TotalFrames, ValueToStringConverterProvider.UIntToString.Value));
            bindings.Add(new StatisticValueViewer<uint>(() => valueModel.FramesPerSecond, ValueToStringConverterProvider.UIntToString.Value));
            bindings.Add(new StatisticValueViewer<uint>(() => valueModel.RxStdFrames, ValueToStringConverterProvider.UIntToString.Value));
            bindings.Add(new StatisticValueViewer<uint>(() => valueModel.TxStdFrames, ValueToStringConverterProvider.UIntToString.Value));
            bindings.Add(new StatisticValueViewer<uint>(() => valueModel.RxExtFrames, ValueToStringConverterProvider.UIntToString.Value));
            bindings.Add(new StatisticValueViewer<uint>(() => valueModel.TxExtFrames, ValueToStringConverterProvider.UIntToString.Value));
            // The four FD counters are added only when isFd is true, giving 17 bindings for FD and
            // 13 otherwise.
            if (isFd)
            {
                bindings.Add(new StatisticValueViewer<uint>(() => valueModel.RxStdFdFrames, ValueToStringConverterProvider.UIntToString.Value));
                bindings.Add(new StatisticValueViewer<uint>(() => valueModel.TxStdFdFrames, ValueToStringConverterProvider.UIntToString.Value));
                bindings.Add(new StatisticValueViewer<uint>(() => valueModel.RxExtFdFrames, ValueToStringConverterProvider.UIntToString.Value));
                bindings.Add(new StatisticValueViewer<uint>(() => valueModel.TxExtFdFrames, ValueToStringConverterProvider.UIntToString.Value));
            }
            bindings.Add(new StatisticValueViewer<uint>(() => valueModel.ErrorFrames, ValueToStringConverterProvider.UIntToString.Value));
            bindings.Add(new StatisticValueViewer<ushort>(() => valueModel.NumberRxErrors, ValueToStringConverterProvider.UShortToString.Value));
            bindings.Add(new StatisticValueViewer<ushort>(() => valueModel.NumberTxErrors, ValueToStringConverterProvider.UShortToString.Value));
            // Controller state is a byte rendered by the bus-status converter rather than as a
            // number.
            bindings.Add(new StatisticValueViewer<byte>(() => valueModel.ControllerState, ValueToStringConverterProvider.BusStatusToString.Value));
        }

        public IEnumerable<IBusStatisticBinding> Bindings
        {
            get
            {
                return this.bindings;
            }
        }

        public void Show(IBusStatisticValueModel statisticsModel)
        {
            // Any other model type, and also null, fails this pattern match and falls back to
            // EmptyModel instead of throwing.
            if (statisticsModel is BusStatisticValueModelCan model)
            {
                valueModel = model;
            }
            else
            {
                valueModel = EmptyModel;
            }

            // This refresh runs after the field swap, so each getter reads the newly assigned
            // model.
            foreach (var binding in bindings)
            {
                binding.Refresh();
            }
        }
    }
}
