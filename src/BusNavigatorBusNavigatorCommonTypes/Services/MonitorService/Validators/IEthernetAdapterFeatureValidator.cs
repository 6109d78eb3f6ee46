/*
 * Declares a disposable validator that returns Ethernet adapter capabilities, with a flag that
 * asks for the capabilities to be updated by force.
 */
using torneTec.BusNavigator.BusNavigatorCommonTypes.Ethernet;
using System;

namespace torneTec.BusNavigatorBusNavigatorCommonTypes.Services.MonitorService.Validators
{
    public interface IEthernetAdapterFeatureValidator : IDisposable
    {
        IEthernetAdapterCapabilities GetAdapterCapabilities(bool forceUpdate);
    }
}
