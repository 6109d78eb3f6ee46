/*
 * Packs a frame identifier, sub-PDU index, PDU index and PDU type into the eight bytes that
 * ulongPart overlays. This lets Equals and GetHashCode compare one 64-bit value instead of four
 * fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;


namespace torneTec.BusNavigator.Monitoring.DataService.Data
{
  [StructLayout(LayoutKind.Explicit)]
  public struct FLX_PDU_InternalIdentifier : IEquatable<FLX_PDU_InternalIdentifier>
  {
    [FieldOffset(0)]
    private UInt64 ulongPart;
    [FieldOffset(0)]
    public FLX_InternalIdentifier frameIdentifier;
    [FieldOffset(4)]
    public byte subPDUIndex;
    [FieldOffset(5)]
    public byte pduIndex;
    [FieldOffset(6)]
    public PDUType pduType;

    public FLX_PDU_InternalIdentifier(FLX_InternalIdentifier frameIdentifier, byte pduIndex, byte subPDUIndex, PDUType pduType)
    {
      // Zeroing all eight bytes first keeps any byte the later fields do not cover from carrying a
      // leftover value into Equals and GetHashCode.
      ulongPart = (ulong)0;
      Thread.MemoryBarrier();
      this.frameIdentifier = frameIdentifier;
      this.pduIndex = pduIndex;
      this.subPDUIndex = subPDUIndex;
      this.pduType = pduType;
    }
    /// <summary>
    /// Uses the same layout as the other constructor, but takes the indices and type from the
    /// datagram.
    /// </summary>
    public FLX_PDU_InternalIdentifier(FLX_InternalIdentifier frameIdentifier, FLX_PDUDatagram d)
    {
      ulongPart = (ulong)0;
      Thread.MemoryBarrier();
      this.frameIdentifier = frameIdentifier;
      this.pduIndex = d.pduIndex;
      this.subPDUIndex = d.subPDUIndex;
      this.pduType = d.type;
    }
    public new int GetHashCode()
    {
      return ulongPart.GetHashCode();
    }
    public bool Equals(FLX_PDU_InternalIdentifier other)
    {
      return ulongPart == other.ulongPart;
    }
  }
}
