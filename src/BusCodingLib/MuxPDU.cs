using System;
using System.Collections.Generic;
using System.Linq;

namespace torneTec.BusCodingLib
{
  /// <summary>
  /// Multiplexed PDU, containing
  /// <para/>- a single switch signal within a container LPDU, 
  /// <para/>- a <see cref="IMPDUSegment"/> segment mapping each static/dynamic sub PDU payload within the PDU container to a common PDU container bit position,
  /// <para/>- n static sub PDUs (excl. switch) that are represented via <see cref="MuxStatSubPDU"/> and
  /// <para/>- m dynamic sub PDUs (excl. switch) that are represented via <see cref="MuxDynSubPDU"/>
  /// <para/><c>void WriteToPayload()</c> and <c>void ReadFromPayload()</c> supports payload encoding/decoding.
  /// </summary>
  public class MuxPDU : IMuxPDU
  {
    /// <summary>List of LPDUs that holds every <see cref="MuxDynSubPDU"/> [<see cref="IBusLPDU"/>]</summary>
    private readonly List<IBusLPDU> dynPduAuxList = new List<IBusLPDU>();
    /// <summary>List of LPDUs that holds every <see cref="MuxStatSubPDU"/> [<see cref="IBusLPDU"/>]</summary>
    private readonly List<IBusLPDU> statPduAuxList = new List<IBusLPDU>();
    /// <summary>
    /// Set only by SetMuxSwitch; every encode and decode path returns early or yields an empty
    /// result while this is null.
    /// </summary>
    private StdPDU muxContainerPdu;
    /// <summary>Dictionary of <see cref="MuxDynSubPDU"/> with <c><see cref="ulong"/> switchCode</c> key</summary>
    private readonly Dictionary<ulong, MuxDynSubPDU> muxDynSubPdUs = new Dictionary<ulong, MuxDynSubPDU>();
    /// <summary>List of <see cref="MuxStatSubPDU"/>s [<see cref="IBusLPDU"/> indirectly]</summary>
    private readonly List<MuxStatSubPDU> muxStatSubPdUs = new List<MuxStatSubPDU>();


    /// <summary>Defines static (<see cref="MuxStatSubPDU"/>) and dynamic (<see cref="MuxDynSubPDU"/>) PDUs of one switch/multiplexer</summary>
    /// <param name="muxPDUName">defines the name of the representing <see cref="IBusLPDU"/> for all sub LPDUs</param>
    /// <param name="muxPDUByteLen">defines the package size in [bytes]</param>
    /// <param name="switchName"><see cref="IBusSignal"/> Name of switch signal</param>
    /// <param name="startBit">defines <see cref="IBusSignal"/> start bit of switch signal <see cref="BitCountingType"/></param>
    /// <param name="switchBitLen">defines length of switch signal in bit</param>
    /// <param name="isHighLowByteOrder">indicates that switch signal writing direction is up-ward only</param>
    /// <param name="isHighLowBitOrder">indicates that switch signal byte spreading direction is up-ward only</param>
    /// <param name="switchBitCounting">type of representing bit counting within switch</param>
    /// <param name="pduInstStartBit">
    ///   <see cref="MPDUSegment"/> Start bit[s] of Static/Dynamic sub PDUs within packed PDU (LPDU),
    ///   representation type:
    ///   <list type="bullet">
    ///     <item>
    ///       <term>MSB counting</term>
    ///       <description>Start Bit = seg Start Bit + segLen -1</description>
    ///     </item>
    ///     <item>
    ///       <term>LSB counting</term>
    ///       <description>Start Bit = seg Start Bit</description>
    ///     </item>
    ///   </list>
    /// </param>
    /// <param name="pduBitLen">Length of SubPDUs in bits</param>
    /// <param name="pduInstIsHighLowByteOrder">indicates that Static/Dynamic sub PDUs write direction is up-ward only</param>
    /// <param name="pduInstBitCounting">type of representing bit counting within container PDU</param>
    /// <param name="pduUpdateBitSignal"><see cref="IBusSignal"/> of container PDU UpdateBit signal, <c>null</c> in case of undefined signal</param>
    public MuxPDU(string muxPDUName, uint muxPDUByteLen, string switchName, uint startBit, byte switchBitLen, bool isHighLowByteOrder, bool isHighLowBitOrder, BitCountingType switchBitCounting, uint pduInstStartBit, uint pduBitLen, bool pduInstIsHighLowByteOrder, BitCountingType pduInstBitCounting, IBusSignal pduUpdateBitSignal)
    {
      // Both segment lists must exist before SetMuxSwitch runs, because the Add*MuxPDU methods
      // replace or read them later and UpdateSegmentLayout sorts them in place.
      StaticMuxSegments = new List<IMPDUSegment>();
      DynamicMuxSegments = new List<IMPDUSegment>();

      SetMuxSwitch(muxPDUName, muxPDUByteLen, switchName, startBit, switchBitLen, isHighLowByteOrder, isHighLowBitOrder, switchBitCounting, pduInstStartBit, pduBitLen, pduInstIsHighLowByteOrder, pduInstBitCounting, pduUpdateBitSignal);
    }


    /// <summary>List of dynamic PDUs</summary>
    /// <returns><see cref="List{T}"/> of <see cref="IBusLPDU"/></returns>
    public List<IBusLPDU> GetDynamicMuxPDUs()
    {
      // Returns the live list, so callers that add or remove entries change the auxiliary list of
      // this MUX directly.
      return dynPduAuxList;
    }


    /// <summary>List of static PDUs</summary>
    public List<IBusLPDU> GetStaticMuxPDUs()
    {
      return statPduAuxList;
    }
    /// <summary><see cref="IMPDUSegment"/> segment mapping the switch signal payload within the PDU container to a common PDU container bit position</summary>
    public IMPDUSegment MuxContainerSegment { get; private set; }
    /// <summary>List of <see cref="IMPDUSegment"/> segments mapping 0-n dynamic sub PDU payloads within the PDU container to a common PDU container bit position</summary>
    public List<IMPDUSegment> DynamicMuxSegments { get; private set; }
    /// <summary>List of <see cref="IMPDUSegment"/> segments mapping 1-m static sub PDU payloads within the PDU container to a common PDU container bit position</summary>
    public List<IMPDUSegment> StaticMuxSegments { get; private set; }

    /// <summary>Byte length of static segment[s]</summary>
    public uint StaticMuxSegmentsByteLen
    {
      get
      {
        // Sums the bits of all static segments; for example, segments of 12 and 5 bits give 17
        // bits, which rounds up to 3 bytes.
        uint bitLen = 0;
        foreach (MPDUSegment sg in StaticMuxSegments)
        {
          bitLen += sg.BitLength;
        }
        // Zero bits is handled apart, because (0 - 1) on a uint would wrap around to a huge value
        // instead of giving 0 bytes.
        if (bitLen == 0)
          return 0;
        else
          // round up to next byte
          return ((bitLen - 1) / (uint)BusCodingUintLimits.BitsPerByte) + 1;
      }
    }
    /// <summary>Byte length of dynamic segment[s]</summary>
    public uint DynamicMuxSegmentsByteLen
    {
      get
      {
        // Same rounding as the static length; for example, 8 bits gives ((8-1)/8)+1 = 1 byte and 9
        // bits gives 2 bytes.
        uint bitLen = 0;
        foreach (MPDUSegment sg in DynamicMuxSegments)
        {
          bitLen += sg.BitLength;
        }
        if (bitLen == 0)
          return 0;
        else
          // round up to next byte
          return ((bitLen - 1) / (uint)BusCodingUintLimits.BitsPerByte) + 1;
      }
    }
    /// <summary>Get a copy of the <see cref="ulong"/> keys [code values] of <see cref="DynamicMuxPDUs"/></summary>
    public List<ulong> SwitchCodeValues
    {
      get
      {
        // A fresh copy on each call keeps callers from mutating the dictionary keys, but it also
        // means index lookups rebuild the list every time.
        return new List<ulong>(muxDynSubPdUs.Keys);
      }
    }
    /// <summary>Gets a <see cref="List{T}"/> of all PDU update bits (within the container PDU)</summary>
    public List<IBusSignal> PDUUpdateBitSignals
    {
      get
      {
        List<IBusSignal> upbSigList = new List<IBusSignal>();
        // The container may have no update bit, in which case the list comes back empty rather
        // than null.
        if (muxContainerPdu != null && muxContainerPdu.BusPDU.UpdateBitSignal != null)
        {
          upbSigList.Add(muxContainerPdu.BusPDU.UpdateBitSignal);
        }
        return upbSigList;
      }

    }
    /// <summary>Gets a <see cref="List{T}"/> of all signal update bits (within static and dynamic PDUs)</summary>
    public List<IBusSignal> SignalUpdateBitSignals
    {
      get
      {
        List<IBusSignal> upbSigList = new List<IBusSignal>();
        // Collects only the update bits that belong to signals; the PDU-level update bit is
        // reported by PDUUpdateBitSignals instead.
        foreach (MuxDynSubPDU subPDU in muxDynSubPdUs.Values)
        {
          List<IBusSignal> allSigs = subPDU.BusPDU.GetAllSignals(true);
          foreach (IBusSignal sig in allSigs)
          {
            if (sig.HasUpdateBitSignal)
              upbSigList.Add(sig.UpdateBitSignal);
          }
        }
        foreach (MuxStatSubPDU subPDU in muxStatSubPdUs)
        {
          List<IBusSignal> allSigs = subPDU.BusPDU.GetAllSignals(true);
          foreach (IBusSignal sig in allSigs)
          {
            if (sig.HasUpdateBitSignal)
              upbSigList.Add(sig.UpdateBitSignal);
          }
        }
        return upbSigList;
      }
    }
    /// <summary>Gets a <see cref="List{T}"/> of all standard signals (within static and dynamic PDUs) - update bits excluded</summary>
    public List<IBusSignal> StandardSignals
    {
      get
      {
        List<IBusSignal> sigList = new List<IBusSignal>();
        foreach (MuxDynSubPDU subPDU in muxDynSubPdUs.Values)
        {
          sigList.AddRange(subPDU.BusPDU.GetAllSignals(true));
        }
        foreach (MuxStatSubPDU subPDU in muxStatSubPdUs)
        {
          sigList.AddRange(subPDU.BusPDU.GetAllSignals(true));
        }
        return sigList;
      }
    }
    /// <summary>Gets a <see cref="List{T}"/> of all static <see cref="MuxSubPDU"/>s</summary>
    public List<MuxStatSubPDU> StaticMuxPDUs
    {
      get
      {
        return muxStatSubPdUs;
      }
    }
    /// <summary>Gets a <see cref="List{T}"/> of all dynamic <see cref="MuxSubPDU"/>s</summary>
    public List<MuxDynSubPDU> DynamicMuxPDUs
    {
      get
      {
        return new List<MuxDynSubPDU>(muxDynSubPdUs.Values);
      }
    }
    /// <summary>Gets the switch <see cref="IBusSignal"/></summary>
    public IBusSignal SwitchSignal
    {
      get
      {
        if (MuxContainerPDU != null)
        {
          // Signal 0 is always the switch, because SetMuxSwitch builds the container LPDU with
          // that single signal.
          return MuxContainerPDU.BusPDU.GetSignal(0);
        }
        else
        {
          return null;
        }
      }
    }
    /// <summary>Gets the switch <see cref="ulong"/> value from payload</summary>
    public ulong SwitchValue
    {
      get
      {
        if (MuxContainerPDU != null)
        {
          // Reads the current decoded value of the switch and casts it to UINT64 so it can be used
          // as a key in muxDynSubPdUs.
          object obj = MuxContainerPDU.BusPDU.GetSignal(0).GetSignalSourceValue(0); // switch has only one physical value
          return (ulong)MuxContainerPDU.BusPDU.GetSignal(0).GetCoding(0).cast(obj, BusCoding.BusCodingDataType.UINT64);
        }
        else
        {
          return 0;
        }
      }
    }
    /// <summary>Gets <see cref="StdPDU"/> container of <see cref="MuxPDU"/> </summary>
    public StdPDU MuxContainerPDU
    {
      get { return muxContainerPdu; }
    }


    /// <summary>Gets the index [position] in <see cref="SwitchCodeValues"/> of the provided <see cref="ulong"/> that matches the switch value</summary>
    /// <param name="switchCode"><see cref="ulong"/> return type of key in <see cref="muxDynSubPdUs"/> that matches the switch value</param>
    public int SwitchCodeAsIndex(ulong switchCode)
    {
      // Returns -1 when the code is unknown; the position follows dictionary enumeration order, so
      // it is only stable while no entries are added or removed.
      return SwitchCodeValues.IndexOf(switchCode);
    }

    /// <summary>Gets the <see cref="ulong"/> key value <paramref name="index"/> (of sub PDU) in <see cref="SwitchCodeValues"/> </summary>
    public ulong IndexAsSwitchCode(int index)
    {
      // Throws when the index is out of range; there is no bounds check here.
      return SwitchCodeValues[index];
    }

    /// <summary>Gets the dynamic <see cref="MuxDynSubPDU"/> with given <see cref="ulong"/> switch code value</summary>
    /// <param name="switchCode"><see cref="ulong"/> key of <see cref="muxDynSubPdUs"/></param>
    public MuxDynSubPDU DynamicMuxPDU(ulong switchCode)
    {
      // Throws KeyNotFoundException for unknown codes; check SwitchCodeValues first.
      return muxDynSubPdUs[switchCode];
    }

    /// <summary>Adds a static <see cref="MuxSubPDU"/> to MUX</summary>
    /// <param name="lpduName">LPDU Name</param>
    /// <param name="numBytes">Number of bytes</param>
    /// <param name="signals">Signals [<see cref="IBusSignal"/>]</param>
    /// <param name="pduUpdateBitSignal">LPDU Update Bit Signal</param>
    /// <param name="segments">List IMPDUSegments</param>
    public MuxStatSubPDU AddStaticMuxPDU(string lpduName, byte numBytes, IBusSignal[] signals, IBusSignal pduUpdateBitSignal, List<IMPDUSegment> segments)
    {
      // The given list replaces the current static layout, and UpdateSegmentLayout then sorts it
      // in place, so the caller's list object is reordered too.
      StaticMuxSegments = segments;
      UpdateSegmentLayout();
      BusLPDU newLPDU = new BusLPDU(lpduName, numBytes, signals, false);
      if (pduUpdateBitSignal != null)
        newLPDU.AddUpdateBitSignal(pduUpdateBitSignal);
      // Every static sub PDU shares the same StaticMuxSegments list instance, so a later
      // AddStaticMuxPDU re-layout also changes the segments of earlier ones.
      MuxStatSubPDU newSubPdu = new MuxStatSubPDU(this, newLPDU, StaticMuxSegments);
      muxStatSubPdUs.Add(newSubPdu);
      statPduAuxList.Add(newLPDU);
      return newSubPdu;
    }
    /// <summary>Adds a dynamic <see cref="MuxSubPDU"/> to MUX, which resets the number of dynamic PDUs to be add up to now</summary>
    /// <param name="lpduName">LPDU Name</param>
    /// <param name="numBytes">Number of bytes</param>
    /// <param name="switchCode">ulong switch code</param>
    /// <param name="signals">Signals [<see cref="IBusSignal"/>]</param>
    /// <param name="pduUpdateBitSignal">LPDU Update Bit Signal</param>
    /// <param name="segments">List IMPDUSegments</param>
    public MuxDynSubPDU AddFirstDynamicMuxPDU(string lpduName, byte numBytes, ulong switchCode, IBusSignal[] signals, IBusSignal pduUpdateBitSignal, List<IMPDUSegment> segments)
    {
      // Replaces the dynamic layout that all later AddDynamicMuxPDU calls will share; call this
      // before AddDynamicMuxPDU.
      DynamicMuxSegments = segments;
      UpdateSegmentLayout();
      // Clears the dictionary so the switch codes start over, but dynPduAuxList is not cleared and
      // keeps its earlier LPDUs.
      muxDynSubPdUs.Clear();
      BusLPDU newLPDU = new BusLPDU(lpduName, numBytes, signals, false);
      if (pduUpdateBitSignal != null)
        newLPDU.AddUpdateBitSignal(pduUpdateBitSignal);
      MuxDynSubPDU newSubPdu = new MuxDynSubPDU(this, newLPDU, DynamicMuxSegments);
      muxDynSubPdUs.Add(switchCode, newSubPdu);
      dynPduAuxList.Add(newLPDU);
      return newSubPdu;
    }
    /// <summary>Adds a dynamic <see cref="MuxSubPDU"/> to MUX</summary>
    /// <param name="lpduName">LPDU Name</param>
    /// <param name="numBytes">Number of bytes</param>
    /// <param name="switchCode">ulong switch code</param>
    /// <param name="signals">Signals [<see cref="IBusSignal"/>]</param>
    /// <param name="pduUpdateBitSignal">LPDU Update Bit Signal</param>
    /// <param name="pduInstIsHighLowByteOrder">LPDU Is High Low Byte Order</param>
    public MuxDynSubPDU AddDynamicMuxPDU(string lpduName, byte numBytes, ulong switchCode, IBusSignal[] signals, IBusSignal pduUpdateBitSignal, bool pduInstIsHighLowByteOrder)
    {
      BusLPDU newLPDU = new BusLPDU(lpduName, numBytes, signals, pduInstIsHighLowByteOrder);
      if (pduUpdateBitSignal != null)
        newLPDU.AddUpdateBitSignal(pduUpdateBitSignal);
      MuxDynSubPDU newSubPdu = new MuxDynSubPDU(this, newLPDU, DynamicMuxSegments);
      // Dictionary.Add throws ArgumentException when the same switch code is added twice.
      muxDynSubPdUs.Add(switchCode, newSubPdu);
      dynPduAuxList.Add(newLPDU);
      return newSubPdu;
    }

    /// <summary>Indicates if container PDU contains frame at given bit position</summary>
    /// <param name="frameBitPos">Bit position of frame</param>
    /// <param name="pduBitPos">Bit position of PDU</param>
    /// <returns><see langword="true"/> or <see langword="false"/></returns>
    public bool IsFrameCovered(uint frameBitPos, out uint pduBitPos)
    {
      return MuxContainerPDU.IsFrameCovered(frameBitPos, out pduBitPos);
    }

    /// <summary>Indicates if container PDU is covered by frame at given bit position</summary>
    /// <param name="pduBitPos">Bit position of PDU</param>
    /// <param name="frameBitPos">Bit position of frame</param>
    /// <returns><see langword="true"/> or <see langword="false"/></returns>
    public bool IsPduCovered(uint pduBitPos, out uint frameBitPos)
    {
      return MuxContainerPDU.IsPduCovered(pduBitPos, out frameBitPos);
    }
    /// <summary>Encodes entire PDU</summary>
    /// <param name="segmentedTXPayload">Byte buffer that represents the encoded PDU payload</param>
    public void WriteToPayload(byte[] segmentedTXPayload)
    {
      if (muxContainerPdu == null)
        return;

      // static mux part
      // 1. write raw data bytes for this mux pdu
      muxContainerPdu.BusPDU.WriteToPayload(muxContainerPdu.BusPDU.RawDataCache);
      // 2. encode all static mux subpdus
      foreach (MuxStatSubPDU statMuxSubPDU in this.StaticMuxPDUs)
      {
        statMuxSubPDU.BusPDU.WriteToPayload(statMuxSubPDU.BusPDU.RawDataCache);
        // map segmented data to whole mux pdu
        foreach (IMPDUSegment segment in statMuxSubPDU.Segments)
        {
          // Each segment moves its slice of the sub PDU raw bytes to its position inside the
          // container cache.
          segment.copyLPDU2Buffer(statMuxSubPDU.BusPDU.RawDataCache, muxContainerPdu.BusPDU.RawDataCache);
        }
      }

      // dynamic mux part
      if (muxDynSubPdUs.Count > 0)
      {
        // 3. determine current switch value
        ulong currMuxSwitchValue = this.SwitchValue;
        // An unknown switch value leaves the dynamic area of the container at whatever the cache
        // held before.
        if (muxDynSubPdUs.ContainsKey(currMuxSwitchValue))
        {
          // encode current dynamic mux subpdu
          MuxDynSubPDU dynMuxSubPDU = muxDynSubPdUs[currMuxSwitchValue];
          dynMuxSubPDU.BusPDU.WriteToPayload(dynMuxSubPDU.BusPDU.RawDataCache);
          // map segmented data to whole mux pdu
          foreach (IMPDUSegment segment in dynMuxSubPDU.Segments)
          {
            segment.copyLPDU2Buffer(dynMuxSubPDU.BusPDU.RawDataCache, muxContainerPdu.BusPDU.RawDataCache);
          }
        }
      }
      // 4. write - now complete - raw data bytes for this mux pdu
      // write signal bits
      this.MuxContainerSegment.copyLPDU2Buffer(muxContainerPdu.BusPDU.RawDataCache, segmentedTXPayload);
      if (muxContainerPdu.BusPDU.HasUpdateBitSignal)
      {
        // The update bit is written straight into the frame payload, after the container copy, so
        // the copy cannot overwrite it.
        muxContainerPdu.BusPDU.UpdateBitSignal.Encode(segmentedTXPayload);
      }
    }

    /// <summary>Decodes entire PDU</summary>
    /// <param name="segmentedRXPayload">Byte buffer that represents the encoded PDU payload</param>
    public void ReadFromPayload(byte[] segmentedRXPayload)
    {
      byte[] tmpRawBytes = null;
      byte[] muxPDURawBytes;
      // Refreshes the container cache and its update bit; the static reads below use the container
      // cache again anyway.
      ReadMuxPDURawBytes(segmentedRXPayload, out muxPDURawBytes, false);
      byte[] staticMuxPDURawBytes = null;
      for (int i = 0; i < muxStatSubPdUs.Count; i++)
      {
        ReadStaticMuxPDURawBytes(segmentedRXPayload, i, out staticMuxPDURawBytes, false);
        ReadSignalsOfStaticMuxPDU(staticMuxPDURawBytes, i);
      }
      // dynamic mux part
      if (muxDynSubPdUs.Count > 0)
      {
        // switch adjusted dynamic pdu section
        // - note: there might be different associated dynamic pdu instances for the same switch signal

        // 1. clear dynamic pdus
        foreach (MuxDynSubPDU subPDU in DynamicMuxPDUs)
        {
          // Every dynamic sub PDU is invalidated first, so only the one selected by the received
          // switch holds valid values afterwards.
          subPDU.BusPDU.InvalidateAllSignalValues();
        }


        // 2. read mux pdu container raw bytes
        ReadMuxPDURawBytes(segmentedRXPayload, out tmpRawBytes, false);
        // 3. determine switch value from mux pdu container
        ulong currMuxSwitchValue = ReadSwitchOfMuxPDU(tmpRawBytes);
        // mux switch value must match associated dynamic subpdu
        if (muxDynSubPdUs.ContainsKey(currMuxSwitchValue))
        {
          // 4. get raw data of associated dynamic subpdu
          ReadDynamicMuxPDURawBytes(segmentedRXPayload, currMuxSwitchValue, out tmpRawBytes, false);
          // 5. decode raw data of associated dynamic subpdu
          ReadSignalsOfDynamicMuxPDU(tmpRawBytes, currMuxSwitchValue);
        }
      }

    }

    /// <summary>Gets RAW bytes representation of a MUXContainer</summary>
    /// <param name="segmentedRXPayload">Byte buffer containing segmented received payload</param>
    /// <param name="rawBytes">array of bytes of structure <see cref="byte"/>[]</param>
    /// <param name="alloc">indicates whether return MUX has to be allocated first, or if it can be a reference to existing allocated memory</param>
    public void ReadMuxPDURawBytes(byte[] segmentedRXPayload, out byte[] rawBytes, bool alloc)
    {
      if (MuxContainerPDU != null)
      {
        if (alloc == true)
        {
          rawBytes = new byte[MuxContainerPDU.BusPDU.LPDUNumBytes];
        }
        else
        {
          // Without alloc, the returned array is the shared cache and is overwritten by the next
          // read or write.
          rawBytes = MuxContainerPDU.BusPDU.RawDataCache;
        }
        MuxContainerSegment.copyBuffer2LPDU(segmentedRXPayload, rawBytes);
        if (MuxContainerPDU.BusPDU.HasUpdateBitSignal)
          MuxContainerPDU.BusPDU.UpdateBitSignal.Decode(segmentedRXPayload);
      }
      else
      {
        // Without a container, an empty array is returned instead of null, so callers can still
        // test its length.
        rawBytes = new byte[0];
      }
    }

    /// <summary>Gets RAW bytes representation of a dynamic MUX PDU defined by index</summary>
    /// <param name="segmentedRXPayload">Byte buffer containing segmented received payload</param>
    /// <param name="index">Index of dynamic MUX PDU</param>
    /// <param name="alloc">indicates whether return PDU has to be allocated first, or if it can be a reference to existing allocated memory</param>
    /// <param name="rawBytes">array of bytes of structure <see cref="byte"/>[]</param>
    public void ReadDynamicMuxPDURawBytes(byte[] segmentedRXPayload, int index, out byte[] rawBytes, bool alloc)
    {
      ulong lSwitchCode = IndexAsSwitchCode(index);
      ReadDynamicMuxPDURawBytes(segmentedRXPayload, lSwitchCode, out rawBytes, alloc);
    }

    /// <summary>Gets RAW bytes representation of a dynamic MUX PDU defined by mux value</summary>
    /// <param name="segmentedRXPayload">Byte buffer containing segmented received payload</param>
    /// <param name="muxValue">Mux switch value of dynamic MUX PDU</param>
    /// <param name="alloc">indicates whether return PDU has to be allocated first, or if it can be a reference to existing allocated memory</param>
    /// <param name="rawBytes">array of bytes of structure <see cref="byte"/>[]</param>
    public void ReadDynamicMuxPDURawBytes(byte[] segmentedRXPayload, ulong muxValue, out byte[] rawBytes, bool alloc)
    {
      MuxDynSubPDU lMuxDynSubPDU = null;
      if (muxDynSubPdUs.ContainsKey(muxValue))
      {
        lMuxDynSubPDU = muxDynSubPdUs[muxValue];
      }
      else
      {
        // An unknown switch value gives an empty array rather than an exception.
        rawBytes = new byte[0];
        return;
      }
      if (alloc == true)
      {
        rawBytes = new byte[lMuxDynSubPDU.BusPDU.LPDUNumBytes];
      }
      else
        rawBytes = lMuxDynSubPDU.BusPDU.RawDataCache;

      if (muxContainerPdu == null)
        return;

      // Extracts the container from the frame first; the sub PDU segments address bits inside the
      // container, not inside the frame.
      MuxContainerSegment.copyBuffer2LPDU(segmentedRXPayload, muxContainerPdu.BusPDU.RawDataCache);
      foreach (IMPDUSegment segDyn in lMuxDynSubPDU.Segments)
      {
        segDyn.copyBuffer2LPDU(muxContainerPdu.BusPDU.RawDataCache, rawBytes);
      }
    }

    /// <summary>Gets RAW bytes representation of a static MUX PDU defined by index</summary>
    /// <param name="segmentedRXPayload">Byte buffer containing segmented received payload</param>
    /// <param name="index">Index of static MUX PDU</param>
    /// <param name="alloc">indicates whether return PDU has to be allocated first, or if it can be a reference to existing allocated memory</param>
    /// <param name="rawBytes">array of bytes of structure <see cref="byte"/>[]</param>
    public void ReadStaticMuxPDURawBytes(byte[] segmentedRXPayload, int index, out byte[] rawBytes, bool alloc)
    {
      // Throws when the index is out of range of the static sub PDUs.
      MuxStatSubPDU lMuxStatSubPDU = muxStatSubPdUs[index];

      if (alloc == true)
      {
        rawBytes = new byte[lMuxStatSubPDU.BusPDU.LPDUNumBytes];
      }
      else
        rawBytes = lMuxStatSubPDU.BusPDU.RawDataCache;

      if (muxContainerPdu == null)
        return;

      MuxContainerSegment.copyBuffer2LPDU(segmentedRXPayload, muxContainerPdu.BusPDU.RawDataCache);
      foreach (IMPDUSegment segStat in lMuxStatSubPDU.Segments)
      {
        segStat.copyBuffer2LPDU(muxContainerPdu.BusPDU.RawDataCache, rawBytes);
      }
    }


    /// <summary>Reads ulong switch code of MUX PDU</summary>
    /// <returns><see cref="ulong"/> switch code associated to mux</returns>
    public ulong ReadSwitchOfMuxPDU(byte[] pduRawBytes)
    {
      // Decodes the switch into the container signal as a side effect, which changes SwitchValue
      // for later encodes.
      MuxContainerPDU.BusPDU.ReadFromPayload(pduRawBytes);
      return SwitchValue;
    }

    /// <summary>Reads index of MUX PDU from given PDU raw bytes</summary>
    /// <returns>int index of dynamic sub PDU</returns>
    public int ReadIndexOfMuxPDU(byte[] pduRawBytes)
    {
      ulong lSwitchCode = ReadSwitchOfMuxPDU(pduRawBytes);
      return SwitchCodeAsIndex(lSwitchCode);
    }

    /// <summary>Reads and decodes Signal values of given static MUX PDU</summary>
    /// <param name="index">Index of static MUX PDU</param>
    public void ReadSignalsOfStaticMuxPDU(byte[] pduRawBytes, int index)
    {
      muxStatSubPdUs[index].BusPDU.ReadFromPayload(pduRawBytes);
    }

    /// <summary>Reads and decodes Signal values of given dynamic MUX PDU</summary>
    /// <param name="index">Index of dynamic MUX PDU</param>
    public void ReadSignalsOfDynamicMuxPDU(byte[] pduRawBytes, int index)
    {
      ulong currMuxSwitchValue = IndexAsSwitchCode(index);
      ReadSignalsOfDynamicMuxPDU(pduRawBytes, currMuxSwitchValue);
    }

    /// <summary>Reads and decodes Signal values of given dynamic MUX PDU</summary>
    /// <param name="muxValue">Switch value of dynamic MUX PDU</param>
    public void ReadSignalsOfDynamicMuxPDU(byte[] pduRawBytes, ulong muxValue)
    {
      if (!muxDynSubPdUs.ContainsKey(muxValue))
        return;
      muxDynSubPdUs[muxValue].BusPDU.ReadFromPayload(pduRawBytes);
    }



    /// <summary>Sets switch configuration and general <see cref="MuxPDU"/> physical layout</summary>
    /// <param name="muxPDUName">defines the name of the representing <see cref="IBusLPDU"/> for all sub LPDUs</param>
    /// <param name="muxPDUByteLen">defines the package size in [bytes]</param>
    /// <param name="switchName">Name of switch signal</param>
    /// <param name="startBit">defines start bit of switch signal <see cref="BitCountingType"/></param>
    /// <param name="switchBitLen">defines bit length of switch signal in bit</param>
    /// <param name="isHighLowByteOrder">indicates that switch signal writing direction is up-ward only</param>
    /// <param name="isHighLowBitOrder">indicates that switch signal spreading direction is up-ward only</param>
    /// <param name="switchBitCounting">type of representing bit counting within switch</param>
    /// <param name="pduInstStartBit">start bit within mux container of sub-pdu signal layout</param>
    /// <param name="pduInstIsHighLowByteOrder">indicates that writing of all signals within a sub-pdu is up-ward only</param>
    /// <param name="pduBitLen">length of sub-pdu signal layout</param>
    /// <param name="pduInstBitCounting">type of representing bit counting within container PDU</param>
    /// <param name="pduUpdateBitSignal">signal of container PDU update bit, <c>null</c> in case of undefined signal</param>
    private void SetMuxSwitch(string muxPDUName, uint muxPDUByteLen, string switchName, uint startBit, byte switchBitLen, bool isHighLowByteOrder, bool isHighLowBitOrder, BitCountingType switchBitCounting,
      uint pduInstStartBit, uint pduBitLen, bool pduInstIsHighLowByteOrder, BitCountingType pduInstBitCounting, IBusSignal pduUpdateBitSignal)
    {
      IBusSignal switchSignal = new BusSignal(switchName, string.Empty, startBit, switchBitLen, isHighLowByteOrder, isHighLowBitOrder, switchBitCounting);
      // Picks the smallest unsigned type that holds switchBitLen bits, so the cast in SwitchValue
      // works for any width up to 64 bits.
      BusCoding.BusCodingDataType switchBitType = BusCoding.GetMatchingUIntType(switchBitLen);
      switchSignal.AddCoding(string.Empty, switchBitType, (uint)switchBitLen, string.Empty)
                  .AddIdentical(switchBitType);

      // The byte length is cast down to byte, so a value above 255 wraps around here while the
      // segment below still uses the full length.
      BusLPDU pdu = new BusLPDU(muxPDUName, (byte)muxPDUByteLen, new IBusSignal[] { switchSignal }, pduInstIsHighLowByteOrder);

      // The container segment spans the whole container, muxPDUByteLen * 8 bits, starting at
      // pduInstStartBit within the frame.
      MuxContainerSegment = new MPDUSegment("SEG_" + muxPDUName,
        pduInstStartBit,
        muxPDUByteLen * (uint)BusCodingUintLimits.BitsPerByte,
        pduInstIsHighLowByteOrder,
        isHighLowBitOrder,
        pduInstBitCounting);
      muxContainerPdu = new StdPDU(pdu, MuxContainerSegment);

      if (pduUpdateBitSignal != null)
        muxContainerPdu.BusPDU.AddUpdateBitSignal(pduUpdateBitSignal);
    }


    /// <summary>
    /// Determines layout of I-PDU signals - static signals (input argument) occupy the lower bit positions of the payload 
    /// followed by all supported dynamic signals (class field) and motorola beginnings are switched to enable contiguous segments;
    /// Just to be a bit easier for the user
    /// </summary>
    private void UpdateSegmentLayout()
    {
      StaticMuxSegments = SortSegments(StaticMuxSegments);
      DynamicMuxSegments = SortSegments(DynamicMuxSegments);

      // Sub PDU bit positions are packed one after another in frame order; for example, segments
      // of 4 and 6 bits get sub PDU start bits 0 and 4.
      uint startBit = 0;
      foreach (IMPDUSegment seg in StaticMuxSegments)
      {
        seg.SetSubPDUStartBit(startBit, MPDUSegmentBitType.SubPDU_BitPos);
        startBit += seg.BitLength;
      }
      // Dynamic segments restart at 0 because each dynamic sub PDU has its own raw buffer.
      startBit = 0;
      foreach (IMPDUSegment seg in DynamicMuxSegments)
      {
        seg.SetSubPDUStartBit(startBit, MPDUSegmentBitType.SubPDU_BitPos);
        startBit += seg.BitLength;
      }
    }

    /// <summary>
    /// Insertion sort by FrameStartBitNorm; it clears and refills the same list instance, so every
    /// holder of that list sees the new order.
    /// </summary>
    private List<IMPDUSegment> SortSegments(List<IMPDUSegment> segments)
    {
      List<IMPDUSegment> tmpSegments = new List<IMPDUSegment>(segments);
      segments.Clear();
      foreach (IMPDUSegment seg in tmpSegments)
      {
        if (segments.Count == 0)
        {
          segments.Add(seg);
        }
        else
        {
          int iIndex = segments.Count;
          for (int i = 0; i < segments.Count; i++)
          {
            // With <=, a segment whose start bit equals an existing one is placed before it, so
            // equal keys end up in reverse input order.
            if (seg.FrameStartBitNorm <= segments[i].FrameStartBitNorm)
            {
              iIndex = i;
              break;
            }
          }
          segments.Insert(iIndex, seg);
        }
      }
      return segments;
    }
  }
}
