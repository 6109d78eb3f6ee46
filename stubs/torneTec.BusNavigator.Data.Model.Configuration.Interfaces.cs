// Stands in for the host application's configuration objects (namespace torneTec.BusNavigator.Data.Model.Configuration.Interfaces).
using torneTec.BusNavigator.Data.Model.Bus.Enums;

namespace torneTec.BusNavigator.Data.Model.Configuration.Interfaces
{
    /// <summary>A hardware object; carries the bus type of its subtree.</summary>
    public interface IHardware
    {
        BusType BusType { get; }
    }
}
