namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Exception of class Signal: a signal bit lies outside the payload.
    /// </summary>
    public class SignalException : Exception
    {
        public SignalException()
        {
        }

        public SignalException(string message)
            : base(message)
        {
        }

        public SignalException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
