// Stands in for the host application's older automation interfaces (namespace torneTec.BusNavigator.Automation.Internal).
using torneTec.BusNavigator.Monitoring.DataService;

namespace torneTec.BusNavigator.Automation.Internal
{
    /// <summary>A hardware object of the older API; carries the bus type of its subtree.</summary>
    public interface IBnHardware
    {
        BusType BusType { get; }
    }

    public interface IBnBusConfiguration { }
    public interface IBnCommunicationMatrix { }
    public interface IBnMessage { }
    public interface IBnMonitor { }
    public interface IBnLogging { }
    public interface IBnReplay { }
    public interface IBnObject { }
}
