/*
 * Reports how many frames were counted in the last closed one-second interval, measured from the
 * first call's time. Increments add up under their interval's key. The first call in a new
 * interval publishes the previous interval's total, or 0 when that interval had no calls, and then
 * keeps only the new interval. FramesPerSecond stays null until then and after Reset.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Helpers
{
    internal class FramesPerSecondCalculator
    {
        private readonly Dictionary<int, uint> framesPerSecondDict = new Dictionary<int, uint>();
        private double firstIntervalTimestamp = double.NaN;

        public uint? FramesPerSecond { get; private set; }

        public void Add(double targetTime, uint frameIncrement)
        {
            // The first call fixes the time origin; its increment counts in the first interval.
            if (double.IsNaN(firstIntervalTimestamp))
            {
                firstIntervalTimestamp = targetTime;
            }

            // Example: origin 5.0; increments 3 at 5.4 and 4 at 5.9 sum to 7 in interval 0; a call
            // at 6.2 publishes 7, and a next call at 8.1 (interval 3) publishes 0 because interval
            // 2 had no calls.
            int interval = (int)Math.Floor(targetTime - firstIntervalTimestamp);

            if (!framesPerSecondDict.Any())
            {
                framesPerSecondDict.Add(interval, frameIncrement);
                return;
            }

            if (framesPerSecondDict.ContainsKey(interval))
            {
                framesPerSecondDict[interval] += frameIncrement;
                return;
            }

            if (framesPerSecondDict.ContainsKey(interval - 1))
            {
                FramesPerSecond = framesPerSecondDict[interval - 1];
            }
            else
            {
                FramesPerSecond = 0;
            }

            framesPerSecondDict.Clear();
            framesPerSecondDict.Add(interval, frameIncrement);
        }

        public void Reset()
        {
            this.framesPerSecondDict.Clear();
            this.firstIntervalTimestamp = double.NaN;
            FramesPerSecond = null;
        }
    }
}
