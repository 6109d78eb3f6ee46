/*
 * Declares a disposable check of whether the bus statistic feature is available, returning an
 * error message through an out parameter.
 */
using torneTec.BusNavigator.Services.ErrorService;
using System;

namespace torneTec.BusNavigatorBusNavigatorCommonTypes.Services.MonitorService.Validators
{
    public interface IBusStatisticFeatureValidator : IDisposable
    {
        bool IsBusStatisticFeatureAvailable(out IErrorMessage message);
    }
}
