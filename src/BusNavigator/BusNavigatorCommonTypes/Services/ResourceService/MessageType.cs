using System;
using System.Windows;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.ResourceService
{
    /// <summary>
    /// Possible message types
    /// </summary>
    [Flags]
    public enum MessageType : byte //1 Byte in memory
    {
        /// <summary>
        /// Undefined type
        /// </summary>
        None = 0,
        /// <summary>
        /// Each kind owns one bit, so a message may carry several kinds at once, e.g. Static |
        /// Monitor is 18.
        /// </summary>
        Experimental = 1, //1 
        Static = 2, //2
        Capture = 4, //4
        FreeRaw = 8, //8
        Monitor = 16, //16
        Sub = 32, //32
        Dynamix = 64, //64
        /// <summary>
        /// Uses the top bit of the byte; no further kind fits without widening the type.
        /// </summary>
        Multiplexed = 128 //128
    }
}
