using System.Collections.Generic;

namespace torneTec.BusCodingLib
{
  /// <summary>
  /// Serves as a representation of a static or dynamic MUX PDU (including the <see cref="IBusLPDU"/> and the corresponding ordered list of <see cref="IMPDUSegment"/>s<br/> 
  /// Ordered list serves ordered (by start bit number) arrangement of the sub PDU segments (best fit, shift almost all following joint bit chunks, adjust Motorola bit positions needed (with only one bit overlap)
  /// </summary>
  public class MuxSubPDU
  {


    /// <summary>Initializes a static or dynamic sub PDU of a MUX</summary>
    /// <param name="parent"><see cref="IMuxPDU"/> that owns this <see cref="MuxSubPDU"/></param>
    /// <param name="busPdu"><see cref="IBusLPDU"/> of this sub PDU</param>
    /// <param name="segments"><see cref="List{T}"/> of <see cref="IMPDUSegment"/> of this sub PDU</param>
    public MuxSubPDU(IMuxPDU parent, IBusLPDU busPdu, List<IMPDUSegment> segments)
    {
      Parent = parent;
      BusPDU = busPdu;
      Segments = segments;
    }

    /// <summary><see cref="IMuxPDU"/> [<see langword="static"/> or <see langword="dynamic"/>] that owns this <see cref="MuxSubPDU"/></summary>
    public IMuxPDU Parent { get; private set; }

    /// <summary><see cref="IBusLPDU"/> that represents this <see cref="MuxSubPDU"/></summary>
    public IBusLPDU BusPDU { get; private set; }

    /// <summary>All segments of this static or dynamic sub PDU; spread over [0..<see cref="MuxPDU.MuxContainerPDU"/> bit length-1]</summary>
    public List<IMPDUSegment> Segments { get; private set; }



    /// <summary>Indicates if sub PDU contains frame at given bit position</summary>
    /// <param name="frameBitPos">Bit position of frame</param>
    /// <param name="subPduBitPos">Bit position of sub PDU</param>
    /// <param name="muxPduBitPos">Bit position of MUX PDU (container)</param>
    /// <returns><see langword="true"/> or <see langword="false"/></returns>
    public bool IsFrameCovered(uint frameBitPos, out uint subPduBitPos, out uint muxPduBitPos)
    {
      subPduBitPos = 0;
      // The frame position must first map into the container; only then is the container position
      // looked up among this sub PDU's segments.
      if (!Parent.IsFrameCovered(frameBitPos, out muxPduBitPos))
        return false;
      IMPDUSegment lSeg = null;
      foreach (IMPDUSegment seg in Segments)
      {
        // IsCovered returns a negative value when the position lies outside the segment, and the
        // sub PDU position otherwise.
        int lTmpSubPduBitPos = seg.IsCovered(muxPduBitPos, MPDUSegmentBitType.MuxPDU_BitPos);
        if (lTmpSubPduBitPos >= 0)
        {
          lSeg = seg;
          subPduBitPos = (uint)lTmpSubPduBitPos;
          break;
        }
      }
      return (lSeg != null);
    }

    /// <summary>Indicates if sub PDU contains frame at given bit position</summary>
    /// <param name="subPduBitPos">Bit position of sub PDU</param>
    /// <param name="muxPduBitPos">Bit position of MUX PDU (container)</param>
    /// <param name="frameBitPos">Bit position of frame</param>
    /// <returns><see langword="true"/> or <see langword="false"/></returns>
    private bool IsSubSegmentCovered(uint subPduBitPos, out uint muxPduBitPos, out uint frameBitPos)
    {
      muxPduBitPos = 0;
      frameBitPos = 0;
      IMPDUSegment lSeg = null;
      int lTmpMuxPduBitPos = -1;
      foreach (IMPDUSegment seg in Segments)
      {
        lTmpMuxPduBitPos = seg.IsCovered(subPduBitPos, MPDUSegmentBitType.SubPDU_BitPos);
        if (lTmpMuxPduBitPos >= 0)
        {
          lSeg = seg;
          muxPduBitPos = (uint)lTmpMuxPduBitPos;
          // The result of the frame lookup is ignored; frameBitPos stays 0 when the container does
          // not cover that position.
          Parent.IsPduCovered(muxPduBitPos, out frameBitPos);
          break;
        }
      }
      return (lSeg != null);
    }

    /// <summary>Indicates if sub PDU contains frame at given bit position</summary>
    /// <param name="subPduBitPos">Bit position of sub PDU</param>
    /// <param name="muxPduBitPos">Bit position of MUX PDU (container)</param>
    /// <param name="frameBitPos">Bit position of frame</param>
    /// <returns><see langword="true"/> or <see langword="false"/></returns>
    public bool IsPduCovered(uint subPduBitPos, out uint muxPduBitPos, out uint frameBitPos)
    {
      bool lIsCovered = IsSubSegmentCovered(subPduBitPos, out muxPduBitPos, out frameBitPos);
      bool lIsUpdateBitPos = false;
      // A position counts only when it is covered and also lies within the LPDU bytes; for
      // example, an 8-byte LPDU accepts sub PDU bits 0 to 63.
      if (lIsCovered && (subPduBitPos < BusPDU.LPDUNumBytes * (uint)BusCodingUintLimits.BitsPerByte))
      {
        lIsUpdateBitPos = true;
      }
      return lIsUpdateBitPos;

    }
  }
}
