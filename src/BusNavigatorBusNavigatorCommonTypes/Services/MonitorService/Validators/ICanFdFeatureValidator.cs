/*
 * Declares a disposable check that reports whether CAN FD is configured.
 */
using System;

namespace torneTec.BusNavigatorBusNavigatorCommonTypes.Services.MonitorService.Validators
{
    public interface ICanFdFeatureValidator : IDisposable
    {
        bool IsCanFdConfigured();
    }
}
