
/*
 * Declares two file-system queries: whether a path exists, and what version string a file carries.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Helper
{
    public interface IFileSystem
    {
        bool FileExists(string path);
        string GetFileVersion(string path);
    }
}
