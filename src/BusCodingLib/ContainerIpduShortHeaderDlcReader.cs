using torneTec.BusNavigator.Data.Model.Bus.Enums;

namespace torneTec.BusCodingLib
{
    /// <summary>
    ///     Reads the header dlc as a single byte.
    /// </summary>
    public class ContainerIpduShortHeaderDlcReader : IContainerIpduHeaderNumberReader
    {
        /// <summary>
        ///     Method to read a number of the header.
        /// </summary>
        /// <param name="rawData"> Byte-Data of the whole container-IPDU </param>
        /// <param name="startIndex"> The Start index to begin reading from </param>
        /// <param name="number"> The read Number value </param>
        /// <returns> Bytes length of number </returns>
        public int ReadNumber(byte[] rawData, int startIndex, out int number)
        {
            // A single byte gives a DLC of 0 to 255.
            number = rawData[startIndex];
            return 1;
        }
    }
}
