using System;
using System.IO;
using System.Globalization;
using System.Linq;
using torneTec.BusCodingLib;
using torneTec.BusNavigator.BusNavigatorCommonTypes;
using torneTec.BusNavigator.BusNavigatorCommonTypes.LogFile;
using torneTec.BusNavigator.BusNavigatorCommonTypes.Services;
using torneTec.BusNavigator.Services;
using torneTec.BusNavigator.Services.ErrorService;

// Decodes one J1939 frame: J1939Decode <29-bit CAN id, hex> <payload bytes, hex> ...
// e.g. J1939Decode 18EA21FE 00 EE 00
// or every extended-id CAN frame of a log file (.csv, .asc, .pcapng, .mf4): J1939Decode <log file>
class Program
{
    static uint Hex(string s) => uint.Parse(s.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? s.Substring(2) : s, NumberStyles.HexNumber);

    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.WriteLine("usage: J1939Decode <29-bit CAN id, hex> <payload bytes, hex> ...");
            return 2;
        }
        if (File.Exists(args[0]))
            return DecodeLogFile(args[0]);
        return Decode(Hex(args[0]), args.Skip(1).Select(a => (byte)Hex(a)).ToArray());
    }

    static int DecodeLogFile(string path)
    {
        // The services the host application registers; the log-file code reports through the error service.
        var errors = new ErrorMessageService();
        var services = new BusNavigatorServiceProvider();
        services.TryAddService(errors, typeof(IErrorMessageService));
        services.TryAddService(new ApplicationAccessProvider("J1939Decode"), typeof(IApplicationAccessProvider));

        LogFileCookie cookie = LogFileHelper.CreateReadCookie(path);
        if (cookie.LastError == LogFileCookie.LogFileCookieErrorEnum.NONE)
        {
            foreach (IGenericLogFileLineContainer frame in LogFileHelper.LineIterator(cookie, 0, 0))
            {
                if (frame.BusType == LogFileBusType.CAN && frame.ExtendedID)
                {
                    Console.Write("{0,12:F6} ", frame.ApplicationTime);
                    Decode((uint)frame.FrameID, frame.Payload);
                }
            }
        }
        foreach (object message in cookie.ErrorMessages.Concat<object>(errors.Messages))
            Console.WriteLine(message);
        return cookie.LastError == LogFileCookie.LogFileCookieErrorEnum.NONE ? 0 : 1;
    }

    static int Decode(uint canId, byte[] payload)
    {
        Console.WriteLine(J1939BaseMessageDefinitions.getDescriptionByCanId(canId));
        IBusLPDU layout = J1939BaseMessageDefinitions.getByCanID(canId);
        if (layout == null)
        {
            Console.WriteLine("No J1939 layout for CAN id 0x{0:X8} (PGN 0x{1:X4}).", canId, J1939Utility.genericPgnFromCanID(canId));
            return 1;
        }

        layout.ReadFromPayload(payload);
        Console.WriteLine("{0}, {1} bytes:", layout.LPDUName, payload.Length);
        foreach (IBusSignal signal in layout.GetAllSignals())
        {
            // Signals of an unselected multiplexed group and signals beyond the payload stay invalid.
            if (signal.SignalValueValid)
            {
                // J1939 parameters are unsigned; the layouts carry no codings, so read the raw bits as UINT64.
                ulong value = (ulong)signal.GetSignalSourceValue(BusCoding.BusCodingDataType.UINT64, signal.BitLength);
                Console.WriteLine("  {0,-32} {1} (0x{1:X})", signal.Name, value);
            }
        }
        return 0;
    }
}
