using System;

namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Extends IBusLPDU with a header in front of the PDU data. HeaderId identifies the PDU inside
    /// a container, HasData records whether it was found in the last read raw data, and
    /// StartOfAuthenticPdu gives the byte index where the data after the header begins.
    /// </summary>
    public interface IHeaderedBusLpdu : IBusLPDU
    {

        /// <summary>
        /// Returns the first byte, a unique identifier (end for a specific size of bytes), of the header of the PDU.
        /// For PDU with header only, this ia also the unique ID of the PDU.
        /// The actual authentic PDU can be probided as an IBusLPDus object in AuthenticLpdu.
        /// </summary>
        uint HeaderId { get; }

        /// <summary>
        /// Flag if the PDU was found in the raw data and may be read.
        /// </summary>
        bool HasData { get; }

        /// <summary>
        /// You can use this to invalid the (simple) flag if the PDU has data. Use e.g. for updating the PDUContainer list, if the container was updated and the assciated PDUs are withdrawn.
        /// </summary>                
        void InvalidateHasData();

        /// <summary>
        /// Index of the byte where the authentic PDU starts, directly after the header, which is in bytes HeaderByteLength long.
        /// Caution, the length of a variable length header may be specified with different formats. It may be a single byte or a PDU itself
        /// at a special index with a length code byte, or a combination of both and more. Please consult the specification part of your utilized protocol.
        /// </summary>
        int StartOfAuthenticPdu { get; }

    }
}
