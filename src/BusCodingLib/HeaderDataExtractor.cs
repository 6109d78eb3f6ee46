namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Extracts the data of the pdus inside an container-IPDU
    /// </summary>
    public class HeaderDataExtractor : IHeaderDataExtractor
    {
        private readonly IContainerIpduHeaderReader containerIpduHeaderDataReader;

        /// <summary>
        /// Initializes a new instance of the <see cref="HeaderDataExtractor"/> class.
        /// </summary>
        /// <param name="containerIpduHeaderReader"> The header data reader </param>
        /// <exception cref="ArgumentNullException">If parameter containerIpduHeaderReader is null</exception>
        public HeaderDataExtractor(IContainerIpduHeaderReader containerIpduHeaderReader)
        {
            containerIpduHeaderDataReader = containerIpduHeaderReader ?? throw new ArgumentNullException(nameof(containerIpduHeaderReader));
        }

        /// <summary>
        ///     Extracts the information of all headers inside the container-IPDU.
        /// </summary>
        /// <param name="rawData"> Array of bytes of the container-IPDU </param>
        /// <returns> The extracted infos </returns>
        public Dictionary<int, PduInfo> ExtractAllHeadersAndTheirData(byte[] rawData)
        {
            int byteLength = containerIpduHeaderDataReader.ByteLengthOfHeader;

            Dictionary<int, PduInfo> pduInfosByHeaderId = new();
            // The index moves only by the amounts added inside the body. The loop stops once fewer
            // than a header's bytes remain, so a zero-length PDU whose header ends the container is
            // still read.
            for (int index = 0; index <= (rawData.Length - byteLength); )
            {
                int readByteLength;

                // Read Header Id
                readByteLength = containerIpduHeaderDataReader.ReadHeaderId(rawData, index, out int headerId);

                // The index always advances by the bytes each reader reports, keeping id, DLC and
                // payload contiguous.
                index += readByteLength;

                // Read Dlc
                readByteLength = containerIpduHeaderDataReader.ReadHeaderDlc(rawData, index, out int headerDlc);

                index += readByteLength;

                // Read next bytes
                byte[] rawNextBytes = ReadRawBytes(in rawData, index, headerDlc);

                // Advances by the bytes actually read, so a truncated last PDU still ends the
                // loop.
                index += rawNextBytes.Length;

                // The first occurrence of a header id wins; unknown ids are skipped but their
                // bytes are still consumed.
                if (!pduInfosByHeaderId.ContainsKey(headerId) && containerIpduHeaderDataReader.IsHeaderIdValid(headerId))
                {
                    pduInfosByHeaderId.Add(headerId, new PduInfo(headerId, headerDlc, rawNextBytes));
                }
            }

            return pduInfosByHeaderId;
        }

        /// <summary>
        /// Skip and Take clamp to the array, so an offset past the end returns an empty array.
        /// </summary>
        private byte[] ReadRawBytes(in byte[] rawData, int offset, int length)
        {
            return rawData.Skip(offset).Take(length).ToArray();
        }
    }
}
