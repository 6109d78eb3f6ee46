using torneTec.BusNavigator.Data.Model.Bus.Enums;

namespace torneTec.BusCodingLib
{
    /// <summary>
    ///     Reads the header Id in 24 Bit
    /// </summary>
    public class ContainerIpduShortHeaderIdReader : IContainerIpduHeaderNumberReader
    {
        private readonly ContainerIPduHeaderByteOrder byteOrder;

        /// <summary>
        ///     Initializes a new instance of the <see cref="ContainerIpduShortHeaderIdReader" /> class.
        /// </summary>
        /// <param name="byteOrder"> The byte order of the header </param>
        public ContainerIpduShortHeaderIdReader(ContainerIPduHeaderByteOrder byteOrder)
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
                // 24 bit big endian: bytes 01 02 03 give 0x010203; the result is never negative.
                number = rawData[startIndex + 2] + (rawData[startIndex + 1] << 8) + (rawData[startIndex] << 16);
            }
            else
            {
                number = rawData[startIndex] + (rawData[startIndex + 1] << 8) + (rawData[startIndex + 2] << 16);
            }

            // Three id bytes; with the one byte DLC this fills the 4 byte short header.
            return 3;
        }
    }
}
