using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding.Interfaces;

namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Describes the interface for a multiplexed frame coding. The protocol data unit has one or more IMPDUSegment which are internally
    /// mapped to the PDU, which can themselves be standard PDUs or multiplexed. Therefore, a IMPDU can conceptually contain standard and multiplexed container PDUs.
    /// </summary>
    public interface IMPDU
    {
        /// <summary>
        /// Returns the overall byte length of the frame.
        /// </summary>
        uint FrameByteLen { get; }

        /// <summary>
        /// Returns the unique frame triggering ID of this PDU/frame
        /// </summary>
        string UniqueFrameTriggeringID { get; }

        /// <summary>
        /// Returns the PDU/frame update bit flags for the multiplexed and standard PDUs.
        /// </summary>
        List<IBusSignal> PDUUpdateBitSignals { get; }

        /// <summary>
        /// Returns signal update bit flag signals for the multiplexed and standard PDUs.
        /// </summary>
        List<IBusSignal> SignalUpdateBitSignals { get; }

        /// <summary>
        /// Returns a flat list of all standard signals of this PDU, which are mapped the the frame directly, and the multiplexed and standard PDUs.                
        /// </summary>
        List<IBusSignal> StandardSignals { get; }

        /// <summary>
        /// Returns the standard PDUs directly within the frame. This may be signal containers (StdSignalPDU), or mux containers (StdMuxFramePDU) and others or all signals are contained directly within the frame.
        /// </summary>
        List<StdPDU> SignalPDUs { get; }

        /// <summary>
        /// Returns an IBusLPDUs of MuxPDU splitted by index into failable (all dynamic PDUs) and non-failable PDUs for fast handling the according PDU at runtime, e.g. when assigning 
        /// specific signals to safety configurations.
        /// OR:
        /// Returns a MuxPDU which may contain static and dynamic PDUs.
        /// </summary>
        List<IMuxPDU> MuxPDUs { get; }

        /// <summary>
        /// Returns the MuxPDU at the specified index. Will return null if the specified index is not valid. Use MuxPDUs property to get the count.
        /// </summary>
        /// <param name="muxPduIndex">The according mux pdu index.</param>
        /// <returns>The MuxPDU object at the mux pdu index.</returns>
        IMuxPDU GetMuxPDU(int muxPduIndex);

        /// <summary>
        /// Returns a list of all standard PDUs return a sublist of all the standard PDUs within this PDU. 
        /// This is a subset of the mux and standard PDUs.
        /// This can contain PDUs with ONLY other containers as subPDUs like the.
        /// </summary>        
        List<IBusLPDU> GetStdPDUs();

        /// <summary>
        /// Returns a sublist of all standard PDUs which are containers for other PDUs.
        /// This is a subset of all standard PDUs.
        /// </summary>        
        List<IBusLPDU> GetMuxContainerPDUs();

        /// <summary>
        /// Returns a sublist of all dynamic PDUs used by the according mux container.
        /// </summary>
        /// <param name="muxPduIndex">The according mux container PDU index.</param>        
        List<IBusLPDU> GetDynamicMuxPDUs(int muxPduIndex);

        /// <summary>
        /// Returns a sublist of all static PDUs used by the according mux container.
        /// </summary>
        /// <param name="muxPduIndex">The according mux container PDU index.</param>        
        List<IBusLPDU> GetStaticMuxPDUs(int muxPduIndex);

        /// <summary>
        /// Adds a new multiplexed container. May contain static and dynamic PDUs.
        /// </summary>
        /// <param name="muxPDUName">The name of this PDU.</param>
        /// <param name="muxPDUByteLen">The byte lenth of the container. Must align with the largest muxed PDU.</param>        
        /// <param name="switchName">The name of the switch signal.</param>
        /// <param name="startBit">The bit position where this switch is going to be inserted into the frame.</param>
        /// <param name="switchBitLen">The bit length of the switch signal within the frame, PDU or subPDU.</param>
        /// <param name="isHighLowByteOrder">Byte order is the switch if HighLow byteorder.</param>
        /// <param name="isHighLowBitOrder">Bit order is the switch if HighLow bitorder.</param>
        /// <param name="switchBitCounting">Bit numbering order for start bit LSB0 or MSB0 byte order.</param>        
        /// <param name="pduInstStartBit">The start bit of the PDU this PDU instance may be included into the superior PDU or Frame.</param>
        /// <param name="pduBitLen">The actual bit length of the PDU mapped to the container.</param>
        /// <param name="pduInstIsHighLowByteOrder">The byte order this PDU(instance) may be included into the superior PDU or Frame.</param>
        /// <param name="pduInstBitCounting">The bit numbering order this PDU(instance) may be included into the superior PDU or Frame.</param>
        /// <param name="pduUpdateBitSignal">The signaldata of the PDU PDU.</param>
        /// <returns>The added PDU</returns>
        IMuxPDU AddMuxPDU(string muxPDUName, uint muxPDUByteLen, string switchName, uint startBit, byte switchBitLen,
        bool isHighLowByteOrder, bool isHighLowBitOrder, BitCountingType switchBitCounting, uint pduInstStartBit,
        uint pduBitLen, bool pduInstIsHighLowByteOrder, BitCountingType pduInstBitCounting, IBusSignal pduUpdateBitSignal);

        /// <summary>
        /// This method is used one of the overloaded methods, which add a PDU to standard PDU/frame.
        /// If the overloaded method doesn't add the PDU to the root or a sub PDU, the current PDU will be added to the frame.
        /// To avoid duplicates, the method verifies if the new PDU isn't part of any other PDU.
        /// </summary>
        /// <param name="lpduName">The name of the newly added PDU.</param>
        /// <param name="isHighLowBitOrder"> True if the signals is in the high low order, otherwise false.</param>
        /// <param name="numBytes">The number of bytes for the newly added PDU.</param>
        /// <param name="signals">The array of signals which should be mapped to the newly added PDU.</param>
        /// <param name="pduUpdateBitSignal">The update bit signal of the newly added PDU.</param>
        /// <param name="pduInstStartBit">The start bit of the PDU this PDU instance may be included into the superior PDU or Frame.</param>
        /// <param name="pduInstIsHighLowByteOrder">The byte order this PDU(instance) may be included into the superior PDU or Frame.</param>
        /// <param name="pduInstBitCounting">The bit numbering order this PDU(instance) may be included into the superior PDU or Frame.</param>
        /// <returns>The added PDU.</returns>
        StdPDU AddPDU(string lpduName, bool isHighLowBitOrder, byte numBytes, IBusSignal[] signals, IBusSignal pduUpdateBitSignal, uint pduInstStartBit, bool pduInstIsHighLowByteOrder, BitCountingType pduInstBitCounting);

        /// <summary>
        /// Writes the values of all the signals map to this PDU in the byte array. It concerns also mux PDUs and all their subPDUs.
        /// </summary>
        /// <param name="segmentedTXPayload">The target raw data.</param>
        void WriteToPayload(byte[] segmentedTXPayload);

        /// <summary>
        /// Reads the values of all the signals map to this PDU from the byte array. It concerns also mux PDUs and all their subPDUs.
        /// </summary>
        /// <param name="segmentedRXPayload">The target raw data.</param>
        void ReadFromPayload(byte[] segmentedRXPayload);
        
        /// <summary>
        /// Reads all signal PDUs from the raw data. They are read in the order of their index.<para>
        /// In case there are no signal PDUs in this frame, the method does nothing.</para>
        /// </summary>
        /// <param name="segmentedRXPayload">Frame's raw data.</param>
        /// <param name="index">Index of the signal PDU we are interested in; optional parameter, will be 0 if not specified.<para>
        /// It will read the raw data of all signal PDUs in case the index isn't specified.</para></param>
        /// <param name="rawBytes">Output- Dynamically generated memory which contains the readSignal PDU raw bytes, use as parameter to decode the signals of the output.</param>
        /// <param name="alloc">Flag for the input- Dynamically generated memory or allocate existing recycled memory which contains the read signal PDU raw bytes.</param>
        void ReadSignalPDURawBytes(byte[] segmentedRXPayload, int index, out byte[] rawBytes, bool alloc);

        /// <summary>
        /// Reads all mux PDUs from the raw data. They are read in the order of their index.<para>
        /// In case there are no mux PDUs (invalid mux PDU indexes), the method does nothing.</para>
        /// 
        /// </summary>
        /// <param name="segmentedRXPayload">Frame's raw data.</param>
        /// <param name="muxPduIndex">Index of the mux PDU we are interested in; optional parameter, will be 0 if not specified.<para>
        /// It will read the raw data of all mux PDUs in case the index isn't specified.</para></param>
        /// <param name="rawBytes">Output- Dynamically generated memory which contains the readMux PDU raw bytes, use as parameter to decode the signals of the output.</param>        
        /// <param name="alloc">Flag for the input- Dynamically generated memory or allocate existing recycled memory which contains the read mux PDU raw bytes.</param>        
        void ReadMuxPDURawBytes(byte[] segmentedRXPayload, int muxPduIndex, out byte[] rawBytes, bool alloc);

        /// <summary>
        /// Reads all static PDU's raw data from the specified mux PDU. They are read in the order of their index.<para>
        /// In case there are no static PDUs in given mux PDU, the method does nothing.</para>
        /// </summary>
        /// <param name="segmentedRXPayload">Frame's raw data.</param>
        /// <param name="muxPduIndex">The index of the mux PDU the static PDUs are interested in; optional parameter, will be 0 if not specified.<para>
        /// It will read the raw data of all static PDUs in mux PDU in case the index isn't specified.</para>
        /// </param>
        /// /// <param name="index">Index of the static PDU we are interested in; optional parameter, will be 0 if not specified.<para>
        /// It will read the raw data of all static PDUs in case the index isn't specified.</para></param>
        /// <param name="rawBytes">Output- Dynamically generated memory which contains the read static mux PDU raw bytes, use as parameter to decode the signals of the output.</param>        
        /// <param name="alloc">Flag for the input- Dynamically generated memory or allocate existing recycled memory which contains the read static mux PDU raw bytes.</param>        
        void ReadStaticMuxPDURawBytes(byte[] segmentedRXPayload, int muxPduIndex, int index, out byte[] rawBytes, bool alloc);

        /// <summary>
        /// Reads dynamic PDU raw data from a mux PDU according to the given mux value.<para>
        /// This method searches through all containers in the mux PDU for the dynamic PDU with the given mux value,
        /// then it reads the raw data of the found PDU.</para>
        /// </summary>
        /// <param name="segmentedRXPayload">Frame's raw data.</param>
        /// <param name="muxPduIndex">The index of the mux PDU the static PDUs are interested in.</param>
        /// <param name="muxValue">The mux value we are searching for.</param>
        /// <param name="rawBytes"> Output-Dynamically generated memory which contains the dynamic mux PDU raw bytes, use as Dynamically generated memory which contains to decode the signals of the output.</param>
        /// <param name="alloc">Flag for the input- Dynamically generated memory or allocate existing recycled memory which contains the read dynamic mux PDU raw bytes.</param>        
        void ReadDynamicMuxPDURawBytes(byte[] segmentedRXPayload, int muxPduIndex, ulong muxValue, out byte[] rawBytes, bool alloc);

        /// <summary>
        /// This method is a combination of the two previous methods, so you can specify the index among, this method will first extract the from the
        /// raw data all the MUX PDUs in the order they're added to the frame. After that this method will go through all the MUX PDU extracting 
        /// all the dynamic PDUs, taking their switch values as the index they coded.
        /// </summary>
        /// <param name="segmentedRXPayload">Frame's raw data.</param>
        /// <param name="muxPduIndex">The index of the MUX PDU this dynamic PDU belongs to.</param>
        /// <param name="index">The index of the dynamic PDU we are interested in.</param>
        /// <param name="rawBytes">Output- The raw bytes read from the frame; contains the raw data.</param>
        /// <param name="alloc">Flag for the input- Dynamically generated memory or allocate existing recycled memory which contains the read dynamic mux PDU raw bytes.</param>        
        void ReadDynamicMuxPDURawBytes(byte[] segmentedRXPayload, int muxPduIndex, int index, out byte[] rawBytes, bool alloc);

        /// <summary>
        /// Extracts the PDU raw data of a specified signal PDU.
        /// </summary>
        /// <param name="pduRawBytes">Frame's raw data.</param>
        /// <param name="index">The index of the signal PDU within the frame the signals are interested.</param>
        void ReadSignalsOfSignalPDU(byte[] pduRawBytes, int index);

        /// <summary>
        /// Extracts the PDU raw data of a specified static PDU.
        /// </summary>
        /// <param name="statPDURawBytes">StdPDU's raw data byte container.</param>
        /// <param name="muxPduIndex">The index of the mux PDU within the frame the static PDU belongs to.</param>
        /// <param name="index">The index of the static PDU within the mux PDU the signals are interested.</param>
        void ReadSignalsOfStaticMuxPDU(byte[] statPDURawBytes, int muxPduIndex, int index);

        /// <summary>
        /// Reads the value of the switch of the dynamic PDUs from a raw data of a mux PDU.
        /// </summary>
        /// <param name="muxPDURawBytes">Raw data of the mux PDU obtained by ReadMuxPDU(s) methods.</param>
        /// <param name="muxPduIndex">The index of the mux PDU within the frame.</param>
        /// <returns>The value of the switch signal (its index within the dynamic PDU list).</returns>
        ulong ReadSwitchOfMuxPDU(byte[] muxPDURawBytes, int muxPduIndex);

        /// <summary>
        /// This method extracts the signals of a dynamic PDU, extracting their values from the raw data of a previusly read dynamic PDU raw
        /// bytes.<para>
        /// This method doesn't search through the mux PDUs for the dynamic PDU with the specific mux value, but calls the ReadDynamicMuxPDURawBytes
        /// method to obtain the raw data of the mux PDU the dynamic PDU is mapped to.</para>
        /// </summary>
        /// <param name="dynPDURawBytes">The static PDU raw data. Note: The raw data has to be read previously by ReadDynamicMuxPDURawBytes method!</param>
        /// <param name="muxPduIndex">The index of the frame's mux PDU the dynamic PDU to which belongs.</param>
        /// <param name="muxValue">The mux value, or which is used to perform the switch; used to extract the index of the dynamic PDU to be 
        /// read from the mux PDU raw bytes.</param>
        void ReadSignalsOfDynamicMuxPDU(byte[] dynPDURawBytes, int muxPduIndex, ulong muxValue);

        /// <summary>
        /// Reads the index of the dynamic PDU the mux PDU has selected.
        /// </summary>
        /// <param name="muxPDURawBytes">MUX PDU raw data byte container.</param>
        /// <param name="muxPduIndex">The index of the MUX PDU within the frame.</param>
        /// <returns>The index of the selected dynamic PDU.</returns>
        int ReadIndexOfMuxPDU(byte[] muxPDURawBytes, int muxPduIndex);

        /// <summary>
        /// This method extracts the signals of a dynamic PDU, extracting their values from the raw data of a previously read dynamic PDU raw
        /// bytes.<para>This method searches for the index of the dynamic PDU within the mux PDU the dynamic PDU is mapped to. After that is calls the
        /// ReadSignalsOfDynamicMuxPDU method to read the signal values of the dynamic PDU.</para>
        /// </summary>
        /// <param name="dynPDURawBytes">The static PDU raw data. Note: The raw data of the static PDU must be read previously by calling the ReadDynamicMuxPDURawBytes method!</param>
        /// <param name="muxPduIndex">The index of the frame's mux PDU the dynamic PDU belongs to.</param>
        /// <param name="indexOfActiveDynPDU">Represents the index for the dynamic PDU to be read.</param>
        void ReadSignalsOfDynamicMuxPDU(byte[] dynPDURawBytes, int muxPduIndex, int indexOfActiveDynPDU);
    }
}
