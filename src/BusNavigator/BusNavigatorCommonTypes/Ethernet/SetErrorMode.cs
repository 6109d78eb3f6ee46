using System;
using System.Runtime.CompilerServices;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Ethernet
{
    /// <summary>
    /// Handles an error message.
    /// </summary>
    public delegate void ErrorEventHandler(string error);

    /// <summary>
    /// Error modes.
    /// </summary>
    [Flags]
    public enum ErrorModes
    {
        /// <summary>
        /// Default.
        /// </summary>
        Default = 0, 

        /// <summary>
        /// Fail critical errors.
        /// </summary>
        FailCriticalErrors = 0x0001,

        /// <summary>
        /// No GP fault error box.
        /// </summary>
        NoGpFaultErrorBox = 0x0002, 

        /// <summary>
        /// No alignment fault.
        /// </summary>
        NoAlignmentFaultExcept = 0x0004,

        /// <summary>
        /// No open file error box.
        /// </summary>
        NoOpenFileErrorBox = 0x8000,
    }
}
