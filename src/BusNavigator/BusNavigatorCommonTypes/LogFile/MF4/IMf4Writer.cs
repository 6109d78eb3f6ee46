/*
 * Internal MF4 write contract that takes a sequence of line containers as CAN frames.
 */
using System.Collections.Generic;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.MF4
{
    internal interface IMf4Writer
    {
        void WriteCanFrames(IEnumerable<IGenericLogFileLineContainer> frames);
    }
}
