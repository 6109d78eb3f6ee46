/*
 * Maps the top of a FIBEX 3 document onto classes read by XmlSerializer. FIBEX is the root, and
 * its PROCESSING-INFORMATION and ELEMENTS children lead down to the unit specification, codings,
 * ECUs, frames and signals. Several classes here have no members, so their elements are accepted
 * but everything inside them is skipped on reading. Element names and namespaces must match the
 * document exactly, because the serializer matches elements by both.
 */
using System;
using System.Xml.Serialization;

namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    /// <summary>
    /// The root element of a FIBEX 3 file. Its children come in the schema's order.
    /// </summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="FIBEX")]
    [XmlRoot("FIBEX", Namespace="http://www.asam.net/xml/fbx", IsNullable=false)]
    public class FIBEX
    {
        [XmlElement("PROJECT", Order=0)]
        public PROJECTTYPE PROJECT { get; set; }

        [XmlElement("PROTOCOLS", Order=1)]
        public PROTOCOLS PROTOCOLS { get; set; }

        [XmlElement("ELEMENTS", Order=2)]
        public ELEMENTS ELEMENTS { get; set; }

        [XmlElement("PROCESSING-INFORMATION", Order=3)]
        public PROCESSINGINFORMATION PROCESSINGINFORMATION { get; set; }

        [XmlElement("REQUIREMENTS", Order=4)]
        public REQUIREMENTS REQUIREMENTS { get; set; }

        /// <summary>
        /// VERSION is an attribute, so it takes no Order; attributes are matched by name wherever
        /// they stand on the element.
        /// </summary>
        [XmlAttribute("VERSION")]
        public VERSIONTYPE VERSION { get; set; }
    }

    /// <summary>
    /// Adds nothing of its own; PROJECT carries whatever NAMEDELEMENTTYPE maps, under the schema
    /// type name PROJECT-TYPE.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="PROJECT-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class PROJECTTYPE : NAMEDELEMENTTYPE
    {
    }

    /// <summary>
    /// No members, so all content under PROTOCOLS is read past and dropped.
    /// </summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="PROTOCOLS")]
    public class PROTOCOLS
    {
    }

    /// <summary>
    /// PROCESSING-INFORMATION: the unit specification and the codings.
    /// </summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="PROCESSINGINFORMATION")]
    public class PROCESSINGINFORMATION
    {
        /// <summary>
        /// UNIT-SPEC lives in the ASAM base namespace (the ho: prefix), not in the fbx namespace of
        /// its parent; without this Namespace the element would not be matched and UNITSPEC would
        /// stay null.
        /// </summary>
        [XmlElement("UNIT-SPEC", Namespace="http://www.asam.net/xml", Order=0)]
        public UNITSPEC UNITSPEC { get; set; }

        /// <summary>
        /// CODINGS is the wrapper element, and each CODING inside it becomes one item;
        /// IsNullable=false means null items are left out rather than written as nil elements.
        /// </summary>
        [XmlArray("CODINGS", Order=1)]
        [XmlArrayItem("CODING", IsNullable=false)]
        public CODINGTYPECollection CODINGS { get; set; }
    }

    /// <summary>
    /// ho:UNIT-SPEC. UNITS carries no Order, so it is read wherever it stands among the other
    /// children (physical dimensions, unit groups), which are skipped.
    /// </summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml", TypeName="UNITSPEC")]
    public class UNITSPEC
    {
        [XmlArray("UNITS")]
        [XmlArrayItem("UNIT", IsNullable=false)]
        public UNIT[] UNITS { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="EXTENT")]
    public class EXTENT
    {
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="ELEMENTSECUS")]
    public class ELEMENTSECUS
    {
        /// <summary>
        /// EXTENT comes first, then the ECU elements, which stand directly inside their parent with
        /// no further wrapper.
        /// </summary>
        [XmlElement("EXTENT", Order=0)]
        public EXTENT EXTENT { get; set; }

        [XmlElement("ECU", Order=1)]
        public ECUTYPECollection ECU { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="ELEMENTSFRAMES")]
    public class ELEMENTSFRAMES
    {
        [XmlElement("EXTENT", Order=0)]
        public EXTENT EXTENT { get; set; }

        [XmlElement("FRAME", Order=1)]
        public FRAMETYPECollection FRAME { get; set; }
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="ELEMENTSSIGNALS")]
    public class ELEMENTSSIGNALS
    {
        [XmlElement("EXTENT", Order=0)]
        public EXTENT EXTENT { get; set; }

        [XmlElement("SIGNAL", Order=1)]
        public SIGNALTYPECollection SIGNAL { get; set; }
    }

    /// <summary>
    /// Gateways, functions and composites map no children, so only the presence of these elements
    /// is kept.
    /// </summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="ELEMENTSGATEWAYS")]
    public class ELEMENTSGATEWAYS
    {
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="ELEMENTSFUNCTIONS")]
    public class ELEMENTSFUNCTIONS
    {
    }

    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="ELEMENTSCOMPOSITES")]
    public class ELEMENTSCOMPOSITES
    {
    }
}
