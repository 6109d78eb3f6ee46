using System;
using System.Linq;
using torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding;

namespace torneTec.BusCodingLib
{
  /// <summary>
  /// Serves as a data type throughout CFG5 API to represent start bit of a segment (MPDUSegment)
  /// </summary>
  public class SEGStartBit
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

    /// <summary>
    /// Start bit object representation. Bit counting is default monotone MSB.
    /// </summary>
    /// <param name="startBitTyped">Start bit number</param>
    /// <param name="bitLen">Number of bits</param>
    /// <param name="isHighLowByteOrder">Describes the byte order mode as ButNavigator/torneTec Definition</param>
    /// <param name="bitCounting">If <see cref="BitCountingType"/> the MSB encoding is sawtooth or monotone represented</param>
    /// <param name="isHighLowBitOrder">Describes the bit order mode as ButNavigator/torneTec Definition</param>
    /// <exception cref="Exception">Thrown when an exception error condition occurs</exception>
    public SEGStartBit(uint startBitTyped, uint bitLen, bool isHighLowByteOrder, BitCountingType bitCounting, bool isHighLowBitOrder)
    {
      this.startBitTyped = startBitTyped;
      this.isHighLowByteOrder = isHighLowByteOrder;
      this.isHighLowBitOrder = isHighLowBitOrder;
      this.bitCounting = bitCounting;

      // Same limits as PDUStartBit: high/low bit order and MSB counting are required, so the Intel
      // branch cannot pass its assert.
      BusCodingMessages.Assert(isHighLowBitOrder, "not supported");

      BusCodingMessages.Assert((bitCounting == BitCountingType.MonotoneMSB || bitCounting == BitCountingType.SawtoothMSB), "not supported");
      if (isHighLowByteOrder)
      {
        BusCodingMessages.Assert((bitCounting == BitCountingType.SawtoothMSB), "not supported");

        // convert the start bit from Motorola/MSB/Msb0/Big Endian (torneTec style) into startBitNorm representation
        // internal represantation can be used directly in all system gates
        // actually, representation must meet the TgBusCoding Library requirement of PDU segments (global segments)
        // which are ALLOWED to flow into the UPWARD direction only!
        // the start bit of a valid segment (it's LSBit) represents the start bit of a contiguous binary number representation
        startBitNorm = Signal.SawMonoConversion(this.startBitTyped);
      }
      else
      {
        BusCodingMessages.Assert((bitCounting == BitCountingType.SawtoothLSB), "not supported");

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
