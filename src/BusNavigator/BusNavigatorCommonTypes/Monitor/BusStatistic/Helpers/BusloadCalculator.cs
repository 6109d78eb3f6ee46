/*
 * Turns per-update bus-load samples into the average and maximum of the last closed one-second
 * interval, counted from the first call's time. Samples gather in a dictionary keyed by interval
 * number. When a sample lands in a new interval, the previous interval's figures are published and
 * the dictionary is reset to hold only the new interval. Reset restores the start state.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Helpers
{
    internal class BusloadCalculator
    {
        private readonly Dictionary<int, List<double>> busloadAverageDict = new Dictionary<int, List<double>>();
        private double firstIntervalTimestamp = double.NaN;

        public double? BusloadAverage { get; private set; }

        public double? BusloadMax { get; private set; }

        public void Add(double targetTime, double? busload)
        {
            // The first call sets the time origin and its sample counts in the first interval; the
            // results stay null until at least one interval has closed.
            if (double.IsNaN(firstIntervalTimestamp))
            {
                firstIntervalTimestamp = targetTime;
            }

            if (!busload.HasValue)
            {
                return;
            }

            // Example: origin 10.2; samples 30 at 10.8 and 50 at 10.9 fall in interval 0; a sample
            // at 11.1 lands in interval 1 and publishes average 40 and maximum 50.
            int interval = (int)Math.Floor(targetTime - firstIntervalTimestamp);

            if (!busloadAverageDict.Any())
            {
                busloadAverageDict[interval] = new List<double> { busload.Value };
                return;
            }

            if (busloadAverageDict.ContainsKey(interval))
            {
                busloadAverageDict[interval].Add(busload.Value);
                return;
            }

            if (busloadAverageDict.ContainsKey(interval - 1) && busloadAverageDict[interval - 1].Any())
            {
                BusloadAverage = busloadAverageDict[interval - 1].Average();
                BusloadMax = busloadAverageDict[interval - 1].Max();
            }
            else
            {
                // A jump of two or more intervals, e.g. from interval 0 to 2, publishes zero
                // because the interval just before got no samples.
                BusloadAverage = 0.0;
                BusloadMax = 0.0;
            }

            // Only the newest interval is kept, so the dictionary never holds more than one key
            // and each kept list has at least one sample.
            busloadAverageDict.Clear();
            busloadAverageDict[interval] = new List<double> { busload.Value };
        }

        public void Reset()
        {
            busloadAverageDict.Clear();
            firstIntervalTimestamp = double.NaN;
            BusloadAverage = null;
            BusloadMax = null;
        }
    }
}
