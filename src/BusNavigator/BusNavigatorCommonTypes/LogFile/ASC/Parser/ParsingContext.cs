/*
 * Holds the log version and number format that ASCWriter consults on every line to choose a rule;
 * both are settable, so callers can switch them between writes.
 */
using System;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.ASC.ParserTypes;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.ASC.Parser
{
public class ParsingContext
{
        public ParsingContext()
        {
        }

        public ParsingContext(Version version, NumberFormat numberFormat = NumberFormat.hex)
        {
            CurrentVersion = version;
            Format = numberFormat;
        }

        /// <summary>
        /// Version 7.2 and hex are what a context from the parameterless constructor uses.
        /// </summary>
        private Version currentVersion = new Version(7, 2);

        public Version CurrentVersion
        {
            get { return currentVersion; }
            set { currentVersion = value; }
        }

        private NumberFormat format = NumberFormat.hex;

        public NumberFormat Format
        {
            get { return format; }
            set { format = value; }
        }
}
}
