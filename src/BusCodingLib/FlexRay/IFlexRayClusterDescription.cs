using System.Collections.Generic;
using torneTec.BusNavigator.Monitoring.DataService.Data;

namespace torneTec.BusCodingLib.FlexRay
{
    /// <summary>
    /// Used to interpret the parser results regarding a given cluster. This is a virtual interface that hides the actual parser. It is not designed to be an all-embracing parser interface
    /// but to support BusNavigator data service implementations for FlexRay. 
    /// 
    /// You may put your custom cluster parser implementation below the IProbeConfigActor interface and register an instance of your implementation using the IProbeConfigActor.ClusterDescription member. If
    /// you choose to do this you might however run into trouble with the data service implementation provided with this library.
    /// </summary>
    public interface IFlexRayClusterDescription
    {
        /// <summary>
        /// The path to the FIBEX XML file
        /// </summary>
        string FibexXMLFileName { get; }
        
        /// <summary>
        /// Identifier of the cluster project
        /// </summary>
        string ProjectID { get; }
        
        /// <summary>
        /// Identifier of the cluster
        /// </summary>
        string ClusterID { get; }

        /// <summary>
        /// Number of FlexRay clusters contained in the current cluster project. Usually there is only one FlexRay cluster but the structures oftenly allow for multiple pieces.
        /// </summary>
        byte GetNumClusters { get; }
        
        /// <summary>
        /// Returns the first bit the bit counting is used to decode SDUs in a frame
        /// </summary>
        BitCountingType GetBitCountingForPDUInFRAME_AUX();

        /// <summary>
        /// Returns the first bit the bit counting is used to decode SIGNALs in a SDU
        /// </summary>
        BitCountingType GetBitCountingForDataInPDU_AUX(bool isHighLowByteOrder);
        
        /// <summary>
        /// CYCLE * 1000 / NUMBEROFSTATICSLOTS in µs
        /// </summary>
        ushort GetCLUSTERType_Slot_µs_AUX();

        /// <summary>
        /// Returns true in case the cluster is described to make use of high-low byte ordering
        /// </summary>
        bool GetCLUSTERType_IS_HIGHLOWBITORDER();

        /// <summary>
        /// [µs]
        /// </summary>
        ushort GetCLUSTERType_MACROTICK();
        
        /// <summary>
        /// [µs]
        /// </summary>
        ushort GetCLUSTERType_STATICSLOT();
        
        /// <summary>
        /// Count of static slots in one cycle; the divisor of the slot-length figure, so a value of
        /// zero leaves that figure undefined.
        /// </summary>
        ushort GetCLUSTERType_NUMBEROFSTATICSLOTS();
        /// <summary>
        /// [µs]
        /// </summary>
        ushort GetCLUSTERType_CYCLE();
        
        /// <summary>
        /// Payload length shared by all static-slot frames of the cluster.
        /// </summary>
        byte GetCLUSTERType_PAYLOADLENGTHSTATIC();
        /// <summary>
        /// Short name of the cluster as given in the description file.
        /// </summary>
        string GetCLUSTERType_SHORTNAME();
        

        /// <summary>
        /// Channel identifiers of the cluster; each can be passed to GetCHANNELType to learn
        /// whether it is channel A or B.
        /// </summary>
        List<string> GetCHANNELType_REFS();
        FlxChannelType GetCHANNELType(string channelID);


        /// <summary>
        /// ECU identifiers; each is the idRef accepted by the other ECU getters.
        /// </summary>
        List<string> GetECUType_REFs();
        string GetECUType_SHORTNAME(string idRef);
        /// <summary>
        /// Controllers of one ECU; each entry is an idRef for GetControllerType_SHORTNAME.
        /// </summary>
        List<string> GetECUType_CONTROLLER_REFs(string idRef);

        /// <summary>
        /// All ECUs are allowed to receive all frames transmitted on the cluster in this implementation. Hence in general all PDUs are contained in the list.
        /// </summary>
        List<string> GetECUTypeIncludedPduTypeREFS(string ecuID, string channelID, string frameTrigID, bool rx);

        /// <summary>
        /// Signal references of one PDU as seen from one ECU, channel and frame triggering, for the
        /// receive or the transmit side.
        /// </summary>
        List<string> GetPDUTypeIncludedSignalREFS(string ecuID, string channelID, string frameTrigID, string pduTypeID, bool rx);


        string GetControllerType_SHORTNAME(string idRef);

        /// <summary>
        /// Frame triggering identifiers on one channel; these are the idRef values for the
        /// FRAMETRIGGERING getters.
        /// </summary>
        List<string> GetCHANNEL_FRAMETRIGGERINGType_REFS(string channelID);
        /// <summary>
        /// Highest slot number used by any frame triggering on the channel.
        /// </summary>
        ushort GetCHANNEL_FRAMETRIGGERINGType_MaxUsedSlot(string channelID);
        
        /// <summary>
        /// The transmitting ECU of a FRAME
        /// </summary>
        string GetFRAMETRIGGERING_TxECU_REF(string idRef);

        /// <summary>
        /// One particular receiving ECU of a FRAME. This is a placeholder implementation as normally multiple receiving ECUs have to be considered.
        /// </summary>
        string GetFRAMETRIGGERING_RxECU_REF(string idRef);


        /// <summary>
        /// The frame a triggering sends; a triggering is resolved through both its own id and its
        /// channel.
        /// </summary>
        string GetFRAMETRIGGERINGType_FRAMEREF(string idRef, string channelID);
        
        /// <summary>
        /// A frame triggering may hold several absolute timings; the timing getters below take an
        /// index from zero up to this count minus one.
        /// </summary>
        int GetFRAMETRIGGERINGType_NUM_ABSSCHEDULINGTIMINGS(string idRef, string channelID);
        ushort GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_SLOTID(string idRef, string channelID, int timingIndex);
        /// <summary>
        /// True selects the cycle counter form; false selects the base cycle and repetition pair.
        /// Only the chosen form carries a meaningful value.
        /// </summary>
        bool GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_USES_CYCLECOUNTER(string idRef, string channelID, int timingIndex);
        short GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_CYCLECOUNTER(string idRef, string channelID, int timingIndex);
        short GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_BASECYCLE(string idRef, string channelID, int timingIndex);
        short GetFRAMETRIGGERINGType_ABSSCHEDULINGTIMING_CYCLEREPETITION(string idRef, string channelID, int timingIndex);

        
        /// <summary>
        /// Frame length in bytes; PDU positions within the frame are given in bits.
        /// </summary>
        uint GetFRAMEType_BYTELENGTH(string idRef);
        List<string> GetFRAMEType_PDU_REFS(string idRef);
        List<string> GetFRAMEType_PDUType_REFS(string idRef);
        string GetFRAMEType_SHORTNAME(string idRef);

        /// <summary>
        /// Resolves a PDU instance within a frame to its PDU type; the instance id is only unique
        /// together with the frame type id.
        /// </summary>
        string GetFRAMEType_PDU_PDUTypeREF(string frameTypeID, string idRef);
        ushort GetFRAMEType_PDU_BITPOSITION(string frameTypeID, string idRef);
        /// <summary>
        /// Position of the update bit of the PDU; read it only when the matching Specified getter
        /// returns true.
        /// </summary>
        uint GetFRAMEType_PDU_PDUUPDATEBITPOSITION(string frameTypeID, string idRef);
        bool GetFRAMEType_PDU_IS_HIGHLOWBYTEORDER(string frameTypeID, string idRef);
        bool GetFRAMEType_PDU_PDUUPDATEBITPOSITIONSpecified(string frameTypeID, string idRef);

        string GetPDUType_SHORTNAME(string idRef);
        uint GetPDUType_BYTELENGTH(string idRef);
        /// <summary>
        /// Tells whether the PDU lists signal instances; check before asking for its signals.
        /// </summary>
        bool GetPDUType_HAS_SIGNALINSTANCES(string idRef);
        /// <summary>
        /// Multiplexer PDUs are read through the MUXPDUType getters rather than as plain signal
        /// lists.
        /// </summary>
        bool GetPDUType_IS_MULTIPLEXERTYPE(string idRef);
        List<string> GetPDUType_SIGNALS(string idRef);

        /// <summary>
        /// Resolves a signal instance within a PDU to its signal type; the instance id is only
        /// unique together with the PDU type id.
        /// </summary>
        string GetPDUType_SIGNAL_SIGNALTYPEREF(string pduTypeID, string idRef);
        ushort GetPDUType_SIGNAL_BITPOSITION(string pduTypeID, string idRef);
        /// <summary>
        /// Position of the signal's update bit; read it only when the matching Specified getter
        /// returns true.
        /// </summary>
        uint GetPDUType_SIGNAL_SIGNALUPDATEBITPOSITION(string pduTypeID, string idRef);
        bool GetPDUType_SIGNAL_IS_HIGHLOWBYTEORDER(string pduTypeID, string idRef);
        bool GetPDUType_SIGNAL_SIGNALUPDATEBITPOSITIONSpecified(string pduTypeID, string idRef);

        bool GetMUXPDUType_SWITCH_ISHIGHLOWBYTEORDER(string idRef);
        /// <summary>
        /// The switch field whose value selects which switched PDU occupies the dynamic part.
        /// </summary>
        uint GetMUXPDUType_SWITCH_BITLENGTH(string idRef);
        ushort GetMUXPDUType_SWITCH_BITPOSITION(string idRef);
        string GetMUXPDUType_SWITCH_SHORTNAME(string idRef);

        /// <summary>
        /// Switch value that activates the given switched PDU; a payload is matched by comparing
        /// its switch field with this code.
        /// </summary>
        ulong GetMUXPDUType_SWITCHEDPDU_SWITCHCODE(string idRef, string idSwitchedRef);
        string GetMUXPDUType_SWITCHEDPDU_PDUTypeREF(string idRef, string idSwitchedRef);
        List<string> GetMUXPDUType_SWITCHEDPDU_REFS(string idRef);


        /// <summary>
        /// The dynamic part may be split into segments; segment indexes run from zero up to this
        /// count minus one.
        /// </summary>
        int GetMUXPDUType_DYNAMICPART_NUM_SEGMENTS(string idRef);
        bool GetMUXPDUType_DYNAMICPART_SEGMENT_ISHIGHLOWBYTEORDER(string idRef, int segmentIndex);
        uint GetMUXPDUType_DYNAMICPART_SEGMENT_BITLENGTH(string idRef, int segmentIndex);
        ushort GetMUXPDUType_DYNAMICPART_SEGMENT_BITPOSITION(string idRef, int segmentIndex);
        ushort GetMUXPDUType_DYNAMICPART_SEGMENT_SEQUENCENUMBER(string idRef, int segmentIndex);

        /// <summary>
        /// Only when this returns true do the STATICPART getters describe anything.
        /// </summary>
        bool GetMUXPDUType_HAS_STATICPART(string idRef);
        string GetMUXPDUType_STATICPART_PDUREF(string idRef);
        string GetMUXPDUType_STATICPART_PDUTypeREF(string idRef);

        int GetMUXPDUType_STATICPART_NUM_SEGMENTS(string idRef);
        bool GetMUXPDUType_STATICPART_SEGMENT_ISHIGHLOWBYTEORDER(string idRef, int segmentIndex);
        uint GetMUXPDUType_STATICPART_SEGMENT_BITLENGTH(string idRef, int segmentIndex);
        ushort GetMUXPDUType_STATICPART_SEGMENT_BITPOSITION(string idRef, int segmentIndex);
        ushort GetMUXPDUType_STATICPART_SEGMENT_SEQUENCENUMBER(string idRef, int segmentIndex);

        /// <summary>
        /// The identifier of the CODING for the SIGNALTYPE with ID idRef
        /// </summary>
        string GetSIGNALType_CODINGREF(string idRef);

        /// <summary>
        /// Short name of the signal type.
        /// </summary>
        string GetSIGNALType_SHORTNAME(string idRef);


        // CODINGType
        uint GetCODINGType_BITLENGTH(string idRef);
        /// <summary>
        /// A coding may hold several computation methods; the COMPUMETHOD getters take an index
        /// from zero up to this count minus one.
        /// </summary>
        int GetCODINGType_NUM_COMPUMETHODS(string idRef);

        /// <summary>
        /// The category decides which of the scale values below apply, such as constants or
        /// numerator and denominator coefficients.
        /// </summary>
        BusCoding.BusCodingCompuMethod GetCODINGType_COMPUMETHOD_CATEGORY(string idRef, int compuMethodIndex);

        bool GetCODINGType_COMPUMETHOD_HAS_UNITREF(string idRef, int compuMethodIndex);
        string GetCODINGType_COMPUMETHOD_UNITREF(string idRef, int compuMethodIndex);
        int GetCODINGType_COMPUMETHOD_NUM_PHYSCONSTRS(string idRef, int compuMethodIndex);

        /// <summary>
        /// Physical constraints limit the value after conversion; internal constraints limit the
        /// raw coded value.
        /// </summary>
        BusCodingInterval.BusCodingValidity GetCODINGType_COMPUMETHOD_PHYSCONSTR_VALIDITY(string idRef, int compuMethodIndex, int constraintIndex);
        BusCodingInterval.BusCodingIntervalType GetCODINGType_COMPUMETHOD_PHYSCONSTR_LOWERLIMIT_INTERVALTYPE(string idRef, int compuMethodIndex, int constraintIndex);
        BusCodingInterval.BusCodingIntervalType GetCODINGType_COMPUMETHOD_PHYSCONSTR_UPPERLIMIT_INTERVALTYPE(string idRef, int compuMethodIndex, int constraintIndex);
        /// <summary>
        /// Limit values come back as object, because their type follows the coded or physical data
        /// type of the coding.
        /// </summary>
        object GetCODINGType_COMPUMETHOD_PHYSCONSTR_LOWERLIMIT_VALUE(string idRef, int compuMethodIndex, int constraintIndex);
        object GetCODINGType_COMPUMETHOD_PHYSCONSTR_UPPERLIMIT_VALUE(string idRef, int compuMethodIndex, int constraintIndex);

        int GetCODINGType_COMPUMETHOD_NUM_INTERNALCONSTRS(string idRef, int compuMethodIndex);

        BusCodingInterval.BusCodingValidity GetCODINGType_COMPUMETHOD_INTERNALCONSTRS_VALIDITY(string idRef, int compuMethodIndex, int constraintIndex);
        BusCodingInterval.BusCodingIntervalType GetCODINGType_COMPUMETHOD_INTERNALCONSTRS_LOWERLIMIT_INTERVALTYPE(string idRef, int compuMethodIndex, int constraintIndex);
        BusCodingInterval.BusCodingIntervalType GetCODINGType_COMPUMETHOD_INTERNALCONSTRS_UPPERLIMIT_INTERVALTYPE(string idRef, int compuMethodIndex, int constraintIndex);
        object GetCODINGType_COMPUMETHOD_INTERNALCONSTRS_LOWERLIMIT_VALUE(string idRef, int compuMethodIndex, int constraintIndex);
        object GetCODINGType_COMPUMETHOD_INTERNALCONSTRS_UPPERLIMIT_VALUE(string idRef, int compuMethodIndex, int constraintIndex);

        int GetCODINGType_COMPUMETHOD_NUM_COMPUSCALES(string idRef, int compuMethodIndex);

        BusCodingInterval.BusCodingIntervalType GetCODINGType_COMPUMETHOD_COMPUSCALE_LOWERLIMIT_INTERVALTYPE(string idRef, int compuMethodIndex, int compuScaleIndex);
        BusCodingInterval.BusCodingIntervalType GetCODINGType_COMPUMETHOD_COMPUSCALE_UPPERLIMIT_INTERVALTYPE(string idRef, int compuMethodIndex, int compuScaleIndex);
        object GetCODINGType_COMPUMETHOD_COMPUSCALE_LOWERLIMIT_VALUE(string idRef, int compuMethodIndex, int compuScaleIndex);
        object GetCODINGType_COMPUMETHOD_COMPUSCALE_UPPERLIMIT_VALUE(string idRef, int compuMethodIndex, int compuScaleIndex);

        /// <summary>
        /// Fixed result of a scale that maps a raw interval to one constant.
        /// </summary>
        object GetCODINGType_COMPUMETHOD_COMPUSCALE_COMPUCONST(string idRef, int compuMethodIndex, int compuScaleIndex);

        int GetCODINGType_COMPUMETHOD_COMPUSCALE_NUM_NUMERATORCOEFFS(string idRef, int compuMethodIndex, int compuScaleIndex);
        int GetCODINGType_COMPUMETHOD_COMPUSCALE_NUM_DENOMINATORCOEFFS(string idRef, int compuMethodIndex, int compuScaleIndex);
        
        /// <summary>
        /// Coefficients of a rational scale, numerator over denominator, indexed from zero up to
        /// the counts above minus one.
        /// </summary>
        object GetCODINGType_COMPUMETHOD_COMPUSCALE_NUMERATORCOEFF(string idRef, int compuMethodIndex, int compuScaleIndex, int coeffIndex);
        object GetCODINGType_COMPUMETHOD_COMPUSCALE_DENOMINATORCOEFF(string idRef, int compuMethodIndex, int compuScaleIndex, int coeffIndex);
        
        /// <summary>
        /// Short name of one computation method of the coding.
        /// </summary>
        string GetCODINGType_COMPUMETHOD_SHORTNAME(string idRef, int compuMethodIndex);

        /// <summary>
        /// The coded type describes the raw bits; the physical type describes the converted value.
        /// </summary>
        BusCoding.BusCodingDataType GetCODINGType_CODEDTYPE(string idRef);
        BusCoding.BusCodingDataType GetCODINGType_PHYSICALTYPE(string idRef);

        // UNITType
        string GetUNIT_DISPLAYNAME(string idRef);
    }
}
