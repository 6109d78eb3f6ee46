/*
 * Delta-time calculations that return nothing and act on the line container passed in.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile
{
    public interface ILogFileFrameTiming
    {
        void CalculateAndSetDeltaTime(ILogFileLineContainer frameData);
        void CalculateAndSetDeltaTimeLastFrame(ILogFileLineContainer frameData);
    }
}
