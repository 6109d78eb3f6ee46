using torneTec.BusNavigator.Data.Model.Bus.Enums;

namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Reads the header id and dlc from the raw data of a container-IPDU
    /// </summary>
    public class ContainerIpduHeaderDataReader : IContainerIpduHeaderReader
    {
        private readonly IContainerIpduHeaderNumberReader headerDlcReader;

        private readonly IContainerIpduHeaderNumberReader headerIdReader;

        private readonly IList<int> containedIpdusHeaderIds;

        /// <summary>
        ///     Initializes a new instance of the <see cref="ContainerIpduHeaderDataReader" /> class.
        /// </summary>
        /// <param name="headerType"> Type of the header. </param>
        /// <param name="headerIdReader"> The reader of the header id. </param>
        /// <param name="headerDlcReader"> The reader of the header dlc. </param>
        /// <param name="containedPduIds"> The header ids of the contained IPDUs. </param>
        /// <exception cref="ArgumentNullException">
        /// If a reader or the list of contained header ids is null
        /// </exception>
        public ContainerIpduHeaderDataReader(ContainerIpduHeaderType headerType, IContainerIpduHeaderNumberReader headerIdReader,
            IContainerIpduHeaderNumberReader headerDlcReader, IList<int> containedPduIds)
        {
            // The id list is kept by reference, so later changes to it affect validation.
            containedIpdusHeaderIds = containedPduIds ?? throw new ArgumentNullException(nameof(containedPduIds));
            this.headerIdReader = headerIdReader ?? throw new ArgumentNullException(nameof(headerIdReader));
            this.headerDlcReader = headerDlcReader ?? throw new ArgumentNullException(nameof(headerDlcReader));

            // Long headers take 8 bytes: 4 for the id and 4 for the DLC. Any other header type is
            // treated as short, 4 bytes: 3 for id and 1 for DLC.
            ByteLengthOfHeader = headerType == ContainerIpduHeaderType.Long ? 8 : 4;
        }

        /// <summary>
        /// Gets the length of the header.
        /// </summary>
        /// <value> The length of the header in bytes. </value>
        public int ByteLengthOfHeader { get; }

        /// <summary>
        /// Check if header is valid
        /// </summary>
        /// <param name="headerId"> The header identifier to check </param>
        /// <returns> Is the header valid </returns>
        public bool IsHeaderIdValid(int headerId)
        {
            // Linear search over the configured ids on every header read.
            return containedIpdusHeaderIds.Any(c => c == headerId);
        }

        /// <summary>
        ///     Returns the header dlc number.
        /// </summary>
        /// <param name="rawData"> Byte-Data of the whole container-IPDU </param>
        /// <param name="startIndex"> The Start index to begin reading from </param>
        /// <param name="headerDlc"> The read header dlc </param>
        /// <returns> The byte number read </returns>
        public int ReadHeaderDlc(byte[] rawData, int startIndex, out int headerDlc)
        {
            return headerDlcReader.ReadNumber(rawData, startIndex, out headerDlc);
        }

        /// <summary>
        ///     Returns the header identifier.
        /// </summary>
        /// <param name="rawData"> Byte-Data of the whole container-IPDU </param>
        /// <param name="startIndex"> The Start index to begin reading from </param>
        /// <param name="headerId"> The read header id </param>
        /// <returns> The byte number read </returns>
        public int ReadHeaderId(byte[] rawData, int startIndex, out int headerId)
        {
            return headerIdReader.ReadNumber(rawData, startIndex, out headerId);
        }
    }
}
