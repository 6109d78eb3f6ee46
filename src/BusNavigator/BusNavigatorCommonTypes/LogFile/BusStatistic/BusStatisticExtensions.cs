/*
 * Converts a CAN or LIN bus statistic model into one log file line, choosing the writer routine
 * from the requested log file version. Both ASC versions go to the ASC writer, BNV_30 goes to the
 * CSV writer, and any other value throws. The clock is passed as a delegate, so the writer decides
 * when to read the time.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Can;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Monitor.BusStatistic.Lin;
using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.BusStatistic
{
    public static class BusStatisticExtensions
    {
#pragma warning disable IDE0060 // Nicht verwendete Parameter entfernen
        public static string ToLogfileLine(this BusStatisticValueModelCan model, LogFileVersion version)
        {
       
            // Both ASC versions give identical output here, because only the model and the clock
            // reach the writer and the version does not.
            switch (version)
            {
                case LogFileVersion.ASC_HEX_BASED_ABS_TIME:
                case LogFileVersion.ASC_DEC_BASED_ABS_TIME:
                    // The date and time of day are supplied as a delegate read by the writer: the
                    // moment of writing.
                    return BusStatisticWriter.GetLogfileLineAsc(model, () => DateTime.Now);
                case LogFileVersion.BNV_30:
                    return BusStatisticWriter.GetLogfileLineCsv(model, () => DateTime.Now);
                // Any other version throws ArgumentOutOfRangeException carrying the rejected
                // value, including values outside the declared enum.
                default:
                    throw new ArgumentOutOfRangeException(nameof(version), version, null);
            }
        }

        /// <summary>
        /// LIN counterpart of the CAN overload, with the same routing from version to writer.
        /// </summary>
        public static string ToLogfileLine(this BusStatisticValueModelLin model, LogFileVersion version)
        {

            switch (version)
            {
                case LogFileVersion.ASC_HEX_BASED_ABS_TIME:
                case LogFileVersion.ASC_DEC_BASED_ABS_TIME:
                    return BusStatisticWriter.GetLogfileLineAsc(model, () => DateTime.Now);
                case LogFileVersion.BNV_30:
                    return BusStatisticWriter.GetLogfileLineCsv(model, () => DateTime.Now);
                default:
                    throw new ArgumentOutOfRangeException(nameof(version), version, null);
            }
        }
#pragma warning restore IDE0060 // Nicht verwendete Parameter entfernen

    }
}
