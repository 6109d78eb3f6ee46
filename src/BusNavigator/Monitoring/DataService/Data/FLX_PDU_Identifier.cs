/*
 * Holds a datagram identifier together with a PDU index, a sub-PDU index and a PDU type, and takes
 * its text, hash and ordering from datagramIDTF alone.
 */
using System;
using System.Runtime.InteropServices;
using torneTec.BusNavigator.Monitoring.DataService.Data;
using System.Threading;

namespace torneTec.BusNavigator.Monitoring.DataService.Data
{
  [StructLayout(LayoutKind.Explicit)]
  public struct FLX_PDU_Identifier : IComparable, IComparable<FLX_PDU_Identifier>
  {
    [FieldOffset(0)]
    internal FLX_Identifier datagramIDTF;
    [FieldOffset(0)]
    internal byte subPDUIndex;
    [FieldOffset(1)]
    internal byte pduIndex;
    [FieldOffset(2)]
    internal PDUType type;
    
    /// <summary>
    /// The three small fields share offsets 0 to 2 with datagramIDTF, so writing them after it
    /// overwrites whatever bytes of it they cover; the barrier is a full fence between the two
    /// groups of writes.
    /// </summary>
    public FLX_PDU_Identifier(FLX_Identifier datagramIdtf, byte pduIndex, byte subPDUIndex, PDUType type)
    {
      datagramIDTF = datagramIdtf;
      Thread.MemoryBarrier();
      this.pduIndex = pduIndex;
      this.subPDUIndex = subPDUIndex;
      this.type = type;
    }
    
      
    public override string ToString()
    {
      return datagramIDTF.ToString();
    }
    public override int GetHashCode()
    {
      return datagramIDTF.GetHashCode();
    }
    public int CompareTo(FLX_PDU_Identifier other)
    {
      return datagramIDTF.CompareTo(other.datagramIDTF);
    }
    /// <summary>
    /// Unboxing throws InvalidCastException for another type and NullReferenceException for null.
    /// </summary>
    public int CompareTo(Object obj)
    {
      FLX_PDU_Identifier other = (FLX_PDU_Identifier)obj;
      return datagramIDTF.CompareTo(other.datagramIDTF);
    }
  }
}
