/*
 * Builds, when the type is first used, a dictionary with one entry for each LogFileExtension
 * member, mapping it to a format whose extension comes from the member's DescriptionAttribute.
 */
using System.ComponentModel;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Helper.LogFiles
{
    /// <summary>
    /// The supported log file types, each with its file extension (leading dot included).
    /// </summary>
    public static class LogFileFormatHelper
    {
        public class LogFileFormat
        {
            public LogFileFormat(LogFileExtension type)
            {
                var description = (DescriptionAttribute)Attribute.GetCustomAttribute(
                    typeof(LogFileExtension).GetField(type.ToString()), typeof(DescriptionAttribute));
                // A Description of "xyz" gives ".xyz". Every member needs this attribute;
                // otherwise description is null here and building the dictionary fails.
                Extension = "." + description.Description;
            }

            public string Extension { get; }
        }

        public static readonly Dictionary<LogFileExtension, LogFileFormat> SupportedLogFileTypesDictionary =
            Enum.GetValues(typeof(LogFileExtension)).Cast<LogFileExtension>().ToDictionary(type => type, type => new LogFileFormat(type));
    }
}
