namespace torneTec.BusCodingLib
{
    /// <summary>
    /// J1939 transport protocol: reassembles one long message from its TP.CM and TP.DT frames.
    /// </summary>
    public class LongMessage
    {
        /// <summary>
        /// Called by RawDataIterator for each payload byte.
        /// </summary>
        public delegate void IteratorDelegateForRawByte(ushort index, byte value);
    }
}
