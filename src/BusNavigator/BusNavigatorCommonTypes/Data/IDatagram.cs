namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Data
{
    /// <summary>
    /// Describes a timestamped datagram.
    /// </summary>
    public interface IDatagram
    {
        /// <summary>
        /// The application timestamp.
        /// </summary>
        double ApplicationTimestamp { get; set; }

        /// <summary>
        /// The raw synchronized timestamp.
        /// </summary>
        double RawSyncTimeStamp { get; set; }
    }
}
