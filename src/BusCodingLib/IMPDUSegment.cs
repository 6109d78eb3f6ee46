using torneTec.BusCodingLib;
using System;
using System.Linq;

namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Describes the type with which is defining the bit counting applied to a PDU (Frame).
    /// </summary>
    public enum MPDUSegmentBitType
    {
        /// <summary>
        /// Describes the bit position given the frame downwards the startBit to LSB.
        /// </summary>
        Frame_BitPos,
        /// <summary>
        /// Describes the bit position given the mux PDU byte boundaries downwards the startBit to LSB.
        /// </summary>
        MuxPDU_BitPos,
        /// <summary>
        /// Describes the bit position given the standard PDU byte boundaries downwards the startBit to LSB.
        /// </summary>
        StdPDU_BitPos,
        /// <summary>
        /// Describes the bit position given the Container/PDU downwards the startBit to LSB.
        /// </summary>
        SubPDU_BitPos
    }

    /// <summary>
    /// Describes the type of an IMPDUSegment.
    /// </summary>
    public enum MPDUSegmentType
    {
        /// <summary>
        /// The segment is an internal frame PDU mapping.
        /// </summary>
        InternalFramePDUMapping,
        /// <summary>
        /// The segment is an PDU subPDU mapping.
        /// </summary>
        PDUSubPDUMapping
    }

    /// <summary>
    /// Describes the interface of a muliplexed frame pdu mapping element.
    /// A segment with a specified MPDUSegmentType-
    /// The segment start and end bit are given as the LSB0 bit position of the frame.
    /// The bit ordering within the segment can be either left to right, or right to left.
    /// </summary>
    public interface IMPDUSegment
    {
        /// <summary>
        /// Gets the segment type of this frame PDU mapping.
        /// </summary>
        MPDUSegmentType SegmentType { get; }

        /// <summary>
        /// Returns the number of bits who have to be copied from a pdu to a segment.
        /// </summary>
        uint BitLength { get; }

        /// <summary>
        /// Returns the normalized inner bit position for encode and decode operations.
        /// </summary>
        uint FrameStartBitNorm { get; }

        /// <summary>
        /// Returns the bit(copy) order of the segment. Where 1...8 are Intel-like on Intel or Motorola systems. And 8...1 are Motorola-like on Intel or Motorola systems .
        /// Used for bitwise data copy operations when encoding or decoding a frame where a LPDU is coded into a segment.
        /// Has not to be established by container PDUs.
        /// True: LowToHigh, False: HighToLow.
        /// </summary>
        bool IsHighLowByteOrder { get; }

        /// <summary>
        /// Returns the name of the PDU connected to this segment.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Copies data from a bus lpdu to a segment buffer.
        /// </summary>
        /// <param name="lpduBuf"> The source raw data.</param>
        /// <param name="segBuf"> The target raw data.</param>
        /// <returns>The bit count of the bit or byte copied from the lpdu to the segment buffer, for alignment tests.</returns>
        uint copyLPDU2Buffer(byte[] lpduBuf, byte[] segBuf);

        /// <summary>
        /// Copies data from a bus segment buffer to bus lpdu.
        /// </summary>
        /// <param name="segBuf"> The source raw data.</param>        
        /// <param name="lpduBuf"> The target raw data.</param>
        /// <returns>The bit count of the bit or byte copied from the segment buffer to the lpdu, for alignment tests.</returns>
        uint copyBuffer2LPDU(byte[] segBuf, byte[] lpduBuf);

        /// <summary>
        /// Checks if this segment covers the given bit position.
        /// </summary>
        /// <param name="bitPosition">The frame bit position.</param>
        /// <param name="bitType">The frame bit type for the position was obtained.</param>
        /// <returns>If this segment covers the given bit position, if all are zero the segment doesn't cover the bit position, if positive bit position counted from this segment.</returns>
        int IsCovered(uint bitPosition, MPDUSegmentBitType bitType);

        /// <summary>
        /// Calculates and sets the start bit of the inner segment.
        /// </summary>
        /// <param name="startBit">The new start bit of this segment.</param>
        /// <param name="bitType">Type of the (mux) PDU</param>
        void SetSubPDUStartBit(uint startBit, MPDUSegmentBitType bitType);
    }
}
