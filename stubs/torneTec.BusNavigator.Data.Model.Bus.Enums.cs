// Stands in for the host application's bus enums (namespace torneTec.BusNavigator.Data.Model.Bus.Enums).
namespace torneTec.BusNavigator.Data.Model.Bus.Enums
{
    /// <summary>Bus kind of a configuration object.</summary>
    public enum BusType { CAN, LIN, FlexRay, Ethernet }

    /// <summary>Header of a dynamic container I-PDU: Short = 3-byte id + 1-byte DLC, Long = 4-byte id + 4-byte DLC.</summary>
    public enum ContainerIpduHeaderType { Short, Long }

    /// <summary>Byte order of the id and DLC fields in a container I-PDU header.</summary>
    public enum ContainerIPduHeaderByteOrder { MsbFirst, LsbFirst }

    /// <summary>Secured PDU header; each value is the header length in bytes.</summary>
    public enum SecuredPduHeader { None = 0, OneByte = 1, TwoBytes = 2, ThreeBytes = 3, FourBytes = 4 }

    /// <summary>Direction of a frame in a filter condition; Both matches any direction.</summary>
    public enum Direction { Rx, Tx, Rx_Tx, None, Both = Rx_Tx }
}
