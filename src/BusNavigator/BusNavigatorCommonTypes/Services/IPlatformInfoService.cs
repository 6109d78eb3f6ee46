/*
 * Platform queries: whether CAN FD is enabled for an object context, and a member application name
 * looked up by platform display name.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services
{
    public interface IPlatformInfoService
    {
        bool IsCanFdEnabled(torneTec.BusNavigator.Data.Model.Base.Interfaces.IBnObject context);
        string GetMemberApplicationNameByPlatformDisplayName(string platformDisplayName);
    }
}
