/*
 * Declares a factory that builds the three feature validators from a logging, replay or monitor
 * context, with one overload for each context a validator accepts.
 */
using torneTec.BusNavigator.Data.Model.UserObjects.Interfaces;

namespace torneTec.BusNavigatorBusNavigatorCommonTypes.Services.MonitorService.Validators
{
    public interface IContextValidatorFactory
    {
        IBusStatisticFeatureValidator GetBusStatisticValidator(ILogging logger);
        IBusStatisticFeatureValidator GetBusStatisticValidator(IMonitor monitor);
        ICanFdFeatureValidator GetCanFdValidator(ILogging logger);
        /// <summary>
        /// Only the CAN FD validator can be built from a replay context.
        /// </summary>
        ICanFdFeatureValidator GetCanFdValidator(IReplay replay);
        ICanFdFeatureValidator GetCanFdValidator(IMonitor monitor);
        IEthernetAdapterFeatureValidator GetEthernetAdapterFeatureInfo(ILogging logger);
        /// <summary>
        /// Every validator returned here is disposable.
        /// </summary>
        IEthernetAdapterFeatureValidator GetEthernetAdapterFeatureInfo(IMonitor monitor);
    }
}
