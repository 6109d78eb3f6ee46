// Stands in for the host application's bus enums (namespace torneTec.BusNavigator.Data.Model.Bus.Enums).
namespace torneTec.BusNavigator.Data.Model.Bus.Enums
{
    /// <summary>Bus kind of a configuration object.</summary>
    public enum BusType { CAN, LIN, FlexRay, Ethernet }
}
