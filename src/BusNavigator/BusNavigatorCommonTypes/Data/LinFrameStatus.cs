using System;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data
{
    /// <summary>
    /// Bits of the LIN status byte of a log line (the CSV Flags column). The four error flags equal
    /// the FrameStatus values; the checksum model takes two free bits.
    /// </summary>
    [Flags]
    public enum LinFrameStatus : byte
    {
        LIN_MSG_CHECKSUM_ERROR_FLAG = FrameStatus.ChecksumError,
        LIN_MSG_NO_SLAVE_RESPONSE_FLAG = FrameStatus.SlaveNotResponding,
        LIN_MSG_RECEIVE_BUFFER_OVERFLOW = FrameStatus.DataLost,
        LIN_MSG_UART_OVERRUN_ERROR_FLAG = FrameStatus.FramingError,
        LIN_MSG_ACTIVE_ERROR_FLAG = 0x40,
        LIN_MSG_ENHANCED_MODEL_FLAG = 0x80
    }
}
