namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.VariableInfoService
{
    /// <summary>
    /// Represents a socket communication for a specific ethernet message/ variable or the connection of a the open monitoring
    /// </summary>
    public interface IEthernetSocketConnectionDetails
    {
        /// <summary>
        /// Will be null if unknown 
        /// </summary>
        INetworkMember Server { get; }
        /// <summary>
        /// Will be null if unknown 
        /// </summary>
        INetworkMember Client { get; }

        /// <summary>
        /// Stored as text, like the other identifiers here, so no numeric range is enforced.
        /// </summary>
        string HeaderId { get; set; }
        /// <summary>
        /// SOME/IP-SD, SOME/IP
        /// </summary>
        string TransportLayer { get; set; }
        /// <summary>
        /// Settable text; callers should not assume it is present or numeric.
        /// </summary>
        string VLanId { get; set; }
    }
}
