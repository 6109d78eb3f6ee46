using System.Collections.Generic;

namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Defines the interface for the header data extractor.
    /// It is needed for a general reason as there are different types of container containing different PDUs.
    /// Such ones have a ID, DLC and data field.
    /// </summary>
    public interface IHeaderDataExtractor
    {
        /// <summary>
        /// Returns the data of all available headers (in case of a container) in the raw data as an integer number.
        /// </summary>
        /// <param name="rawData">Data containing the headers</param>
        /// <returns>extracted data</returns>
        Dictionary<int, PduInfo> ExtractAllHeadersAndTheirData(byte[] rawData);
    }
}
