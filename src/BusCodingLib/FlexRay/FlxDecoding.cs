/*
 * Decodes received FlexRay frames against a cluster description, using a string ID for each
 * absolute scheduling timing (triggering) as the key. The constructor builds one FlxChannel per
 * channel type and indexes every channel's triggerings by that ID. A caller first maps a raw
 * (slot, cycle, channel) to an ID with GetUniqueAbsSchedTimingID, and that mapping is cached. It
 * then passes the ID to the other members. These members look up the timing, pick the timing's
 * channel, get its MPDU and let the MPDU decode payloads, PDUs, sub-PDUs and signals.
 */
using System;
using System.Collections.Generic;
using torneTec.BusCodingLib.FlexRay.Fibex3;
using torneTec.BusNavigator.Monitoring.DataService.Data;

namespace torneTec.BusCodingLib.FlexRay
{
  public class FlxDecoding : IFlxDecoding
  {
    /// <summary>
    /// One channel object per channel type. GetChannel and GetMPDU use it to route each lookup to
    /// channel A or channel B.
    /// </summary>
    private readonly Dictionary<FlxChannelType, IFlxChannel> channels;
    private readonly List<IBusLPDU> emptyPduList;
    private readonly List<IBusSignal> emptySignalList;
    private readonly IFlexRayClusterDescription flxClusterDescr;
    /// <summary>
    /// Caches the GetKey packing of (slot, cycle, channel) against a triggering ID. Only successful
    /// lookups are stored.
    /// </summary>
    private readonly Dictionary<uint, string> keyDict;
    /// <summary>
    /// Maps each triggering ID to its timing across all channels. When two channels report the same
    /// ID, the first one seen is kept.
    /// </summary>
    private readonly Dictionary<string, IFlxAbsSchedulingTiming> triggerDict;

    public FlxDecoding(IFlexRayClusterDescription flxClusterDescr)
    {
      this.flxClusterDescr = flxClusterDescr;
      channels = new Dictionary<FlxChannelType, IFlxChannel>();
      triggerDict = new Dictionary<string, IFlxAbsSchedulingTiming>();
      emptyPduList = new List<IBusLPDU>();
      emptySignalList = new List<IBusSignal>();
      keyDict = new Dictionary<uint, string>();
      foreach (var key in flxClusterDescr.GetCHANNELType_REFS())
      {
        var chanType = flxClusterDescr.GetCHANNELType(key);
        var flxChan = new FlxChannel(flxClusterDescr, chanType, key);
        // Dictionary.Add throws if the description reports two channel refs with the same channel
        // type.
        channels.Add(chanType, flxChan);
        // extract all triggers with absolute schedulings and add them to the dict
        foreach (var triggering in flxChan.TriggerList)
        {
          // IDs that repeat across channels are skipped, which prevents a duplicate-key exception.
          if (!triggerDict.ContainsKey(triggering.UniqueAbsSchedTimingID))
          {
            triggerDict.Add(triggering.UniqueAbsSchedTimingID, triggering);
          }
        }
      }
    }

    #region IFlxDecoding Members

    /// <summary>
    /// Unique indexed cluster short name
    /// </summary>
    public string ClusterShortName
    {
      get { return flxClusterDescr.GetCLUSTERType_SHORTNAME(); }
    }

    public string GetUniqueAbsSchedTimingID(ushort slotId, byte cycle, bool channelA)
    {
      var chan = GetChannel(channelA);
      uint key = GetKey(slotId, cycle, channelA);
      string uniqueAbsSchedTimingID;
      // A cache hit returns at once, without scanning the triggerings.
      if (keyDict.TryGetValue(key, out uniqueAbsSchedTimingID))
      {
        return uniqueAbsSchedTimingID;
      }
	  // If the requested channel is not configured, or no triggering matches the cycle and slot,
	  // the method returns null. Such a miss is not cached, so every later call scans again.
	  if (chan != null) 
	  {
			foreach (var trigger in chan.TriggerList)
			{
			 if (trigger.checkTriggerForCycleAndSlot(cycle, slotId))
			 {
				// The first matching triggering in TriggerList order wins and is cached for this
				// key.
				keyDict[key] = trigger.UniqueAbsSchedTimingID;
				return trigger.UniqueAbsSchedTimingID;
			 }
			}
	  }
      return null;
    }

    public IFlxAbsSchedulingTiming GetAbsSchedulingTiming(string uniqueAbsSchedTimingID)
    {
      // The dictionary indexer throws KeyNotFoundException for an unknown ID. Every public member
      // that resolves an ID inherits this behaviour.
      return triggerDict[uniqueAbsSchedTimingID];
    }

    public string GetTxEcuShortName(string uniqueAbsSchedTimingID)
    {
      string sEcuId = TxEcuID(uniqueAbsSchedTimingID);
      if (sEcuId != null)
      {
        return flxClusterDescr.GetECUType_SHORTNAME(sEcuId);
      }
      // A placeholder is returned when the frame triggering has no transmitting ECU reference.
      return "---";
    }

    public string GetTxControllerShortName(string uniqueAbsSchedTimingID)
    {
      string sEcuId = TxEcuID(uniqueAbsSchedTimingID);
      if (sEcuId != null)
      {
        // The controller is the one of the connector that holds the triggering's output port, i.e.
        // the ECU's controller on the triggering's channel.
        string frameTrigID = GetAbsSchedulingTiming(uniqueAbsSchedTimingID).FrameTriggeringID;
        // The cluster description must also implement IFlexRayClusterXMLObjects, or this cast
        // throws.
        ECUTYPE ecu = ((IFlexRayClusterXMLObjects)flxClusterDescr).GetEcuType(sEcuId);
        foreach (CONNECTORTYPE connector in ecu.CONNECTORS)
        {
          if (connector.OUTPUTS != null && connector.CONTROLLERREF != null &&
              connector.OUTPUTS.Items.Any(port => port.FRAMETRIGGERINGREF.IDREF == frameTrigID))
          {
            // The first connector in document order that has outputs, a controller reference and a
            // matching port supplies the name.
            return flxClusterDescr.GetControllerType_SHORTNAME(connector.CONTROLLERREF.IDREF);
          }
        }
      }
      return "---";
    }

    public string GetFrameShortName(string uniqueAbsSchedTimingID)
    {
      return flxClusterDescr.GetFRAMEType_SHORTNAME(GetFrameID(uniqueAbsSchedTimingID));
    }

    public bool GetFrameIsInDynamicSlot(string uniqueAbsSchedTimingID)
    {
      IFlxAbsSchedulingTiming timing = GetAbsSchedulingTiming(uniqueAbsSchedTimingID);
      // Slots count from 1, so slot IDs above the static slot count are dynamic. For example, with
      // 60 static slots, slot 60 is static and slot 61 is dynamic.
      return timing.SlotID > flxClusterDescr.GetCLUSTERType_NUMBEROFSTATICSLOTS();
    }

    public void DecodeFramePayload(string uniqueAbsSchedTimingID, byte[] rawBytes)
    {
      IMPDU mpduSchedule = GetMPDU(uniqueAbsSchedTimingID);
      // Decoding state is held by the MPDU, which is why the PDU and signal queries below run
      // against the same MPDU object.
      mpduSchedule.ReadFromPayload(rawBytes);
    }

    public int GetPDUsInFrameCount(string uniqueAbsSchedTimingID, PDUType pduType)
    {
      return GetPDUsInFrame(uniqueAbsSchedTimingID, pduType).Count;
    }

    public IBusLPDU GetPDUInFrame(string uniqueAbsSchedTimingID, PDUType pduType, int index)
    {
      // An out-of-range index returns null instead of throwing.
      if (index < 0)
      {
        return null;
      }
      // list of LPDUs
      var pdus = GetPDUsInFrame(uniqueAbsSchedTimingID, pduType);
      // check if item is available in list
      if (index >= pdus.Count)
      {
        return null;
      }
      return pdus[index];
    }

    public List<IBusLPDU> GetPDUsInFrame(string uniqueAbsSchedTimingID, PDUType pduType)
    {
      IMPDU mpdu = GetMPDU(uniqueAbsSchedTimingID);
      switch (pduType)
      {
          case PDUType.PDU:
          return mpdu.GetStdPDUs();
          case PDUType.MuxPDU:
          return mpdu.GetMuxContainerPDUs();
        default:
          // PDU types that this switch does not handle get the shared empty list instance, so
          // callers must not add items to it.
          return emptyPduList;
      }
    }

    public int GetSubPDUsInMuxPDUCount(string uniqueAbsSchedTimingID, PDUType pduType, int muxPduIndexInFrame)
    {
      return GetSubPDUsInMuxPDU(uniqueAbsSchedTimingID, pduType, muxPduIndexInFrame).Count;
    }

    public List<IBusLPDU> GetSubPDUsInMuxPDU(string uniqueAbsSchedTimingID, PDUType pduType, int muxPduIndexInFrame)
    {
      IMPDU mpdu = GetMPDU(uniqueAbsSchedTimingID);
      switch (pduType)
      {
          case PDUType.DynamicPDU:
          // Only the static and dynamic sub-PDU kinds have sub-lists. The container is selected by
          // its index within the frame.
          return mpdu.GetDynamicMuxPDUs(muxPduIndexInFrame);
          case PDUType.StaticPDU:
          return mpdu.GetStaticMuxPDUs(muxPduIndexInFrame);
        default:
          return emptyPduList;
      }
    }

    public IBusLPDU GetSubPDUInMuxPDU(string uniqueAbsSchedTimingID, PDUType pduType, int muxPduIndexInFrame, int subPduIndex)
    {
      if (muxPduIndexInFrame < 0 || subPduIndex < 0)
      {
        return null;
      }
      var subPdus = GetSubPDUsInMuxPDU(uniqueAbsSchedTimingID, pduType, muxPduIndexInFrame);
      if (subPduIndex >= subPdus.Count)
      {
        return null;
      }
      return subPdus[subPduIndex];
    }

    public void GetPDURawBytes(string uniqueAbsSchedTimingID, byte[] frameRawBytes, PDUType pduType, int pduIndex,
                               int subPduIndex, out byte[] pduRawBytes)
    {
      // Set to null first so the out value is defined when pduType matches no case.
      pduRawBytes = null;
      IMPDU mpdu = GetMPDU(uniqueAbsSchedTimingID);
      switch (pduType)
      {
          case PDUType.PDU:
          mpdu.ReadSignalPDURawBytes(frameRawBytes,
                                       pduIndex, out pduRawBytes, true);
          break;
          case PDUType.MuxPDU:
          mpdu.ReadMuxPDURawBytes(frameRawBytes,
                                  pduIndex, out pduRawBytes, true);
          break;
          case PDUType.StaticPDU:
          mpdu.ReadStaticMuxPDURawBytes(frameRawBytes,
                                        pduIndex, subPduIndex, out pduRawBytes, true);
          break;
          case PDUType.DynamicPDU:
          mpdu.ReadDynamicMuxPDURawBytes(frameRawBytes,
                                         pduIndex, subPduIndex, out pduRawBytes, true);
          break;
      }
    }

    public void ReadPDUSignals(string uniqueAbsSchedTimingID, byte[] pduRawBytes, PDUType pduType, int pduIndex,
                               int subPduIndex)
    {
      IMPDU mpdu = GetMPDU(uniqueAbsSchedTimingID);
      switch (pduType)
      {
          case PDUType.PDU:
          mpdu.ReadSignalsOfSignalPDU(pduRawBytes, pduIndex);
          break;
          case PDUType.MuxPDU:
          // The switch code returned here is discarded. The call is made only for its effect on
          // the MPDU.
          mpdu.ReadSwitchOfMuxPDU(pduRawBytes, pduIndex);
          break;
          case PDUType.DynamicPDU:
          mpdu.ReadSignalsOfDynamicMuxPDU(pduRawBytes, pduIndex, subPduIndex);
          break;
          case PDUType.StaticPDU:
          mpdu.ReadSignalsOfStaticMuxPDU(pduRawBytes, pduIndex, subPduIndex);
          break;
        default:
          // Unlike the other dispatchers, this one throws for an unhandled PDU type instead of
          // ignoring it.
          throw new ArgumentOutOfRangeException("pduType");
      }
    }

    public int GetPDUSignalCount(string uniqueAbsSchedTimingID, PDUType pduType, int pduIndex, int subPduIndex)
    {
      return GetPDUSignals(uniqueAbsSchedTimingID, pduType, pduIndex, subPduIndex).Count;
    }

    public List<IBusSignal> GetPDUSignals(string uniqueAbsSchedTimingID,
                                          PDUType pduType, int pduIndex, int subPduIndex)
    {
      GetMPDU(uniqueAbsSchedTimingID);
      // get pdu reference
      IBusLPDU pdu = null;
      switch (pduType)
      {
        case PDUType.DynamicPDU:
        // Sub-PDU kinds need both indices. For PDU and MuxPDU, subPduIndex is ignored.
        case PDUType.StaticPDU:  
          pdu = GetSubPDUInMuxPDU(uniqueAbsSchedTimingID, pduType, pduIndex, subPduIndex);
          break;
        case PDUType.PDU:
        case PDUType.MuxPDU:
          pdu = GetPDUInFrame(uniqueAbsSchedTimingID, pduType, pduIndex);
          break;
        default:
          pdu = null;
          break;

      }
      if (pdu != null)
      {
        return pdu.GetAllSignals();
      }
      // A PDU that is missing or out of range yields the shared empty signal list.
      return emptySignalList;
    }

    public int IndexOfActiveDynMuxLPDU(string uniqueAbsSchedTimingID, byte[] muxPDURawBytes, int muxPduIndexInFrame)
    {
      IMPDU mpdu = GetMPDU(uniqueAbsSchedTimingID);
      return mpdu.ReadIndexOfMuxPDU(muxPDURawBytes, muxPduIndexInFrame);
    }

    public ulong SwitchCodeOfActiveDynMuxLPDU(string uniqueAbsSchedTimingID, byte[] muxPDURawBytes,
                                              int muxPduIndexInFrame)
    {
      IMPDU mpdu = GetMPDU(uniqueAbsSchedTimingID);
      return mpdu.ReadSwitchOfMuxPDU(muxPDURawBytes, muxPduIndexInFrame);
    }

    #endregion

    #region Private

    private IFlxChannel GetChannel(bool channelA)
    {
      // true selects channel A and false selects channel B. A channel that was not configured
      // gives null.
      if (channelA)
      {
        if (channels.ContainsKey(FlxChannelType.A))
        {
          return channels[FlxChannelType.A];
        }
      }
      else if (channels.ContainsKey(FlxChannelType.B))
      {
        return channels[FlxChannelType.B];
      }
      return null;
    }

    private IMPDU GetMPDU(string uniqueAbsSchedTimingID)
    {
      IFlxAbsSchedulingTiming trig = GetAbsSchedulingTiming(uniqueAbsSchedTimingID);
      // Any channel type other than A is routed to channel B.
      bool isChannelA = trig.ChannelType == FlxChannelType.A;
      IFlxChannel flxChannel = GetChannel(isChannelA);
      if (flxChannel != null)
      {
        return flxChannel.GetMPDU(uniqueAbsSchedTimingID);
      }
      // Returns null when the timing's channel is not configured. Callers that use the result
      // directly then throw a NullReferenceException.
      return null;
    }  

    private string GetFrameID(string uniqueAbsSchedTimingID)
    {
      return GetAbsSchedulingTiming(uniqueAbsSchedTimingID).FrameRefID;
    }

    private uint GetKey(ushort slotId, byte cycle, bool channelA)
    {
      uint key;
      // The slot takes the low 16 bits and the cycle takes bits 16 to 23. Channel A then sets bit
      // 24. For example, slot 5 and cycle 3 give 0x00030005, and on channel A this becomes
      // 0x01030005. Because cycle is a byte, it never reaches bit 24, so keys for A and B never
      // collide.
      key = (uint) (slotId + (cycle << 16));
      if (channelA)
      {
        unchecked
        {
          key += 0x01000000;
        }
      }
      return key;
    }

    private string TxEcuID(string uniqueAbsSchedTimingID)
    {
      // Resolves the triggering ID to its frame triggering and asks the description for the
      // transmitting ECU reference. A null result is handled by the callers.
      return flxClusterDescr.GetFRAMETRIGGERING_TxECU_REF(GetAbsSchedulingTiming(uniqueAbsSchedTimingID).FrameTriggeringID);
    }

    private List<string> PDUType_REFS(string uniqueAbsSchedTimingID)
    {
      return flxClusterDescr.GetFRAMEType_PDUType_REFS(GetFrameID(uniqueAbsSchedTimingID));
    }

    private List<string> PDU_REFS(string uniqueAbsSchedTimingID)
    {
      return flxClusterDescr.GetFRAMEType_PDU_REFS(GetFrameID(uniqueAbsSchedTimingID));
    }

    #endregion
  }
}
