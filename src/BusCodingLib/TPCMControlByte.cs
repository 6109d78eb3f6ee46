namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Control bytes of the transport protocol connection management messages.
    /// </summary>
    public enum TPCMControlByte
    {
        /// <summary>
        /// No control byte.
        /// </summary>
        NONE = 0,

        /// <summary>
        /// Request to send.
        /// </summary>
        RTS = 16,

        /// <summary>
        /// Clear to send.
        /// </summary>
        CTS = 17,

        /// <summary>
        /// End of message acknowledgment.
        /// </summary>
        EoMA = 19,

        /// <summary>
        /// Broadcast announce message.
        /// </summary>
        BAM = 32,

        /// <summary>
        /// Connection abort.
        /// </summary>
        Abort = 255,
    }
}
