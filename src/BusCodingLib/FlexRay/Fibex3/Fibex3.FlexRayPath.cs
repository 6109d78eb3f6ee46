/*
 * Maps for XmlSerializer the FIBEX types through which a FlexRay frame is described. A frame lists
 * PDU instances; a PDU holds either signal instances or a multiplexer with static and dynamic
 * parts; and signals point to codings whose computation methods carry constants, rational
 * coefficients and scale constraints. Choice elements land in object members or in array members,
 * where the runtime type or a parallel name array records which element was read. Optional value
 * members are paired with a Specified flag, and classes with no members accept their element but
 * drop its content.
 */
using System;
using System.Xml.Serialization;

namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    /// <summary>
    /// A FlexRay channel (xsi:type="flexray:CHANNEL-TYPE"): the fx channel plus its channel name.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CHANNEL-TYPE", Namespace="http://www.asam.net/xml/fbx/flexray")]
    public class CHANNELTYPE2 : CHANNELTYPE
    {
        /// <summary>
        /// Sharing the base's CHANNEL-TYPE name is allowed because the namespace makes the
        /// qualified name differ. FLEXRAY-CHANNEL-NAME is written after all the elements the base
        /// class maps.
        /// </summary>
        [XmlElement("FLEXRAY-CHANNEL-NAME", Order=0)]
        public CHANNELTYPEFLEXRAYCHANNELNAME FLEXRAYCHANNELNAME { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="CONNECTOR-TYPE", Namespace="http://www.asam.net/xml/fbx/flexray")]
    public class CONNECTORTYPE1 : CONNECTORTYPE
    {
    }

    /// <summary>
    /// An absolute FlexRay timing: the slot and either a cycle counter or a base cycle with a
    /// repetition. Items and ItemsElementName are parallel arrays.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="ABSOLUTELY-SCHEDULED-TIMING-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class ABSOLUTELYSCHEDULEDTIMINGTYPE
    {
        /// <summary>
        /// SLOTID is kept as a string, so the slot number is neither parsed nor range-checked
        /// during deserialization.
        /// </summary>
        [XmlElement("SLOT-ID", Order=0)]
        public string SLOTID { get; set; }

        /// <summary>
        /// The element name of each value decides what the value means. For example, reading
        /// BASE-CYCLE 1 and then CYCLE-REPETITION 4 gives Items {1, 4}. It also puts the enum
        /// values for those two names at the same indexes of ItemsElementName.
        /// </summary>
        [XmlElement("BASE-CYCLE", typeof(short), Order=1)]
        [XmlElement("CYCLE-COUNTER", typeof(short), Order=1)]
        [XmlElement("CYCLE-REPETITION", typeof(short), Order=1)]
        [XmlChoiceIdentifier("ItemsElementName")]
        public short[] Items { get; set; }

        /// <summary>
        /// XmlIgnore keeps this array from becoming an element of its own. The serializer fills it
        /// while reading and consults it while writing to name each Items entry. Code that builds
        /// Items must therefore fill this array in step, index for index.
        /// </summary>
        [XmlElement("ItemsElementName", Order=2)]
        [XmlIgnore()]
        public ItemsChoiceType1[] ItemsElementName { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="RELATIVELY-SCHEDULED-TIMING-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class RELATIVELYSCHEDULEDTIMINGTYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="FRAME-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    [XmlInclude(typeof(SPORADICFRAMETYPE))]
    [XmlInclude(typeof(UNCONDITIONALFRAMETYPE))]
    public class FRAMETYPE : REVISEDELEMENTTYPE
    {
        /// <summary>
        /// BYTE-LENGTH is parsed as uint, so a negative or non-numeric value makes deserialization
        /// throw instead of yielding a default.
        /// </summary>
        [XmlElement("BYTE-LENGTH", Order=0)]
        public uint BYTELENGTH { get; set; }

        /// <summary>
        /// The property holds the FRAME-TYPE child element; it is named FRAMETYPE1 because a C#
        /// member cannot share the name of its class.
        /// </summary>
        [XmlElement("FRAME-TYPE", Order=1)]
        public FRAMETYPE1 FRAMETYPE1 { get; set; }

        /// <summary>
        /// If the PDU-INSTANCES wrapper is absent, this property stays null.
        /// </summary>
        [XmlArray("PDU-INSTANCES", Order=2)]
        [XmlArrayItem("PDU-INSTANCE", IsNullable=false)]
        public PDUINSTANCETYPECollection PDUINSTANCES { get; set; }
    }

    /// <summary>
    /// A PDU: its length and type, and either signal instances or a multiplexer in Item.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="PDU-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class PDUTYPE : REVISEDELEMENTTYPE
    {
        [XmlElement("BYTE-LENGTH", Order=0)]
        public uint BYTELENGTH { get; set; }

        [XmlElement("PDU-TYPE", Order=1)]
        public PDUTYPE1 PDUTYPE1 { get; set; }

        /// <summary>
        /// When reading, the element name decides the class: SIGNAL-INSTANCES gives a
        /// SIGNALINSTANCES and MULTIPLEXER gives a MULTIPLEXERTYPE. Item stays null if neither
        /// element appears. When writing, the runtime class picks the element name, and an object
        /// of any other class makes serialization fail, so readers type-test Item before using it.
        /// </summary>
        [XmlElement("SIGNAL-INSTANCES", typeof(SIGNALINSTANCES), Order=2)]
        [XmlElement("MULTIPLEXER", typeof(MULTIPLEXERTYPE), Order=2)]
        public object Item { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="SIGNALINSTANCES")]
    public class SIGNALINSTANCES
    {
        /// <summary>
        /// XmlElement on the collection means each SIGNAL-INSTANCE child is passed to Add directly,
        /// with no inner wrapper element.
        /// </summary>
        [XmlElement("SIGNAL-INSTANCE", Order=0)]
        public SIGNALINSTANCETYPECollection SIGNALINSTANCE { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="MULTIPLEXER-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class MULTIPLEXERTYPE
    {
        [XmlElement("SWITCH", Order=0)]
        public SWITCH SWITCH { get; set; }

        [XmlElement("DYNAMIC-PART", Order=1)]
        public MULTIPLEXERTYPEDYNAMICPART DYNAMICPART { get; set; }

        [XmlElement("STATIC-PART", Order=2)]
        public MULTIPLEXERTYPESTATICPART STATICPART { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="MULTIPLEXERTYPEDYNAMICPART")]
    public class MULTIPLEXERTYPEDYNAMICPART
    {
        [XmlArray("SEGMENT-POSITIONS", Order=0)]
        [XmlArrayItem("SEGMENT-POSITION", IsNullable=false)]
        public SEGMENTPOSITIONSSEGMENTPOSITION[] SEGMENTPOSITIONS { get; set; }

        [XmlArray("SWITCHED-PDU-INSTANCES", Order=1)]
        [XmlArrayItem("SWITCHED-PDU-INSTANCE", IsNullable=false)]
        public SWITCHEDPDUINSTANCESSWITCHEDPDUINSTANCE[] SWITCHEDPDUINSTANCES { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="MULTIPLEXERTYPESTATICPART")]
    public class MULTIPLEXERTYPESTATICPART
    {
        [XmlArray("SEGMENT-POSITIONS", Order=0)]
        [XmlArrayItem("SEGMENT-POSITION", IsNullable=false)]
        public SEGMENTPOSITIONSSEGMENTPOSITION[] SEGMENTPOSITIONS { get; set; }

        /// <summary>
        /// Only one static PDU instance is mapped. It uses the generic instance base, so just its
        /// PDU-REF and ID are read.
        /// </summary>
        [XmlElement("STATIC-PDU-INSTANCE", Order=1)]
        public GENERICPDUINSTANCETYPE STATICPDUINSTANCE { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="SIGNAL-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    [XmlInclude(typeof(ARRAYSIGNALTYPE))]
    [XmlInclude(typeof(ACCESSRESTRICTIONSIGNALTYPE))]
    [XmlInclude(typeof(STRUCTURESIGNALTYPE))]
    public class SIGNALTYPE : REVISEDELEMENTTYPE
    {
        /// <summary>
        /// When DEFAULT-VALUE is absent, DEFAULTVALUE stays 0 and DEFAULTVALUESpecified stays
        /// false. A stated default of 0 can only be told apart from no default by checking the
        /// flag. When writing, the element is emitted only if the flag is true.
        /// </summary>
        [XmlElement("DEFAULT-VALUE", Order=0)]
        public double DEFAULTVALUE { get; set; }

        [XmlIgnore()]
        public bool DEFAULTVALUESpecified { get; set; }

        [XmlElement("CODING-REF", Order=1)]
        public CODINGREF CODINGREF { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="CONNECTORTYPEINPUTS")]
    public class CONNECTORTYPEINPUTS
    {
        [XmlElement("INPUT-PORT", Order=0)]
        public ECUPORTTYPE[] Items { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="ECUPORTTYPEINCLUDEDPDUS")]
    public class ECUPORTTYPEINCLUDEDPDUS
    {
        [XmlElement("INCLUDED-PDU", Order=0)]
        public INCLUDEDPDUTYPE[] INCLUDEDPDU { get; set; }
    }

    /// <summary>
    /// With no members, this type records only presence. A member of this type is non-null when its
    /// element was in the file and null when it was not.
    /// </summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="ECUPORTTYPECOMPLETEFRAME")]
    public class ECUPORTTYPECOMPLETEFRAME
    {
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="INCLUDEDSIGNALS")]
    public class INCLUDEDSIGNALS
    {
        [XmlElement("INCLUDED-SIGNAL", Order=0)]
        public INCLUDEDSIGNALTYPECollection INCLUDEDSIGNAL { get; set; }
    }

    [Serializable()]
    [XmlType(TypeName="INCLUDED-SIGNAL-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class INCLUDEDSIGNALTYPE
    {
        [XmlElement("SIGNAL-INSTANCE-REF", Order=0)]
        public SIGNALINSTANCEREF SIGNALINSTANCEREF { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/flexray", TypeName="KEYSLOTUSAGE")]
    public class KEYSLOTUSAGE
    {
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml", TypeName="PHYSICALTYPE")]
    public class PHYSICALTYPE
    {
        /// <summary>
        /// Form Qualified makes this attribute namespace-qualified, unlike the plain ID attribute
        /// of NAMEDELEMENTTYPE. BASEDATATYPESpecified tells an absent attribute apart from the
        /// enum's default value.
        /// </summary>
        [XmlAttribute("BASE-DATA-TYPE", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public PHYSICALTYPEBASEDATATYPE BASEDATATYPE { get; set; }

        [XmlIgnore()]
        public bool BASEDATATYPESpecified { get; set; }
    }

    /// <summary>ho:COMPU-CONST: a numeric value (V) or a text (VT).</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml", TypeName="COMPUSCALECOMPUCONST")]
    public class COMPUSCALECOMPUCONST
    {
        /// <summary>
        /// Item holds a double for V and a string for VT, so callers type-test it. V text that does
        /// not parse as a double makes deserialization fail.
        /// </summary>
        [XmlElement("V", typeof(double), Order=0)]
        [XmlElement("VT", typeof(string), Order=0)]
        public object Item { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml", TypeName="COMPUMETHODCOMPUINTERNALTOPHYSCOMPUDEFAULTVALUE")]
    public class COMPUMETHODCOMPUINTERNALTOPHYSCOMPUDEFAULTVALUE
    {
    }

    /// <summary>ho:COMPU-RATIONAL-COEFFS: the numerator and denominator coefficients (ho:V).</summary>
    [Serializable()]
    [XmlType(TypeName="COMPU-RATIONAL-COEFFS", Namespace="http://www.asam.net/xml")]
    public class COMPURATIONALCOEFFS
    {
        /// <summary>
        /// Each list sits in its own wrapper element, with one V child per coefficient. For
        /// example, a COMPU-NUMERATOR holding V 0 and V 0.5 gives COMPUNUMERATOR {0, 0.5}, in
        /// document order.
        /// </summary>
        [XmlArray("COMPU-NUMERATOR", Order=0)]
        [XmlArrayItem("V")]
        public DoubleCollection COMPUNUMERATOR { get; set; }

        [XmlArray("COMPU-DENOMINATOR", Order=1)]
        [XmlArrayItem("V")]
        public DoubleCollection COMPUDENOMINATOR { get; set; }
    }

    /// <summary>ho:SCALE-CONSTR: a validity for the interval between the two limits.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml", TypeName="SCALECONSTRTYPESCALECONSTR")]
    public class SCALECONSTRTYPESCALECONSTR
    {
        [XmlElement("LOWER-LIMIT", Order=0)]
        public INTERVALTYPE LOWERLIMIT { get; set; }

        [XmlElement("UPPER-LIMIT", Order=1)]
        public INTERVALTYPE UPPERLIMIT { get; set; }

        /// <summary>
        /// VALIDITY has no Specified flag, so it is always written. If it was never set, the enum's
        /// default value is written.
        /// </summary>
        [XmlAttribute("VALIDITY")]
        public VALIDITY VALIDITY { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="IDENTIFIER")]
    public class IDENTIFIER
    {
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="DIAGNOSTICADDRESSES")]
    public class DIAGNOSTICADDRESSES
    {
    }
}
