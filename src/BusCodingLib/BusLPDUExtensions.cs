namespace torneTec.BusCodingLib
{
    /// <summary>
    /// The short NewSignal form BusLPDU.SelfTest builds its signals with (named arguments).
    /// </summary>
    public static class BusLPDUExtensions
    {
        public static IBusSignal NewSignal(this IBusLPDU lpdu, string name, string unit = "", uint dstart = 0, byte length = 1,
            CANSignalType type = CANSignalType.Intel_Standard, bool multiplexor = false, bool multiplexing = false, long mpxValue = -1)
        {
            return lpdu.NewSignal(name, unit, dstart, length, type, multiplexor, multiplexing, mpxValue);
        }
    }
}
