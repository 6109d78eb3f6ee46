/*
 * Holds a socket connection's server and client endpoints plus its header id, transport layer and
 * VLanId, all freely settable.
 */
namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.VariableInfoService
{
    public class EthernetSocketConnectionDetails : IEthernetSocketConnectionDetails
    {
        public INetworkMember Server { get; set; }

        public INetworkMember Client { get; set; }

        public string HeaderId { get; set; }

        public string TransportLayer { get; set; }

        public string VLanId { get; set; }
    }
}
