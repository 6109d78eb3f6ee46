using System.Collections.Generic;
using torneTec.BusNavigator.Monitoring.DataService.Data;

namespace torneTec.BusCodingLib.FlexRay
{
    /// <summary>
    /// Decodes captured frames; each call is keyed by the unique timing id built from slot, cycle
    /// and channel.
    /// </summary>
    public interface IFlxDecoding
    {
        /// <summary>
        /// The cluster's short name according to the original definition in the FIBEX description
        /// </summary>
        string ClusterShortName { get; }

        /// <summary>
        /// Builds the key the other members expect from a captured slot, 6-bit cycle and channel;
        /// pass false for channel B.
        /// </summary>
        string GetUniqueAbsSchedTimingID(ushort slotId, byte cycle, bool channelA);

        IFlxAbsSchedulingTiming GetAbsSchedulingTiming(string uniqueAbsSchedTimingID);

        string GetTxEcuShortName(string uniqueAbsSchedTimingID);
        string GetTxControllerShortName(string uniqueAbsSchedTimingID);

        string GetFrameShortName(string uniqueAbsSchedTimingID);
        /// <summary>
        /// Tells whether the frame is sent in a dynamic slot rather than a static one.
        /// </summary>
        bool GetFrameIsInDynamicSlot(string uniqueAbsSchedTimingID);

        /// <summary>
        /// Returns the number of PDUs in the frame in case only components of the indicated type are counted.
        /// </summary>
        int GetPDUsInFrameCount(string uniqueAbsSchedTimingID, torneTec.BusNavigator.Monitoring.DataService.Data.PDUType pduType);

        /// <summary>
        /// Gets all instances of PDUs with the indicated type in the frame. All instances of the given PHYSICALPDUTYPE in the FRAMEREF are considered.
        /// </summary>
        List<IBusLPDU> GetPDUsInFrame(string uniqueAbsSchedTimingID, torneTec.BusNavigator.Monitoring.DataService.Data.PDUType pduType);

        /// <summary>
        /// Gets the PDU with index indexInFrame. The object may be of the type IBusLPDU, IBusLSignal or IBusLMuxPDU.
        /// </summary>
        IBusLPDU GetPDUInFrame(string uniqueAbsSchedTimingID, torneTec.BusNavigator.Monitoring.DataService.Data.PDUType pduType, int indexInFrame);

        /// <summary>
        /// MUX PDUs have a static part and at least one sub PDU in the dynamic part.
        /// </summary>
        List<IBusLPDU> GetSubPDUsInMuxPDU(string uniqueAbsSchedTimingID, torneTec.BusNavigator.Monitoring.DataService.Data.PDUType pduType, int muxPduIndexInFrame);
        /// <summary>
        /// Count of the list GetSubPDUsInMuxPDU returns; subPduIndex values run from zero up to
        /// this count minus one.
        /// </summary>
        int GetSubPDUsInMuxPDUCount(string uniqueAbsSchedTimingID, torneTec.BusNavigator.Monitoring.DataService.Data.PDUType pduType, int muxPduIndexInFrame);
        IBusLPDU GetSubPDUInMuxPDU(string uniqueAbsSchedTimingID, torneTec.BusNavigator.Monitoring.DataService.Data.PDUType pduType, int muxPduIndexInFrame, int subPduIndex);


        /// <summary>
        /// Counts the signals of one PDU, or of one sub-PDU of a multiplexer PDU when subPduIndex
        /// selects one.
        /// </summary>
        int GetPDUSignalCount(string uniqueAbsSchedTimingID, torneTec.BusNavigator.Monitoring.DataService.Data.PDUType pduType, int pduIndex, int subPduIndex);
        List<IBusSignal> GetPDUSignals(string uniqueAbsSchedTimingID, torneTec.BusNavigator.Monitoring.DataService.Data.PDUType pduType, int pduIndex, int subPduIndex);
        /// <summary>
        /// Decodes the signal values from bytes already cut out of the frame by GetPDURawBytes.
        /// </summary>
        void ReadPDUSignals(string uniqueAbsSchedTimingID, byte[] pduRawBytes, torneTec.BusNavigator.Monitoring.DataService.Data.PDUType pduType, int pduIndex, int subPduIndex);
        /// <summary>
        /// Cuts one PDU or sub-PDU out of the frame bytes using its bit position in the
        /// description.
        /// </summary>
        void GetPDURawBytes(string uniqueAbsSchedTimingID, byte[] frameRawBytes, torneTec.BusNavigator.Monitoring.DataService.Data.PDUType pduType, int pduIndex, int subPduIndex, out byte[] pduRawBytes);

        /// <summary>
        /// Decodes all PDUs of one captured frame in a single call.
        /// </summary>
        void DecodeFramePayload(string uniqueAbsSchedTimingID, byte[] frameRawBytes);

        /// <summary>
        /// Reads the switch field from the mux PDU bytes and returns the index of the sub-PDU it
        /// selects.
        /// </summary>
        int IndexOfActiveDynMuxLPDU(string uniqueAbsSchedTimingID, byte[] muxPDURawBytes, int muxPduIndexInFrame);
        /// <summary>
        /// Returns the switch value read from the mux PDU bytes, to be compared with the codes of
        /// the switched PDUs.
        /// </summary>
        ulong SwitchCodeOfActiveDynMuxLPDU(string uniqueAbsSchedTimingID, byte[] muxPDURawBytes, int muxPduIndexInFrame);
    }
}
