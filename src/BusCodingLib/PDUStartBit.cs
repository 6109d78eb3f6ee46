using System;
using System.Linq;
using torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding;

namespace torneTec.BusCodingLib
{
  /// <summary>
  /// Serves as a data type throughout CFG5 API to represent a start bit of a PDU, 
  /// by combining the bit number with type information, such as
  /// <para/>- Byte order: Motorola/Intel/Network;
  /// <para/>- Bit order: MSB/LSB;
  /// <para/>- Bit counting:
  ///    <list type="table">
  ///      <listheader><term></term><description>(<see cref="IsHighLowBitOrder"/> = 0/false)</description></listheader> 
  ///      <item>
  ///        <term>MSB Counting</term>
  ///        <description>(<see cref="BitCountingType.MonotoneMSB"/>)</description>
  ///      </item>
  ///      <item>
  ///        <term>Sawtooth Counting</term>
  ///        <description>(<see cref="BitCountingType.SawtoothMSB"/>) (MSB first)</description>
  ///      </item>
  ///      <listheader><term></term><description>(<see cref="IsHighLowBitOrder"/> = 1/true)</description></listheader> 
  ///      <item>
  ///        <term>LSB Counting</term>
  ///        <description>(<see cref="BitCountingType.MonotoneLSB"/>)</description>
  ///      </item>
  ///      <item>
  ///        <term>Sawtooth Counting</term>
  ///        <description>(<see cref="BitCountingType.SawtoothLSB"/>) (LSB first)</description>
  ///      </item>
  ///    </list>
  /// </summary>
  public class PDUStartBit
  {
    /// <summary>Internal representation of 'IsHighLowBitOrder'-Property</summary>
    private readonly bool isHighLowBitOrder = false;
    /// <summary>Internal representation of 'IsHighLowByteOrder'-Property</summary>
    private readonly bool isHighLowByteOrder = false;
    /// <summary>Internal representation of 'StartBitNorm'-Property</summary>
    private readonly uint startBitNorm;
    /// <summary>Internal representation of 'StartBitTyped'-Property</summary>
    private readonly uint startBitTyped;
    /// <summary>Internal representation of 'BitCounting'-Property</summary>
    private readonly BitCountingType bitCounting = BitCountingType.MonotoneMSB;


    /// <summary>Start bit object representation. Bit counting is default monotone MSB.</summary>
    /// <param name="startBitTyped">Start bit number</param>
    /// <param name="bitLen">Number of bits</param>
    /// <param name="isHighLowByteOrder">Describes the byte order mode as ButNavigator/torneTec Definition</param>
    /// <param name="bitCounting">If <see cref="BitCountingType"/> the MSB encoding is sawtooth or monotone represented</param>
    /// <param name="isHighLowBitOrder">Describes the bit order mode as ButNavigator/torneTec Definition</param>
    /// <exception cref="Exception">Thrown when an exception error condition occurs</exception>
    public PDUStartBit(uint startBitTyped, uint bitLen, bool isHighLowByteOrder, BitCountingType bitCounting, bool isHighLowBitOrder)
    {
      this.startBitTyped = startBitTyped;
      this.isHighLowByteOrder = isHighLowByteOrder;
      this.isHighLowBitOrder = isHighLowBitOrder;
      this.bitCounting = bitCounting;

      // Only high/low bit order and the two MSB countings pass, so the else branch below cannot
      // satisfy its SawtoothLSB assert.
      BusCodingMessages.Assert(isHighLowBitOrder, "not supported");

      BusCodingMessages.Assert((bitCounting == BitCountingType.MonotoneMSB || bitCounting == BitCountingType.SawtoothMSB), "not supported");
      if (isHighLowByteOrder)
      {
        BusCodingMessages.Assert((bitCounting == BitCountingType.SawtoothMSB), "PDUStartBit unsupported config.");

        // convert the start bit from Motorola/MSB/Msb0/Big Endian (torneTec style) into startBitNorm representation
        // internal represantation can be used directly in all system gates
        // actually, representation must meet the TgBusCoding Library requirement of PDU segments (global segments)
        // which are ALLOWED to flow into the UPWARD direction only!
        // the start bit of a valid segment (it's LSBit) represents the start bit of a contiguous binary number representation

        // typed) to normalize the bit layout, the start bit reference is changed from Motorola sawtooth MSB to the matching little endian LSB layout
        // the operation is self-inverse!
        startBitNorm = this.startBitTyped - bitLen + (uint)BusCodingUintLimits.BitsPerByte;
      }
      else
      {
        BusCodingMessages.Assert((bitCounting == BitCountingType.SawtoothLSB), "PDUStartBit unsupported config.");

        // matching bit representation MSB(LSB) in  a byte is [7..0] (intel), network/big-endian is [0..7]
        // the bit order does not affect little endian representation like intel
        startBitNorm = this.startBitTyped;
      }
    }

    /// <summary>Gets type of bit counting</summary>
    public BitCountingType BitCounting
    {
      get
      {
        return bitCounting;
      }
    }
    /// <summary>Gets start bit as uint value (without normalization)</summary>
    public uint StartBitTyped
    {
      get
      {
        return startBitTyped;
      }
    }
    /// <summary>Gets start bit as uint value (with normalization)</summary>
    public uint StartBitNorm
    {
      get
      {
        return startBitNorm;
      }
    }
    /// <summary>Gets if the bit oder is High/Low (Intel/torneTec Style)</summary>
    public bool IsHighLowBitOrder
    {
      get
      {
        return isHighLowBitOrder;
      }
    }

    /// <summary>Gets if the byte order is High/Low (Intel/torneTec Style)</summary>
    public bool IsHighLowByteOrder
    {
      get
      {
        return this.isHighLowByteOrder;
      }
    }
  }
}
