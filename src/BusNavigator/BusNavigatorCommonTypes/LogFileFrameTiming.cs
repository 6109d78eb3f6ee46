/*
 * Works out, for each logged frame, the time since the previous frame with the same key, keeping
 * the last application time per key in one dictionary shared by the CAN/LIN and FlexRay paths. The
 * first frame seen for a key gets a delta of zero. Each later frame gets the difference and
 * replaces the stored time. Keys from the two paths start with different prefixes, so they stay
 * apart.
 */
using System.Collections.Generic;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes
{
    public class LogFileFrameTiming : ILogFileFrameTiming
    {
        readonly Dictionary<string, double> deltaTimeDict = new Dictionary<string, double>();

        public void AddFrameData(ILogFileLineContainer frameData)
        {
            double prevFrameApplTime = -1;
            string uniqueName = getUniqueName(frameData);

            if (deltaTimeDict.TryGetValue(uniqueName, out prevFrameApplTime))
            {
                // For example, a stored 10.0 and a current 10.25 give DeltaTime 0.25, and 10.25
                // becomes the reference for the next frame.
                frameData.DeltaTime = frameData.ApplicationTime - prevFrameApplTime;
                deltaTimeDict[uniqueName] = frameData.ApplicationTime;
            }
            else
            {
                deltaTimeDict.Add(uniqueName, frameData.ApplicationTime);
                frameData.DeltaTime = 0;
            }
        }

        public void AddFlxFrameData(IFlxLogFileLineContainer frameData)
        {
            double prevFrameApplTime = -1;
            string uniqueName = getFlxUniqueName(frameData);

            if (deltaTimeDict.TryGetValue(uniqueName, out prevFrameApplTime))
            {
                frameData.DeltaTime = frameData.ApplicationTime - prevFrameApplTime;
                deltaTimeDict[uniqueName] = frameData.ApplicationTime;
            }
            else
            {
                deltaTimeDict.Add(uniqueName, frameData.ApplicationTime);
                frameData.DeltaTime = 0;
            }
        }


        #region private

        private string getUniqueName(ILogFileLineContainer frameData)
        {
            string directionStr = "_UndefDir";

            if (frameData.DirectionRx)
            {
                directionStr = "_RX";
            }
            else
            {
                directionStr = "_TX";
            }
            string busTypeStr;
            // Any bus type other than LIN is labelled CAN in the key.
            if (frameData.BusType == LogFileBusType.LIN)
            {
                busTypeStr = "LIN_";
            }
            else
            {
                busTypeStr = "CAN_";
            }

            return (busTypeStr + frameData.CANUniqueID + "_" + frameData.FrameID + directionStr);
        }


        private string getFlxUniqueName(IFlxLogFileLineContainer frameData)
        {
            string directionStr = frameData.DirectionRx ? "RX" : "TX";

            // Channel is part of the key, so each FlexRay channel is timed separately.
            return ( "FLX_" + frameData.FlxClusterIndex + "_" + frameData.FlxChannel + "_" + frameData.FrameID + "_" + directionStr);
        }

        #endregion
    }
}
