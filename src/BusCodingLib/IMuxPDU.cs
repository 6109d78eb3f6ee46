using torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding.Interfaces;
using System;
using System.Collections.Generic;

namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Describes the interface of a BusCoding muliplexed frame pdu, which can contain several segments.
    /// Each segment my contain a sub-pdu or a part of a sub PDU.
    /// There will be no check if the segments map to the same pdu to allow
    /// segmented mapping of the subpdus.
    /// </summary>
    public interface IMuxPDU
    {
        #region Query information about the static and dynamic PDUs of this mux container PDU. Or its inner subPDUs may be used as separate method parameters of other methods.
        /// <summary>
        /// Returns a sublist of all dynamic PDUs within this mux container.
        /// </summary>        
        List<IBusLPDU> GetDynamicMuxPDUs();

        /// <summary>
        /// Returns a list of all static PDUs within this mux container.
        /// </summary>        
        List<IBusLPDU> GetStaticMuxPDUs();

        /// <summary>
        /// Returns all frame pdu segments, including the mux container pdu, of this mux pdu. If the segments map to different pdus this could be get by another method.
        /// </summary>
        IMPDUSegment MuxContainerSegment { get; }


        /// <summary>
        /// Returns all dynamic frame pdu segments, including their mux PDUs, of this mux pdu. If the segments map to different pdus this could be get by another method.
        /// </summary>
        List<IMPDUSegment> DynamicMuxSegments { get; }

        /// <summary>
        /// Returns all static frame pdu segments, including their static PDUs, of this mux pdu. If the segments map to different pdus this could be get by another method.
        /// </summary>
        List<IMPDUSegment> StaticMuxSegments { get; }
        #endregion


        #region General information of this mux container PDU

        /// <summary>
        /// Returns the byte length used by all static PDUs. Which is the same for all static PDUs.
        /// A static sub-PDU has the same length for each switch value.
        /// </summary>
        uint StaticMuxSegmentsByteLen { get; }

        /// <summary>
        /// Returns the sum of the byte length in bytes of all PDUs containing the swicth signals.
        /// </summary>
        uint DynamicMuxSegmentsByteLen { get; }

        /// <summary>
        /// Returns the possible switch code values or indexes for the dynamic PDUs.
        /// </summary>
        List<ulong> SwitchCodeValues
        { get; }
        #endregion


        #region Getting signals of this mux container PDU. And their subPDUs may be used as separate method parameters of other methods.

        /// <summary>
        /// Returns the PDU/frame update bit flags for the multiplexed and standard PDUs.
        /// </summary>
        List<IBusSignal> PDUUpdateBitSignals
        { get; }

        /// <summary>
        /// Returns signal update bit flag signals for the multiplexed and standard PDUs.
        /// </summary>
        List<IBusSignal> SignalUpdateBitSignals
        { get; }

        /// <summary>
        /// Returns a flat list of all standard signals of all the standard PDUs as well as all the multiplexed PDUs in this frame PDU.                
        /// </summary>
        List<IBusSignal> StandardSignals
        { get; }

        /// <summary>
        /// Returns a list of all static sub-pdus.
        /// </summary>
        List<MuxStatSubPDU> StaticMuxPDUs
        { get; }

        /// <summary>
        /// Returns a list of all dynamic sub-pdus.
        /// </summary>
        List<MuxDynSubPDU> DynamicMuxPDUs
        { get; }
        #endregion


        /// <summary>
        /// Returns the switching signal of this PDU. Use the
        /// SwitchCodeValues to translate signal values into PDU indices
        /// and inversely.
        /// </summary>
        IBusSignal SwitchSignal
        { get; }

        /// <summary>
        /// Return's the value of the multiplexed pdu switch signal.
        /// </summary>
        ulong SwitchValue
        { get; }

        /// <summary>
        /// Return's the internal StdPDU object.
        /// </summary>          
        StdPDU MuxContainerPDU
        { get; }

        /// <summary>
        /// Get's the index of a switch value. If the value is undefined it return's
        /// the index of the default integer which has to be created in the GUI.
        /// </summary>
        /// <param name="switchCode">The switch value to convert.</param>
        /// <returns>The index o the switch value. Or -1 if it couldn't be found and no default value is given.</returns>
        int SwitchCodeAsIndex(ulong switchCode);

        /// <summary>
        /// Get's the switch code value belonging to a mux (sub)pdu index. 
        /// </summary>        
        /// <param name="index">The (sub)pdu index to convert.</param>
        /// <returns>The switch code value of the index. Or ( if invalid or undefined).</returns>
        ulong IndexAsSwitchCode(int index);

        /// <summary>
        /// Returns the root of a dynamic mux pdu by it's switch code. Will return null, if the switchCode is undefined or does not exist.
        /// </summary>
        MuxDynSubPDU DynamicMuxPDU(ulong switchCode);

        /// <summary>
        /// Adds a static PDU to this mux PDU. For each static switch value there should be an equal
        /// static PDU added! Use the IsHighLowByteOrder properties to switch
        /// between high-low and low-high bit order. This order flag is ignored for all sub pdus.
        /// You can also distribute some static switch values to a new dynamic PDU, and leave the rest static.
        /// </summary>
        /// <param name="lpduName">The name of this PDU.</param>        
        /// <param name="numBytes">The byte lenth of this PDU.</param>
        /// <param name="signals">The signals of this PDU.</param>
        /// <param name="pduUpdateBitSignal">The PDU update bit signal.</param>
        /// <param name="segments">The frame segments addressing this PDU.</param>
        MuxStatSubPDU AddStaticMuxPDU(string lpduName, byte numBytes, IBusSignal[] signals, IBusSignal pduUpdateBitSignal, List<IMPDUSegment> segments);

        /// <summary>
        /// Adds a dynamic PDU to this mux PDU. Foreach dynamic switch value there should be
        /// at least one dynamic PDU defined! Use the IsHighLowByteOrder properties to switch
        /// between high-low and low-high bit order. This order flag is ignored for all sub pdus.
        /// You can also overwrite any static sub pdu, or distribute static switch values to new dynamic PDUs,
        /// which leaves the rest of static switch values static.
        /// </summary>        
        /// <param name="lpduName">The name of this PDU.</param>        
        /// <param name="numBytes">The byte lenth of this PDU.</param>
        /// <param name="switchCode">Registers a static switch as a this dynamic PDU which has to be added to all instances of static subpdus. At the moment it leaves empty array bytes, might have to be overwritten by a PDU update bit later.</param>
        /// <param name="signals">The signals of this PDU.</param>
        /// <param name="pduUpdateBitSignal">The PDU update bit signal.</param>
        /// <param name="segments">The frame segments addressing this PDU.</param>
        MuxDynSubPDU AddFirstDynamicMuxPDU(string lpduName, byte numBytes, ulong switchCode, IBusSignal[] signals, IBusSignal pduUpdateBitSignal, List<IMPDUSegment> segments);

        /// <summary>
        /// Adds a dynamic PDU to this mux PDU. Always create a first instance by AddFirstDynamicMuxPDU() to avoid messed up static PDUs, this function is complementary for more switch code related PDUs then the first one.
        /// The more specific the dynamic instances are the less possibilites the system has to update the static data when there are actually changes done.
        /// If there will be more specific dynamic instances defined or existing static instances changes, the outer specific dynamic instance, e.g. 1 instance of 3 has to have an such io field order or so.
        /// thus the fields match or the data update logic for both data streams usually fails.
        /// </summary>        
        /// <param name="lpduName">The name of this PDU.</param>        
        /// <param name="numBytes">The byte lenth of this PDU.</param>
        /// <param name="switchCode">Ignores a static switch as a this dynamic PDU which has to be added to all instances of static subpdus. At the moment it leaves empty array bytes, might have to be overwritten by a PDU update bit later.</param>
        /// <param name="signals">The signals of this PDU.</param>
        /// <param name="pduUpdateBitSignal">The PDU update bit signal.</param>
        /// <param name="pduInstIsHighLowByteOrder">The byte order of the segment.</param>
        MuxDynSubPDU AddDynamicMuxPDU(string lpduName, byte numBytes, ulong switchCode, IBusSignal[] signals, IBusSignal pduUpdateBitSignal, bool pduInstIsHighLowByteOrder);


        /// <summary>
        /// Tests if the given frame bit position is within any of the segments of the mux pdu.
        /// If so the index of that segment is returned, if not all segments are tested for coverage of
        /// the given bit position, and an index of 0, due to the fact it's going to be static, is returned.
        /// If no segment, static or dynamic ones, cover the given bit position, -1 is returned.
        /// If -1 is returned the given bit position is outside of the Mux-Frame-PDU.
        /// </summary>
        /// <param name="frameBitPos">The frame bit position to test.</param>
        /// <param name="pduBitPos">The PDU / sub PDU bit position which is covered by the segment index.</param>
        /// <returns>If the bit position is covered by any segement, of the pdu, or the pdus switch index or or -1 if neither is the case.</returns>
        bool IsFrameCovered(uint frameBitPos, out uint pduBitPos);

        /// <summary>
        /// Tests if the given pdu bit position is within any of the segments of the mux pdu.
        /// If so the index of that segment is returned, if not all segments are tested for coverage of
        /// the given bit position, and an index of 0, due to the fact it's going to be static, is returned.
        /// If no segment, static or dynamic ones, cover the given bit position, -1 is returned.
        /// If -1 is returned the given bit position is outside of the Mux-Frame-PDU.
        /// </summary>
        /// <param name="pduBitPos">The PDU bit position to test.</param>
        /// <param name="frameBitPos">The corresponding frame bit position to the covered by the segment index.</param>
        /// <returns>If the bit position is covered by any segement, of the pdu, or the pdus switch index or -1 if neither is the case.</returns>
        bool IsPduCovered(uint pduBitPos, out uint frameBitPos);

        /// <summary>
        /// Writes all signals, static and dynamic, to the provided frame data buffer.
        /// </summary>        
        /// <param name="segmentedTXPayload">TX frame payload byte stream, e.g. CANFDRawFrame.Data.</param>        
        void WriteToPayload(byte[] segmentedTXPayload);

        /// <summary>
        /// Reads all signals, static and dynamic, to the provided frame data buffer.
        /// </summary>        
        /// <param name="segmentedRXPayload">RX frame payload byte stream, e.g. CANFDRawFrame.Data.</param>        
        void ReadFromPayload(byte[] segmentedRXPayload);

        /// <summary>
        /// Reads the dynamic PDU raw data of a previously select active dynamic PDU. Each call of another read operation may overwrite the dynamic data depending on the switch.
        /// </summary>        
        /// <param name="segmentedRXPayload">RX frame payload byte stream, e.g. CANFDRawFrame.Data..</param>        
        /// <param name="rawBytes">Read PDU raw data.</param>        
        /// <param name="alloc">Use or allcate Read PDU raw data byte memory.</param>        
        void ReadMuxPDURawBytes(byte[] segmentedRXPayload, out byte[] rawBytes, bool alloc);

        /// <summary>
        /// Reads the dynamic PDU raw data.
        /// </summary>        
        /// <param name="segmentedRXPayload">RX frame payload byte stream, e.g. CANFDRawFrame.Data..</param>
        /// <param name="index">The dynamic mux sub-PDU index.</param>
        /// <param name="rawBytes">Read PDU raw data.</param>
        /// <param name="alloc">Use or allcate Read PDU raw data byte memory.</param>
        void ReadDynamicMuxPDURawBytes(byte[] segmentedRXPayload, int index, out byte[] rawBytes, bool alloc);

        /// <summary>
        /// Reads the dynamic PDU raw data.
        /// </summary>        
        /// <param name="segmentedRXPayload">RX frame payload byte stream, e.g. CANFDRawFrame.Data.</param>
        /// <param name="muxValue">The dynamic mux sub-PDU mux value.</param>
        /// <param name="rawBytes">Read PDU raw data.</param>
        /// <param name="alloc">Use or allcate Read PDU raw data byte memory.</param>
        void ReadDynamicMuxPDURawBytes(byte[] segmentedRXPayload,ulong muxValue, out byte[] rawBytes, bool alloc);

        /// <summary>
        /// Reads the static PDU raw data.
        /// </summary>        
        /// <param name="segmentedRXPayload">RX frame payload byte stream, e.g. CANFDRawFrame.Data.</param>
        /// <param name="index">The static mux sub-PDU index.</param>
        /// <param name="rawBytes">Read Static mux sub-PDU raw data.</param>
        /// <param name="alloc">Use or allcate Read Static mux sub-PDU raw data byte memory.</param>
        void ReadStaticMuxPDURawBytes(byte[] segmentedRXPayload, int index, out byte[] rawBytes, bool alloc);

        /// <summary>
        /// Reads the signals of the recently read PDU raw data of this sub-PDU.
        /// Set the parameter indices accordingly to read signals of an MuxContainer, and/or MuxPDU PDU.
        /// </summary>
        /// <param name="pduRawBytes">The PDU's raw data.</param>        
        /// <param name="index">The sub-PDU's index.</param>
        void ReadSignalsOfStaticMuxPDU(byte[] pduRawBytes, int index);

        /// <summary>
        /// Reads the switch of a given PDU (this Mux-PDU segment) raw data. 
        /// </summary>
        /// <param name="pduRawBytes">this MPDU sub PDU raw data.</param>
        ulong ReadSwitchOfMuxPDU(byte[] pduRawBytes);

        /// <summary>
        /// Reads the PDU Index / Switch Index of this Mux-PDU segment. 
        /// </summary>
        /// <param name="pduRawBytes">this MPDU sub PDU raw data.</param>
        int ReadIndexOfMuxPDU(byte[] pduRawBytes);

        /// <summary>
        /// Reads the signals of the recently read PDU raw data of this sub-PDU.
        /// </summary>
        /// <param name="pduRawBytes">The PDU's raw data.</param>
        /// <param name="index">The sub-PDU's index.</param>
        void ReadSignalsOfDynamicMuxPDU(byte[] pduRawBytes, int index);

        /// <summary>
        /// Reads the signals of the recently read PDU raw data of this sub-PDU.
        /// </summary>
        /// <param name="pduRawBytes">The PDU's raw data.</param>
        /// <param name="muxValue">The sub-PDU's switch value.</param>
        void ReadSignalsOfDynamicMuxPDU(byte[] pduRawBytes, ulong muxValue);
    }
}
