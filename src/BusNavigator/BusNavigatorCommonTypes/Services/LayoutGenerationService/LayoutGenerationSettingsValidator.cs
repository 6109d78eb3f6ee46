/*
 * Checks layout-generation inputs: instrument width and height against one inclusive size range,
 * macro text for blank content or for characters from a fixed set, and a folder path. The width
 * and height checks both call IsNotInRange and, on failure, return true with a resource message
 * filled with the two limits.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.Properties;
using System.IO;
using System.Linq;
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.LayoutGenerationService
{
    public class LayoutGenerationSettingsValidator : ILayoutGenerationSettingsValidator
    {

        #region Private Constants

        private const int InstrumentMinSize = 10;
        private const int InstrumentMaxSize = 5000;

        #endregion
        private static readonly char[] IllegalChars = { '\\', '/', ':', '*', '?', '\"', '<', '>', '|' };
        
        public bool IsMinHeightNotInRange(int minHeight,out string errorString)
        {
            errorString = string.Empty;
            bool isInvalid = false;

            if (IsNotInRange(minHeight))
            {
                errorString = string.Format(Properties.Resource.ERR_LIMITS_WIDTHHEIGHT, InstrumentMinSize, InstrumentMaxSize);
                isInvalid = true;
            }

            return isInvalid;
        }

        public bool IsMinWidthInNotRange(int minWidth, out string errorString)
        {
            errorString = string.Empty;
            bool isInvalid = false;

            if (IsNotInRange(minWidth))
            {
                errorString = string.Format(Properties.Resource.ERR_LIMITS_WIDTHHEIGHT, InstrumentMinSize, InstrumentMaxSize);
                isInvalid = true;
            }

            return isInvalid;
        }

        public bool IsMacroFieldEmpty(string inputMacro)
        {
            return string.IsNullOrWhiteSpace(inputMacro);
        }


        public bool IsInvalidCharacterInMacroField(string inputMacro)
        {
            // The string is read as a sequence of characters, so a single occurrence of any listed
            // character returns true.
            return inputMacro.Intersect(IllegalChars).Any();
        }

        public bool IsNotInRange(int size)
        {
            // Both limits are inclusive: 10 and 5000 pass, 9 and 5001 fail.
            return size < InstrumentMinSize || size > InstrumentMaxSize;
        }

        public bool IsPathValid(string path)
        {
            // An empty path counts as valid; any other path must name an existing directory.
            return path.Equals(string.Empty) || Directory.Exists(path);
        }
    }
}
