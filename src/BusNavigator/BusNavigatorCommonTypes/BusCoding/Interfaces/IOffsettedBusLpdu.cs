namespace torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding.Interfaces
{
    /// <summary>
    /// Describes the interface for an Bus Lpdu with an offset, e.g. these android headers.
    /// </summary>
    public interface IOffsettedBusLpdu : torneTec.BusCodingLib.IBusLPDU
    {
        /// <summary>
        /// Offset of this PDU within the surrounding data, counted as an unsigned value.
        /// </summary>
        uint Offset { get; }
    }
}
