/*
 * Declares a service contract made only of two notifications, for a configuration being added or
 * removed, each handing ConfigurationEventHandlerArgs to its subscribers.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace torneTec.BusNavigator.BusNavigatorCommonTypes.Services.ConfigurationService
{
    public delegate void ConfigurationEventHandler(object sender, ConfigurationEventHandlerArgs args);
    /// <summary>
    /// The IConfigurationService interface
    /// </summary>
    [ComVisible(false)]
    [Description("IConfigurationService interface")]
    public interface IConfigurationService
    {
        event ConfigurationEventHandler ConfigurationAdded;
        event ConfigurationEventHandler ConfigurationRemoved;
    }
}
