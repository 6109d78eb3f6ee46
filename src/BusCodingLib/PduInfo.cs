namespace torneTec.BusCodingLib
{
    /// <summary>
    /// IPdu information
    /// </summary>
    public class PduInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PduInfo"/> class.
        /// </summary>
        /// <param name="headerId">The header id of the containing IPDU</param>
        /// <param name="dlc">The DLC of the containing IPDU</param>
        /// <param name="pduPayLoad">The IPDU payload</param>
        public PduInfo(int headerId, int dlc, params byte[] pduPayLoad)
        {
            // Dlc is the header value and may differ from the payload length when the data was
            // truncated.
            HeaderId = headerId;
            Dlc = dlc;
            // The params array is stored as given, without copying.
            PduPayLoad = pduPayLoad;
        }

        /// <summary>
        /// Gets the DLC of the IPDU
        /// </summary>
        public int Dlc { get; }

        /// <summary>
        /// Gets the header id of the IPDU
        /// </summary>
        public int HeaderId { get; }

        /// <summary>
        /// Gets the byte array of the IPDU payload
        /// </summary>
        public byte[] PduPayLoad { get; }
    }
}
