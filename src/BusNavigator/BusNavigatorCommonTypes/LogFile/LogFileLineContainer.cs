/*
 * Holds the fields of one bus frame, status or event line, so that parsers can fill it through its
 * interfaces and the line builders can write it back. DatabaseID starts at -1; every other field
 * starts at its type default. LogFileLine, LogFileLineV20, LogFileLineV30 and LogFileLineASC pass
 * the current field values to the matching static builder each time they are read, so nothing is
 * cached. Payload is sized from DataLength on demand, so DataLength must be set before payload
 * bytes are written.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;

/// <summary>
/// Container for data of a single frame.
/// </summary>
public class LogFileLineContainer : ILogFileLineContainer, ICommonLogFileLineData, ICANLINLogFileLineData
{
    #region Private Fields 

    /// <summary>
    /// Byte array for storing the payload of a message.
    /// </summary>
    private byte[] payload;

    #endregion

    #region Public Properties

    /// <inheritdoc/>
    public LogFileBusType BusType { get; set; }

    /// <inheritdoc/>
    public double ApplicationTime { get; set; }

    /// <inheritdoc/>
    public double SyncTime { get; set; }

    /// <inheritdoc/>
    public double DeltaTime { get; set; }

    /// <inheritdoc/>
    public double DeltaTimeLastFrame { get; set; }

    /// <inheritdoc/>
    public byte[] Payload
    {
        get
        {
            // The buffer is replaced only when it is missing or shorter than DataLength. For
            // example, DataLength 8 creates 8 bytes; raising it to 64 creates a new 64-byte array;
            // dropping back to 8 keeps the 64 bytes. Payload.Length can therefore exceed
            // DataLength, and readers must bound by DataLength.
            if ((this.payload == null) || (this.payload.Length < this.DataLength))
            {
                // The new array is zero-filled, and earlier bytes are not copied over.
                this.payload = new byte[this.DataLength];
            }

            // The live array is returned, so parsers write bytes straight into it through
            // Payload[i].
            return this.payload;
        }
    }

    /// <inheritdoc/>
    public int FrameID { get; set; } 

    /// <inheritdoc/>
    public bool DirectionRx { get; set; }

    /// <inheritdoc/>
    public uint DataLength { get; set; }

    /// <inheritdoc/>
    public uint CANUniqueID { get; set; }

    /// <inheritdoc/>
    public int DatabaseID { get; set; } = -1;

    /// <inheritdoc/>
    public bool ExtendedID { get; set; }

    /// <inheritdoc/>
    public BusStatusInformation CANBusStatus { get; set; }

    /// <inheritdoc/>
    public byte LINChecksum { get; set; }

    /// <inheritdoc/>
    public byte LINStatus { get; set; }

    /// <inheritdoc/>
    public byte LINEvent { get; set; }

    /// <inheritdoc/>
    public byte LINSubEvent { get; set; }

    /// <inheritdoc />
    public string LogFileLine => LogFileLineHandlerCsv10.CreateLogFileLineV10(this.ApplicationTime, this.DeltaTime, this.CANUniqueID, this.DatabaseID, this.ExtendedID, this.IsCanFD, this.IsFast, this.FrameID, this.DirectionRx, this.DataLength, this.Payload);

    /// <inheritdoc />
    public string LogFileLineV20 => LogFileLineHandlerCsv20.CreateLogFileLineV20(this.BusType, this.SyncTime, this.ApplicationTime, this.DeltaTime, this.CANUniqueID, this.DatabaseID, this.ExtendedID, this.FrameID, this.CANBusStatus, this.LINChecksum, this.LINStatus, this.LINEvent, this.LINSubEvent, this.DirectionRx, this.DataLength, this.Payload);

    /// <inheritdoc />
    public string LogFileLineV30 => LogFileLineHandlerCsv30.CreateLogFileLineV30(this.BusType, this.SyncTime, this.ApplicationTime, this.DeltaTime, this.CANUniqueID, this.DatabaseID, this.ExtendedID, this.IsCanFD, this.IsFast, this.FrameID, this.CANBusStatus, this.LINChecksum, this.LINStatus, this.LINEvent, this.LINSubEvent, this.DirectionRx, this.DataLength, this.Payload);

    /// <inheritdoc />
    public string LogFileLineASC(bool useSyncTime, LogFileVersion version)
        => LogFileLineBuilder.CreateLogFileLineASC(version, this.BusType, useSyncTime ? this.SyncTime : this.ApplicationTime, this.CANUniqueID, this.LINChecksum, this.LINEvent, this.LINSubEvent, this.ExtendedID, this.FrameID, this.CANBusStatus, this.DirectionRx, this.DataLength, this.Payload, this.IsCanFD, this.IsFast);

    #endregion Public Properties

    #region Public Properties (IsCanFD and IsFast for LogFileLineHandlerCsv10 and LogFileLineHandlerCsv30)

    /// <summary>
    /// Gets or sets a value indicating whether this instance is fast.
    /// </summary>
    public bool IsFast { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this instance is CanFD.
    /// </summary>
    public bool IsCanFD { get; set; }

    #endregion
}
