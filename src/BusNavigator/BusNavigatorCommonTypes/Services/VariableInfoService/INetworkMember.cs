namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.VariableInfoService
{
    /// <summary>
    /// Represents one of the communication partners on IP level
    /// </summary>
    public interface INetworkMember
    {
        /// <summary>
        /// Evaluated address of the endpoint
        /// </summary>
        string IpAddress { get; }
        /// <summary>
        /// Held as a string, so port range checks are left to whoever parses it.
        /// </summary>
        string Port { get; }
        /// <summary>
        /// IPv4 or IPv6
        /// </summary>
        string IpVersion { get; }
    }
}
