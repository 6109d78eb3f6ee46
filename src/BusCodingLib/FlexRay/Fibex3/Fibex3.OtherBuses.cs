using System;
using System.Xml.Serialization;

namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    // Derived types named in XmlInclude attributes: NM, gateway, MOST and transport-protocol
    // variants of the fx types, each under its own schema namespace.

    [Serializable()]
    [XmlType(TypeName="NM-CLUSTER-TYPE", Namespace="http://www.asam.net/xml/fbx/nm/cannm/asr30")]
    public class NMCLUSTERTYPE2 : NMCLUSTERTYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="NM-CLUSTER-TYPE", Namespace="http://www.asam.net/xml/fbx/nm/frnm/asr30")]
    public class NMCLUSTERTYPE3 : NMCLUSTERTYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="NM-CONFIG-TYPE", Namespace="http://www.asam.net/xml/fbx/nm/asr30")]
    public class NMCONFIGTYPE1 : NMCONFIGTYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="GATEWAY-TYPE", Namespace="http://www.asam.net/xml/fbx/all")]
    public class GATEWAYTYPE1 : GATEWAYTYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="INSTANCE-TYPE", Namespace="http://www.asam.net/xml/fbx/most")]
    public class INSTANCETYPE : COMPOSITETYPE
    {
        [XmlElement("INSTANCE", Order=0)]
        public INSTANCETYPEINSTANCE INSTANCE { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="TP-CHANNEL-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/cantp/asr30")]
    public class TPCHANNELTYPE2 : TPCHANNELTYPE
    {
    }

    // Off the FlexRay path: schema-shaped classes that other classes declare as members.

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/lin", TypeName="SPEEDSPEEDRANGE")]
    public class SPEEDSPEEDRANGE
    {
        [XmlElement("LOWER-LIMIT", Order=0)]
        public ulong LOWERLIMIT { get; set; }

        [XmlElement("UPPER-LIMIT", Order=1)]
        public ulong UPPERLIMIT { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/lin", TypeName="CAPABILITYVOLTAGERANGE")]
    public class CAPABILITYVOLTAGERANGE
    {
        [XmlElement("LOWER-LIMIT", Order=0)]
        public double LOWERLIMIT { get; set; }

        [XmlElement("UPPER-LIMIT", Order=1)]
        public double UPPERLIMIT { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/lin", TypeName="CAPABILITYTEMPERATURERANGE")]
    public class CAPABILITYTEMPERATURERANGE
    {
        [XmlElement("LOWER-LIMIT", Order=0)]
        public double LOWERLIMIT { get; set; }

        [XmlElement("UPPER-LIMIT", Order=1)]
        public double UPPERLIMIT { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/lin", TypeName="INITIALNAD")]
    public class INITIALNAD
    {
        [XmlElement("INITIAL-NAD-RANGE", typeof(INITIALNADINITIALNADRANGE), Order=0)]
        [XmlElement("INITIAL-NAD-LIST", typeof(INITIALNADINITIALNADLIST), Order=0)]
        public object Item { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="COMPOSITETYPEECUREFS")]
    public class COMPOSITETYPEECUREFS
    {
        [XmlElement("ECU-REF", Order=0)]
        public ECUREF[] ECUREF { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="COMPOSITETYPEPDUREFS")]
    public class COMPOSITETYPEPDUREFS
    {
        [XmlElement("PDU-REF", Order=0)]
        public PDUREFCollection PDUREF { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="COMPOSITETYPESIGNALREFS")]
    public class COMPOSITETYPESIGNALREFS
    {
        [XmlElement("SIGNAL-REF", Order=0)]
        public SIGNALREF[] SIGNALREF { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="COMPOSITETYPEFUNCTIONREFS")]
    public class COMPOSITETYPEFUNCTIONREFS
    {
        [XmlElement("FUNCTION-REF", Order=0)]
        public FUNCTIONREFCollection FUNCTIONREF { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/most", TypeName="SERVICEPORTTYPEFUNCTIONREFS")]
    public class SERVICEPORTTYPEFUNCTIONREFS
    {
        [XmlElement("FUNCTION-REF", Namespace="http://www.asam.net/xml/fbx", Order=0)]
        public FUNCTIONREFCollection FUNCTIONREF { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/tp/asr30", TypeName="TPCONNECTIONTYPETPNODETXREFS")]
    public class TPCONNECTIONTYPETPNODETXREFS
    {
        [XmlElement("TP-NODE-REF", Order=0)]
        public TPNODEREFCollection TPNODEREF { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="CASE", Namespace="http://www.asam.net/xml/fbx/most")]
    public class CASE
    {
        [XmlElement("SHORT-NAME", Namespace="http://www.asam.net/xml", Order=0)]
        public string SHORTNAME { get; set; }

        [XmlElement("LONG-NAME", Namespace="http://www.asam.net/xml", Order=1)]
        public LONGNAMECollection LONGNAME { get; set; }

        [XmlElement("DESC", Namespace="http://www.asam.net/xml", Order=2)]
        public DESCCollection DESC { get; set; }

        [XmlElement("LOWER-LIMIT", Order=3)]
        public CASELOWERLIMIT LOWERLIMIT { get; set; }

        [XmlElement("UPPER-LIMIT", Order=4)]
        public INTERVALTYPE UPPERLIMIT { get; set; }

        [XmlElement("SIGNAL-REF", Namespace="http://www.asam.net/xml/fbx", Order=5)]
        public SIGNALREF SIGNALREF { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="EVENT-CONTROLLED-TIMING-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class EVENTCONTROLLEDTIMINGTYPE
    {
        [XmlElement("DEBOUNCE-TIME-RANGE", Order=0)]
        public TIMERANGETYPE DEBOUNCETIMERANGE { get; set; }

        [XmlElement("FINAL-REPETITIONS", Order=1)]
        public ushort FINALREPETITIONS { get; set; }

        [XmlIgnore()]
        public bool FINALREPETITIONSSpecified { get; set; }

        [XmlElement("DESC", Namespace="http://www.asam.net/xml", Order=2)]
        public DESCCollection DESC { get; set; }

        [XmlElement("MANUFACTURER-EXTENSION", Order=3)]
        public MANUFACTUREREVENTCONTROLLEDTIMINGEXTENSION MANUFACTUREREXTENSION { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="REQUEST-CONTROLLED-TIMING-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class REQUESTCONTROLLEDTIMINGTYPE
    {
        [XmlElement("RESPONSE-TIME-RANGE", Order=0)]
        public TIMERANGETYPE RESPONSETIMERANGE { get; set; }

        [XmlElement("DESC", Namespace="http://www.asam.net/xml", Order=1)]
        public DESCCollection DESC { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="TIME-RANGE-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class TIMERANGETYPE
    {
        [XmlElement("VALUE", DataType="duration", Order=0)]
        public string VALUE { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="EXECUTE-CONDITION-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class EXECUTECONDITIONTYPE
    {
        [XmlElement("SYSTEM-TRIGGER", Order=0)]
        public SYSTEMTRIGGERCollection SYSTEMTRIGGER { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="NM-NODE-TYPE", Namespace="http://www.asam.net/xml/fbx/nm/asr30")]
    public class NMNODETYPE
    {
        [XmlElement("NODE-ID", Order=0)]
        public byte NODEID { get; set; }

        [XmlAttribute("ID", DataType="ID")]
        public string ID { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="SIGNAL-GROUP-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class SIGNALGROUPTYPE : NAMEDELEMENTTYPE
    {
        [XmlArray("SIGNAL-REFS", Order=0)]
        [XmlArrayItem("SIGNAL-REF", IsNullable=false)]
        public SIGNALREF[] SIGNALREFS { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="SIGNAL-TRIGGER", Namespace="http://www.asam.net/xml/fbx")]
    public class SIGNALTRIGGER
    {
        [XmlElement("SIGNAL-INSTANCE-REF", Order=0)]
        public SIGNALINSTANCEREF SIGNALINSTANCEREF { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/all", TypeName="OPTIONALPDUTRIGGERINGREFTYPEDEFAULTBYTEVALUES")]
    public class OPTIONALPDUTRIGGERINGREFTYPEDEFAULTBYTEVALUES
    {
        [XmlElement("DEFAULT-BYTE-VALUE", Order=0)]
        public byte[] DEFAULTBYTEVALUE { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/most", TypeName="ELEMENTSIZE")]
    public class ELEMENTSIZE
    {
        [XmlElement("BIT-LENGTH", Namespace="http://www.asam.net/xml", Order=0)]
        public uint BITLENGTH { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="CONFIGURABLE-FRAME-TYPE", Namespace="http://www.asam.net/xml/fbx/lin")]
    public class CONFIGURABLEFRAMETYPE
    {
        [XmlElement("FRAME-TRIGGERING-REF", Namespace="http://www.asam.net/xml/fbx", Order=0)]
        public FRAMETRIGGERINGREF FRAMETRIGGERINGREF { get; set; }

        [XmlElement("MESSAGE-ID", Order=1)]
        public ushort MESSAGEID { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="ORDERED-CONFIGURABLE-FRAME-TYPE", Namespace="http://www.asam.net/xml/fbx/lin")]
    public class ORDEREDCONFIGURABLEFRAMETYPE
    {
        [XmlElement("FRAME-TRIGGERING-REF", Namespace="http://www.asam.net/xml/fbx", Order=0)]
        public FRAMETRIGGERINGREF FRAMETRIGGERINGREF { get; set; }

        [XmlElement("POSITION", Order=1)]
        public byte POSITION { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="ORDERED-FRAME-TYPE", Namespace="http://www.asam.net/xml/fbx/lin")]
    public class ORDEREDFRAMETYPE
    {
        [XmlElement("FRAME-TRIGGERING-REF", Namespace="http://www.asam.net/xml/fbx", Order=0)]
        public FRAMETRIGGERINGREF FRAMETRIGGERINGREF { get; set; }

        [XmlElement("POSITION", Order=1)]
        public byte POSITION { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="ORDERED-PID-TYPE", Namespace="http://www.asam.net/xml/fbx/lin")]
    public class ORDEREDPIDTYPE
    {
        [XmlElement("PID", Order=0)]
        public byte PID { get; set; }

        [XmlElement("POSITION", Order=1)]
        public byte POSITION { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="EXPANSIVE-MAPPING-TYPE", Namespace="http://www.asam.net/xml/fbx/all")]
    public class EXPANSIVEMAPPINGTYPE
    {
        [XmlElement("SOURCE", Order=0)]
        public EXPANSIVEMAPPINGTYPESOURCE SOURCE { get; set; }

        [XmlElement("TARGET-SNIPPET", Order=1)]
        public SNIPPETTYPE TARGETSNIPPET { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="SNIPPET-MAPPING-TYPE", Namespace="http://www.asam.net/xml/fbx/all")]
    public class SNIPPETMAPPINGTYPE
    {
        [XmlElement("SOURCE-SNIPPET", Order=0)]
        public SNIPPETTYPE SOURCESNIPPET { get; set; }

        [XmlElement("TARGET-SNIPPET", Order=1)]
        public SNIPPETTYPE TARGETSNIPPET { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="PDU-MAPPING-TYPE", Namespace="http://www.asam.net/xml/fbx/all")]
    public class PDUMAPPINGTYPE
    {
        [XmlElement("SOURCE", Order=0)]
        public OPTIONALPDUTRIGGERINGREFTYPE SOURCE { get; set; }

        [XmlElement("TARGET", Order=1)]
        public OPTIONALPDUTRIGGERINGREFTYPE TARGET { get; set; }

        [XmlElement("SIGNAL-MAPPINGS", typeof(PDUMAPPINGTYPESIGNALMAPPINGS), Order=2)]
        [XmlElement("OPTIMISED-MAPPINGS", typeof(PDUMAPPINGTYPEOPTIMISEDMAPPINGS), Order=2)]
        public object Item { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="FUNC-PORT-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class FUNCPORTTYPE
    {
        [XmlElement("DESC", Namespace="http://www.asam.net/xml", Order=0)]
        public DESCCollection DESC { get; set; }

        [XmlElement("SIGNAL-INSTANCE-REF", Order=1)]
        public SIGNALINSTANCEREF[] SIGNALINSTANCEREF { get; set; }

        [XmlAttribute("ID", DataType="ID")]
        public string ID { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="PORT-REQ-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class PORTREQTYPE
    {
        [XmlElement("PORT-REFS", Order=0)]
        public PORTREFS PORTREFS { get; set; }

        [XmlElement("DESC", Namespace="http://www.asam.net/xml", Order=1)]
        public DESCCollection DESC { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="PDU-REQ-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class PDUREQTYPE
    {
        [XmlElement("SENDER", Order=0)]
        public PDUREQDIRECTIONTYPE SENDER { get; set; }

        [XmlElement("RECEIVER", Order=1)]
        public PDUREQDIRECTIONTYPE RECEIVER { get; set; }
    }
}
