using torneTec.BusNavigator.Data.Model.Bus.Enums;

namespace torneTec.BusCodingLib
{
    /// <summary>
    ///     Reads the header information of the container-IPDU in form of a 32-bit long header.
    /// </summary>
    public class ContainerIpduLongHeaderDataReader : IContainerIpduHeaderNumberReader
    {
        private readonly ContainerIPduHeaderByteOrder byteOrder;

        /// <summary>
        ///     Initializes a new instance of the <see cref="ContainerIpduLongHeaderDataReader" /> class.
        /// </summary>
        /// <param name="byteOrder"> The byte order of the header. </param>
        public ContainerIpduLongHeaderDataReader(ContainerIPduHeaderByteOrder byteOrder)
        {
            this.byteOrder = byteOrder;
        }

        /// <summary>
        ///     Method to read a number of the header.
        /// </summary>
        /// <param name="rawData"> Byte-Data of the whole container-IPDU </param>
        /// <param name="startIndex"> The Start index to begin reading from </param>
        /// <param name="number"> The read Number value </param>
        /// <returns> Bytes length of number </returns>
        public int ReadNumber(byte[] rawData, int startIndex, out int number)
        {
            if (byteOrder == ContainerIPduHeaderByteOrder.MsbFirst)
            {
                // MsbFirst: e.g. bytes 01 02 03 04 give 0x01020304. A first byte of 0x80 or more
                // makes the int negative.
                number = rawData[startIndex + 3] + (rawData[startIndex + 2] << 8) + (rawData[startIndex + 1] << 16) + (rawData[startIndex] << 24);
            }
            else
            {
                // LSB first: bytes 01 02 03 04 give 0x04030201.
                number = rawData[startIndex] + (rawData[startIndex + 1] << 8) + (rawData[startIndex + 2] << 16) + (rawData[startIndex + 3] << 24);
            }

            // The caller advances its index by this count; four bytes must exist from startIndex
            // or indexing throws.
            return 4;
        }
    }
}
