/*
 * Exception type for BusLPDU configuration errors; the three constructors only forward to the
 * matching Exception constructors.
 */
namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Exception of class BusLPDU
    /// </summary>
    public class BusLPDUException : Exception
    {
        public BusLPDUException()
        {
        }

        public BusLPDUException(string message)
            : base(message)
        {
        }

        public BusLPDUException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
