/*
 * Works out two time differences for each log line and writes them onto the line. The first is the
 * time since the last line with the same bus, controller, frame ID and direction. The second is
 * the time since the last frame on the same controller. Both keep the last ApplicationTime seen in
 * dictionaries owned by the instance, so lines must be passed in time order, and one instance
 * carries its history over to every later line it is given.
 */
using System.Collections.Generic;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;

public class LogFileFrameTiming : ILogFileFrameTiming
{
    /// <summary>
    /// The first line seen for a key gets 0. For the same key at 1.0 and then 1.5, the results are
    /// 0 and 0.5.
    /// </summary>
    public void CalculateAndSetDeltaTime(ILogFileLineContainer frameData)
    {
        string uniqueName = GetUniqueName(frameData);
        if (deltaTimeDict.TryGetValue(uniqueName, out double value))
        {
            frameData.DeltaTime = frameData.ApplicationTime - value;
            deltaTimeDict[uniqueName] = frameData.ApplicationTime;
        }
        else
        {
            deltaTimeDict.Add(uniqueName, frameData.ApplicationTime);
            frameData.DeltaTime = 0;
        }
    }

    /// <summary>
    /// Bus-status lines get NaN and leave the stored time alone. The first frame seen on a
    /// controller keeps whatever DeltaTimeLastFrame it already had, because only an existing entry
    /// triggers the subtraction.
    /// </summary>
    public void CalculateAndSetDeltaTimeLastFrame(ILogFileLineContainer frameData)
    {
        if (frameData.FrameID != LogFileConstants.MagicFrameIdForCANBusStatusFrame)
        {
            if (lastFrameApplicationTimeOnControllerDictionary.TryGetValue(frameData.CANUniqueID, out double value)) { 
                frameData.DeltaTimeLastFrame = frameData.ApplicationTime - value;
            }
            lastFrameApplicationTimeOnControllerDictionary[frameData.CANUniqueID] = frameData.ApplicationTime; 		
        }
        else
        {
            frameData.DeltaTimeLastFrame = double.NaN;
        }
    }

    /// <summary>
    /// Builds keys such as "CAN_3_256_RX". Any bus type other than LIN gets the CAN_ prefix.
    /// </summary>
    private string GetUniqueName(ILogFileLineContainer frameData)
    {
        string txRxString = frameData.DirectionRx ? "_RX" : "_TX";
        string linString = frameData.BusType == LogFileBusType.LIN ? "LIN_" : "CAN_";
        return $"{linString}{frameData.CANUniqueID}_{frameData.FrameID}{txRxString}";
    }

    private readonly Dictionary<string, double> deltaTimeDict = [];
    /// <summary>
    /// Keyed by controller ID only, so TX and RX frames on one controller share one previous time.
    /// </summary>
    private readonly Dictionary<uint, double> lastFrameApplicationTimeOnControllerDictionary = [];
}
