namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Class for IPDUs of the container IPDUs
    /// </summary>
    public class HeaderedBusLpdu : BusLPDU, IHeaderedBusLpdu
    {
        /// <summary>
        /// A positive startOfAuthenticPdu skips that many leading payload bytes before decoding.
        /// </summary>
        public HeaderedBusLpdu(string lpduName, byte numberOfBytes, uint headerId, int startOfAuthenticPdu = 0) 
            : base(lpduName, numberOfBytes)
        {
            StartOfAuthenticPdu = startOfAuthenticPdu;
            HasData = false;
            HeaderId = headerId;
        }

        /// <summary>
        /// Gets the start of the authentic PDU.
        /// </summary>
        /// <value> The start of the authentic PDU. </value>
        public int StartOfAuthenticPdu { get; }

        public override void ReadFromPayload(byte[] rawData)
        {
            // Set before decoding, so it is true even when the payload is shorter than expected.
            HasData = true;

            if (StartOfAuthenticPdu > 0)
            {
                // E.g. start 4 with an 8 byte PDU reads bytes 4 to 11; a shorter payload gives
                // fewer bytes, not an error.
                rawData = rawData.Skip(StartOfAuthenticPdu).Take((int)LPDUNumBytes).ToArray();
            }

            base.ReadFromPayload(rawData);
        }

        public uint HeaderId { get; }

        /// <summary>
        /// Gets a value indicating whether this PDU provides data.
        /// </summary>
        /// <value> <c>true</c> if this PDU has data; otherwise, <c>false</c>. </value>
        public bool HasData { get; private set; }

        /// <summary>
        /// Set the flag <see cref="HasData"/> to <c>false</c>.
        /// </summary>
        public void InvalidateHasData()
        {
            HasData = false;
            InvalidateAllSignalValues();
        }
    }
}
