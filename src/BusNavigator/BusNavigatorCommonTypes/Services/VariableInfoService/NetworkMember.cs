/*
 * Settable holder for one network endpoint's IP address, port and IP version, all kept as strings.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.VariableInfoService
{
    public class NetworkMember : INetworkMember
    {
        public string IpAddress { get; set; }

        public string Port { get; set; }

        public string IpVersion { get; set; }
    }
}
