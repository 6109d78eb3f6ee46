// Stands in for the host application's bus manager signals (namespace torneTec.BusNavigator.Data.Model.Bus.Interfaces.BusManager).
namespace torneTec.BusNavigator.Data.Model.Bus.Interfaces.BusManager
{
    public interface IBmPhysicalSignal { }
}
