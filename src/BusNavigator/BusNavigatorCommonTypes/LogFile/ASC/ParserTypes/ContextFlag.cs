/*
 * Context markers for the ASC parser types: no context, number format, or version.
 */
using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile.ASC.ParserTypes
{
    public enum ContextFlag
    {
        None,
        NumberFormat,
        Version
    }
}
