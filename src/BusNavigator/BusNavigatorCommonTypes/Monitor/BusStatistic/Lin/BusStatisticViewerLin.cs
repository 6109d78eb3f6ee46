/*
 * Shows a LIN statistics snapshot through a fixed list of bindings, one per LIN statistic value,
 * each pairing a getter with a converter that formats the value. The getters are lambdas that read
 * the valueModel field each time they run. Show therefore only swaps that field and then calls
 * Refresh on every binding so that each re-reads the new snapshot. A snapshot of another type, or
 * null, is replaced by a shared empty model, so the bindings always have a model to read.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Base;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.ValueToStringConverters;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Lin
{
    internal class BusStatisticViewerLin : IBusStatisticViewer
    {
        /// <summary>
        /// Static and shared by every instance; the readonly field is never reassigned and stands
        /// in whenever Show gets no LIN snapshot.
        /// </summary>
        private static readonly BusStatisticValueModelLin EmptyModel = new BusStatisticValueModelLin();

        /// <summary>
        /// Filled once in the constructor in a fixed order, which is also the order Bindings
        /// yields.
        /// </summary>
        private readonly IList<IBusStatisticBinding> bindings = new List<IBusStatisticBinding>();

        /// <summary>
        /// Starts as the empty model, so a Refresh before the first Show reads EmptyModel's values
        /// rather than a null model.
        /// </summary>
        private BusStatisticValueModelLin valueModel = EmptyModel;

        public BusStatisticViewerLin()
        {
            // Timestamp uses the plain double converter while the two bus-load values below use
            // the percentage one; every other value uses the uint or ulong converter matching its
            // type.
            bindings.Add(new StatisticValueViewer<double>(() => { return valueModel.Timestamp; }, ValueToStringConverterProvider.DoubleToString.Value));
            bindings.Add(new StatisticValueViewer<double>(() => { return valueModel.BusloadAverage; }, ValueToStringConverterProvider.DoubleToPercentage.Value));
            bindings.Add(new StatisticValueViewer<double>(() => { return valueModel.BusloadMax; }, ValueToStringConverterProvider.DoubleToPercentage.Value));
            bindings.Add(new StatisticValueViewer<uint>(() => { return valueModel.TotalFrames; }, ValueToStringConverterProvider.UIntToString.Value));
            bindings.Add(new StatisticValueViewer<uint>(() => { return valueModel.FramesPerSecond; }, ValueToStringConverterProvider.UIntToString.Value));

            // The values from here on are LIN-specific; the five above are the same common
            // statistics the CAN model also carries.
            bindings.Add(new StatisticValueViewer<uint>(() => { return valueModel.BusErrors; }, ValueToStringConverterProvider.UIntToString.Value));
            bindings.Add(new StatisticValueViewer<ulong>(() => { return valueModel.CycleTime; }, ValueToStringConverterProvider.ULongToString.Value));
            bindings.Add(new StatisticValueViewer<uint>(() => { return valueModel.DetectedResponseErrors; }, ValueToStringConverterProvider.UIntToString.Value));
            bindings.Add(new StatisticValueViewer<uint>(() => { return valueModel.DiagNoResponse; }, ValueToStringConverterProvider.UIntToString.Value));
            bindings.Add(new StatisticValueViewer<ulong>(() => { return valueModel.HeaderDuration; }, ValueToStringConverterProvider.ULongToString.Value));
            bindings.Add(new StatisticValueViewer<uint>(() => { return valueModel.HeaderTolerance; }, ValueToStringConverterProvider.UIntToString.Value));
            bindings.Add(new StatisticValueViewer<ulong>(() => { return valueModel.MasterInitDuration; }, ValueToStringConverterProvider.ULongToString.Value));
            bindings.Add(new StatisticValueViewer<uint>(() => { return valueModel.MeasuredBaudrate; }, ValueToStringConverterProvider.UIntToString.Value));
            bindings.Add(new StatisticValueViewer<ulong>(() => { return valueModel.ResponseDuration; }, ValueToStringConverterProvider.ULongToString.Value));
            bindings.Add(new StatisticValueViewer<ulong>(() => { return valueModel.ResponseSpaceDuration; }, ValueToStringConverterProvider.ULongToString.Value));
            bindings.Add(new StatisticValueViewer<uint>(() => { return valueModel.RxBufferOverflows; }, ValueToStringConverterProvider.UIntToString.Value));
            bindings.Add(new StatisticValueViewer<uint>(() => { return valueModel.RxResponseErrors; }, ValueToStringConverterProvider.UIntToString.Value));
            bindings.Add(new StatisticValueViewer<uint>(() => { return valueModel.RxResponses; }, ValueToStringConverterProvider.UIntToString.Value));
            bindings.Add(new StatisticValueViewer<uint>(() => { return valueModel.SleepCommands; }, ValueToStringConverterProvider.UIntToString.Value));
            bindings.Add(new StatisticValueViewer<uint>(() => { return valueModel.TxResponseErrors; }, ValueToStringConverterProvider.UIntToString.Value));
            bindings.Add(new StatisticValueViewer<uint>(() => { return valueModel.TxResponses; }, ValueToStringConverterProvider.UIntToString.Value));
            bindings.Add(new StatisticValueViewer<uint>(() => { return valueModel.WakeupCommands; }, ValueToStringConverterProvider.UIntToString.Value));
            bindings.Add(new StatisticValueViewer<ulong>(() => { return valueModel.WakeupDuration; }, ValueToStringConverterProvider.ULongToString.Value));
        }

        public IEnumerable<IBusStatisticBinding> Bindings => bindings;

        public void Show(IBusStatisticValueModel statisticsModel)
        {
            // The pattern match is false for null as well, so a null snapshot falls to the empty
            // model.
            if (statisticsModel is BusStatisticValueModelLin lin)
            {
                valueModel = lin;
            }
            else
            {
                valueModel = EmptyModel;
            }

            // Refresh runs only after the field is set, so every binding reads the same snapshot;
            // refreshing before the swap would show the previous one.
            foreach (var binding in bindings)
            {
                binding.Refresh();
            }
        }
    }
}
