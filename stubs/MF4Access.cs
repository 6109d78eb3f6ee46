// Stands in for the outside native library MF4Access (namespace MF4Access): frame records, enums and
// error texts. Real MF4 is a large binary format that no served package writes; with the wrappers in
// torneTec.BusNavigator.MF4AccessWrapper.Wrapped.Implementations.cs the frames are kept in a small text
// format of this stand-in's own ("MF4ACCESS-STANDIN" header, one record per line) and read back.
using System.Collections.Generic;

namespace MF4Access
{
    /// <summary>Error texts of the library.</summary>
    public static class MF4Access
    {
        public static string GetErrorDescription(ulong code) => code switch
        {
            2 => "The system cannot find the file specified.",
            5 => "Access is denied.",
            32 => "The file is being used by another process.",
            _ => $"Operating system error {code}.",
        };
    }

    /// <summary>Bit rate switch of a CAN FD frame; both spellings the callers use.</summary>
    public enum Brs
    {
        None = 0,
        BrsOff = None,
        Slow = 1,
        BrsSlow = Slow,
        Fast = 2,
        BrsFast = Fast,
    }

    public enum CANEventType { DataFrame, ErrorFrame }

    public enum WriterFlags { ValueIdeMsg2Error }

    /// <summary>Byte vector of the native interface.</summary>
    public class VectorUInt8 : List<byte>
    {
    }

    /// <summary>A CAN data frame: time in ns, id with bit 31 = IDE, channel, length and payload.</summary>
    public class CanDataFrame
    {
        public ulong timestamp;
        public uint id;
        public uint busChannel;
        public byte dataLength;
        public bool EDL;
        public bool IDE;
        public Brs BRS;
        public VectorUInt8 payload = new VectorUInt8();
    }

    /// <summary>A CAN error frame.</summary>
    public class CanErrorFrame
    {
        public ulong timestamp;
        public uint id;
        public uint busChannel;
        public byte dataLengthCode;
        public VectorUInt8 payload = new VectorUInt8();
    }
}
