using torneTec.BusNavigator.BusNavigatorCommonTypes;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Data;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Ethernet
{
    /// <summary>
    /// Ethernet adapter capabilities.
    /// </summary>
    public interface IEthernetAdapterCapabilities
    {
        /// <summary>
        /// The supported frame types. Can be None.
        /// </summary>
        EthernetApiFrameType SupportedFrameTypes { get; }
    }
}
