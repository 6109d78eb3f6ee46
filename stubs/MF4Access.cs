// Stands in for the outside native library MF4Access (namespace MF4Access), which no package registry serves:
// frame records, enums, error texts. Real MF4 is a large binary format that no served package writes; with the
// wrappers in torneTec.BusNavigator.MF4AccessWrapper.Wrapped.Implementations.cs the frames are kept in a small binary
// format of this stand-in's own (not MF4) and read back, with the error codes LogFileAnalyser maps. Only the members
// the code calls.

namespace MF4Access
{
    public static class MF4Access
    {
        public static string GetErrorDescription(ulong code)
        {
            switch (code)
            {
                case 0x0FFFFFF9: return "The file holds no CAN bus.";
                case 0x0FFFFFFA: return "A frame uses a channel the file does not register.";
                case 0x0FFFFFFB: return "The file is not sorted.";
                case 0x0FFFFFFC: return "The file was not finalised.";
                case 0x0FFFFFFD: return "The file is inconsistent.";
                // operating-system codes: the system's text
                default: return new System.ComponentModel.Win32Exception((int)code).Message;
            }
        }
    }

    public enum Brs
    {
        BrsOff = 0,
        None = BrsOff,
        BrsSlow = 1,
        Slow = BrsSlow,
        BrsFast = 2,
        Fast = BrsFast,
    }

    public enum CANEventType
    {
        DataFrame,
        ErrorFrame,
    }

    public enum WriterFlags : uint
    {
        ValueIdeMsg2Error = 1,
    }

    public class VectorUInt8 : List<byte>
    {
    }

    public class CanDataFrame
    {
        /// <summary>Time in units of the writer's time resolution (ns).</summary>
        public ulong timestamp;
        /// <summary>Bit 31 is set for an extended identifier.</summary>
        public uint id;
        public uint busChannel;
        public byte dataLength;
        public bool EDL;
        public bool IDE;
        public Brs BRS;
        public VectorUInt8 payload = new VectorUInt8();
    }

    public class CanErrorFrame
    {
        public ulong timestamp;
        /// <summary>Bit 31 is set for an extended identifier.</summary>
        public uint id;
        public uint busChannel;
        public byte dataLengthCode;
        public VectorUInt8 payload = new VectorUInt8();
    }
}

