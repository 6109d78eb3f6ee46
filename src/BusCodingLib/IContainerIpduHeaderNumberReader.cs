namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Defines an interface to read the number (= number of the PDU inside a container message aka pdu counter, sequence number) of a header.
    /// </summary>
    public interface IContainerIpduHeaderNumberReader
    {
        /// <summary>
        /// Reads the number of a header.  
        /// </summary>
        /// <param name="rawData">The container data.</param>
        /// <param name="startIndex">The header start index.</param>
        /// <param name="number">The read inner PDU number.</param>
        /// <returns>The start index of the next header.</returns>
        int ReadNumber(byte[] rawData, int startIndex, out int number);
    }
}
