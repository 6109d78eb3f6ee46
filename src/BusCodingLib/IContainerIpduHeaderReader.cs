namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Defines an interface to read the header of a (PDU) header.
    /// </summary>
    public interface IContainerIpduHeaderReader
    {
        /// <summary>
        /// The number of bytes a header has. Its 1 byte for header id and one or two bytes for dlc.
        /// </summary>
        int ByteLengthOfHeader { get; }

        /// <summary>
        /// Checks the header id of a header id sequence.
        /// </summary>
        /// <param name="headerId">The header id.</param>
        /// <returns>true if valid, false otherwise.</returns>
        bool IsHeaderIdValid(int headerId);

        /// <summary>
        /// Reads the dlc of a header.
        /// </summary>
        /// <param name="rawData">The container data.</param>
        /// <param name="startIndex">The header start index.</param>
        /// <param name="headerDlc">The read inner PDU dlc.</param>
        /// <returns>The rawData byte length for the inner pdu raw data section.</returns>
        int ReadHeaderDlc(byte[] rawData, int startIndex, out int headerDlc);

        /// <summary>
        /// Reads the id of a header.        
        /// </summary>
        /// <param name="rawData">The container data.</param>
        /// <param name="startIndex">The header start index.</param>
        /// <param name="headerId">The read inner PDU identifier.</param>
        /// <returns>The start index of the next header.</returns>
        int ReadHeaderId(byte[] rawData, int startIndex, out int headerId);
    }
}
