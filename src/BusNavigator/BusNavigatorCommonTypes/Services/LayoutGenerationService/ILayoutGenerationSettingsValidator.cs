/*
 * Validation checks for layout generation settings: minimum height and width, which also output an
 * error string, macro text, a size range and a path.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.LayoutGenerationService
{
    public interface ILayoutGenerationSettingsValidator
    {
        bool IsMinHeightNotInRange(int minHeight,out string errorString);
        bool IsMinWidthInNotRange(int minWidth, out string errorString);
        bool IsMacroFieldEmpty(string inputMacro);
        bool IsInvalidCharacterInMacroField(string inputMacro);
        bool IsNotInRange(int size);
        bool IsPathValid(string path);
    }
}
