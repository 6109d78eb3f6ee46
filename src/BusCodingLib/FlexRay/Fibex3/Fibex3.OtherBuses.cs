/*
 * Maps to memberless classes the NM, gateway, MOST, transport-protocol and LIN types that a FIBEX
 * file can contain but the FlexRay reading leaves aside. Having no members of their own, these
 * classes let XmlSerializer accept each such element or xsi:type and skip its children instead of
 * failing on an unknown type. A derived class still reads whatever members its base class
 * declares.
 */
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

    /// <summary>
    /// NMCLUSTERTYPE2 and NMCLUSTERTYPE3 both map NM-CLUSTER-TYPE. Their two NM namespaces keep the
    /// qualified names apart, so an xsi:type under either namespace resolves to exactly one class.
    /// </summary>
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

    /// <summary>
    /// GATEWAYTYPE1 maps the GATEWAY-TYPE of the all namespace onto GATEWAYTYPE, so only the
    /// members of that base class are read.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="GATEWAY-TYPE", Namespace="http://www.asam.net/xml/fbx/all")]
    public class GATEWAYTYPE1 : GATEWAYTYPE
    {
    }

    /// <summary>
    /// INSTANCETYPE maps the MOST INSTANCE-TYPE onto COMPOSITETYPE, so it reads only what that base
    /// class declares.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="INSTANCE-TYPE", Namespace="http://www.asam.net/xml/fbx/most")]
    public class INSTANCETYPE : COMPOSITETYPE
    {
    }

    /// <summary>
    /// TPCHANNELTYPE2 is the CAN transport-protocol variant of TP-CHANNEL-TYPE. Its namespace tells
    /// it apart from other channel types with the same local name.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="TP-CHANNEL-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/cantp/asr30")]
    public class TPCHANNELTYPE2 : TPCHANNELTYPE
    {
    }

    // Off the FlexRay path: types other classes declare as members; their content is not read.

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/lin", TypeName="SPEEDSPEEDRANGE")]
    public class SPEEDSPEEDRANGE
    {
    }

    /// <summary>
    /// The LIN range and address types here are mapped only so that the members declaring them
    /// deserialize. A non-null instance records only that its element appeared.
    /// </summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/lin", TypeName="CAPABILITYVOLTAGERANGE")]
    public class CAPABILITYVOLTAGERANGE
    {
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/lin", TypeName="CAPABILITYTEMPERATURERANGE")]
    public class CAPABILITYTEMPERATURERANGE
    {
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/lin", TypeName="INITIALNAD")]
    public class INITIALNAD
    {
    }

    /// <summary>
    /// The four composite reference list types keep none of their references. A composite read
    /// through them ends up with empty markers for its ECU, PDU, signal and function references.
    /// </summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="COMPOSITETYPEECUREFS")]
    public class COMPOSITETYPEECUREFS
    {
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="COMPOSITETYPEPDUREFS")]
    public class COMPOSITETYPEPDUREFS
    {
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="COMPOSITETYPESIGNALREFS")]
    public class COMPOSITETYPESIGNALREFS
    {
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="COMPOSITETYPEFUNCTIONREFS")]
    public class COMPOSITETYPEFUNCTIONREFS
    {
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/most", TypeName="SERVICEPORTTYPEFUNCTIONREFS")]
    public class SERVICEPORTTYPEFUNCTIONREFS
    {
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/tp/asr30", TypeName="TPCONNECTIONTYPETPNODETXREFS")]
    public class TPCONNECTIONTYPETPNODETXREFS
    {
    }

    [Serializable()]
    [XmlType(TypeName="CASE", Namespace="http://www.asam.net/xml/fbx/most")]
    public class CASE
    {
    }

    [Serializable()]
    [XmlType(TypeName="EVENT-CONTROLLED-TIMING-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class EVENTCONTROLLEDTIMINGTYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="REQUEST-CONTROLLED-TIMING-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class REQUESTCONTROLLEDTIMINGTYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="TIME-RANGE-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class TIMERANGETYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="EXECUTE-CONDITION-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class EXECUTECONDITIONTYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="NM-NODE-TYPE", Namespace="http://www.asam.net/xml/fbx/nm/asr30")]
    public class NMNODETYPE
    {
    }

    /// <summary>
    /// Deriving from NAMEDELEMENTTYPE keeps the SHORT-NAME, LONG-NAME, DESC and ID of a signal
    /// group, even though nothing else of it is read.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="SIGNAL-GROUP-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class SIGNALGROUPTYPE : NAMEDELEMENTTYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="SIGNAL-TRIGGER", Namespace="http://www.asam.net/xml/fbx")]
    public class SIGNALTRIGGER
    {
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/all", TypeName="OPTIONALPDUTRIGGERINGREFTYPEDEFAULTBYTEVALUES")]
    public class OPTIONALPDUTRIGGERINGREFTYPEDEFAULTBYTEVALUES
    {
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/most", TypeName="ELEMENTSIZE")]
    public class ELEMENTSIZE
    {
    }

    /// <summary>
    /// The LIN frame and PID types from here on are item types of the matching collection classes.
    /// A collection of them holds one empty instance per element, so it gives the element count but
    /// no content.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CONFIGURABLE-FRAME-TYPE", Namespace="http://www.asam.net/xml/fbx/lin")]
    public class CONFIGURABLEFRAMETYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="ORDERED-CONFIGURABLE-FRAME-TYPE", Namespace="http://www.asam.net/xml/fbx/lin")]
    public class ORDEREDCONFIGURABLEFRAMETYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="ORDERED-FRAME-TYPE", Namespace="http://www.asam.net/xml/fbx/lin")]
    public class ORDEREDFRAMETYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="ORDERED-PID-TYPE", Namespace="http://www.asam.net/xml/fbx/lin")]
    public class ORDEREDPIDTYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="EXPANSIVE-MAPPING-TYPE", Namespace="http://www.asam.net/xml/fbx/all")]
    public class EXPANSIVEMAPPINGTYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="SNIPPET-MAPPING-TYPE", Namespace="http://www.asam.net/xml/fbx/all")]
    public class SNIPPETMAPPINGTYPE
    {
    }

    /// <summary>
    /// The expansive, snippet and PDU mapping types likewise only give their collections an item
    /// class. A mapping's content is dropped, but its place in the list is kept.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="PDU-MAPPING-TYPE", Namespace="http://www.asam.net/xml/fbx/all")]
    public class PDUMAPPINGTYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="FUNC-PORT-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class FUNCPORTTYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="PORT-REQ-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class PORTREQTYPE
    {
    }

    /// <summary>
    /// The port requirement and PDU requirement types, like the function port type above, serve
    /// only as collection items, and each instance carries nothing beyond its presence.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="PDU-REQ-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class PDUREQTYPE
    {
    }
}
