// Stands in for the host application's monitor view settings (namespace torneTec.BusNavigator.Internal.MonitoringViewSettings).
namespace torneTec.BusNavigator.Internal.MonitoringViewSettings
{
    /// <summary>Number format of a monitor column (no value is named here).</summary>
    public enum VisualType { }
}
