/*
 * Feature areas from Monitoring at 0 to Filtering at 4, passed along with operation requests.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services
{
    public enum Feature
    {
        Monitoring,
        Logging,
        Replaying,
        Layouting,
        Filtering
    }
}
