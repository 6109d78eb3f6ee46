// Stands in for the host application's Ethernet messages (namespace torneTec.BusNavigator.Data.Model.Bus.Interfaces.Ethernet).
namespace torneTec.BusNavigator.Data.Model.Bus.Interfaces.Ethernet
{
    public interface IEthernetMessage { }
}
