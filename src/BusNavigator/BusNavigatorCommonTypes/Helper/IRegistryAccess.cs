
/*
 * Declares one registry read: open a subkey below a start key and return a named value.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Helper
{
    public interface IRegistryAccess
    {
        object OpenSubKeyAndGetValue(Microsoft.Win32.RegistryKey startKey, string path, string valueName);
    }
}
