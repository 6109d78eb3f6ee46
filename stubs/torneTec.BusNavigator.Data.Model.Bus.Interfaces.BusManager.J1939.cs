// Stands in for the host application's J1939 types (namespace torneTec.BusNavigator.Data.Model.Bus.Interfaces.BusManager.J1939).
namespace torneTec.BusNavigator.Data.Model.Bus.Interfaces.BusManager.J1939
{
    /// <summary>J1939 PDU format: PDU1 = peer to peer (PF &lt; 240, PS is the destination), PDU2 = broadcast.</summary>
    public enum PduFormat { PDU1, PDU2 }
}
