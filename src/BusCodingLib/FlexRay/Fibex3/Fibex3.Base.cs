/*
 * Maps the shared FIBEX element bases for XmlSerializer. The named and revised element classes
 * carry the name, description, ID and revision data that every element type derived from them
 * inherits. The remaining classes are roots that other types extend through XmlInclude, so an
 * xsi:type attribute in the file can select the derived class. Order is counted per class, so the
 * elements a base class maps are written before the ones a derived class adds.
 */
using System;
using System.Xml.Serialization;

namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    /// <summary>
    /// Base of every identified FIBEX element: ho:SHORT-NAME, ho:LONG-NAME, ho:DESC and the ID
    /// attribute.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="NAMED-ELEMENT-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class NAMEDELEMENTTYPE
    {
        /// <summary>
        /// The Namespace argument puts SHORT-NAME, LONG-NAME and DESC in the shared ASAM namespace
        /// instead of the fbx namespace of the type. A file that writes them under the fbx
        /// namespace therefore leaves these properties unset.
        /// </summary>
        [XmlElement("SHORT-NAME", Namespace="http://www.asam.net/xml", Order=0)]
        public string SHORTNAME { get; set; }

        [XmlElement("LONG-NAME", Namespace="http://www.asam.net/xml", Order=1)]
        public LONGNAMECollection LONGNAME { get; set; }

        [XmlElement("DESC", Namespace="http://www.asam.net/xml", Order=2)]
        public DESCCollection DESC { get; set; }

        /// <summary>
        /// An attribute with no Namespace is unqualified, so ID is read from a plain ID attribute.
        /// DataType ID maps it to the schema's xs:ID type, whose values are NCNames.
        /// </summary>
        [XmlAttribute("ID", DataType="ID")]
        public string ID { get; set; }
    }

    /// <summary>
    /// A named element with its revision history and product references.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="REVISED-ELEMENT-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class REVISEDELEMENTTYPE : NAMEDELEMENTTYPE
    {
        /// <summary>
        /// ELEMENT-REVISIONS is a wrapper element, and each ELEMENT-REVISION child inside it is
        /// passed to the collection's Add. If the wrapper is absent, the property stays null.
        /// </summary>
        [XmlArray("ELEMENT-REVISIONS", Order=0)]
        [XmlArrayItem("ELEMENT-REVISION", IsNullable=false)]
        public REVISIONTYPECollection ELEMENTREVISIONS { get; set; }

        /// <summary>
        /// Unlike the XmlArray above, XmlElement on an array makes each PRODUCT-REF a direct child
        /// of the element, with no wrapper element.
        /// </summary>
        [XmlElement("PRODUCT-REF", Order=1)]
        public REVISEDELEMENTTYPEPRODUCTREF[] PRODUCTREF { get; set; }
    }

    /// <summary>
    /// REVISIONTYPE has no members, so the content of each ELEMENT-REVISION is skipped and only one
    /// instance per revision is kept.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="REVISION-TYPE", Namespace="http://www.asam.net/xml")]
    public class REVISIONTYPE
    {
    }

    /// <summary>
    /// Base of the PDU instances in frames and multiplexers: the PDU-REF and the ID attribute.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="GENERIC-PDU-INSTANCE-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    public class GENERICPDUINSTANCETYPE
    {
        [XmlElement("PDU-REF", Order=0)]
        public PDUREF PDUREF { get; set; }

        [XmlAttribute("ID", DataType="ID")]
        public string ID { get; set; }
    }

    /// <summary>
    /// CONTROLLERTYPE1 and SLAVECONTROLLERTYPE are listed here so that XmlSerializer accepts them
    /// wherever a CONTROLLER-TYPE is declared.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="CONTROLLER-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    [XmlInclude(typeof(CONTROLLERTYPE1))]
    [XmlInclude(typeof(SLAVECONTROLLERTYPE))]
    public class CONTROLLERTYPE : REVISEDELEMENTTYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="SCHEDULE-TABLE-ENTRY-TYPE", Namespace="http://www.asam.net/xml/fbx/lin")]
    [XmlInclude(typeof(CONFIGURATIONSCHEDULETABLEENTRYTYPE))]
    public class SCHEDULETABLEENTRYTYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="CONFIGURATION-SCHEDULE-TABLE-ENTRY-TYPE", Namespace="http://www.asam.net/xml/fbx/lin")]
    [XmlInclude(typeof(ASSIGNNADENTRYTYPE))]
    [XmlInclude(typeof(ASSIGNFRAMEPIDRANGEENTRYTYPE))]
    [XmlInclude(typeof(CONDITIONALCHANGENADENTRYTYPE))]
    [XmlInclude(typeof(ASSIGNFRAMETRIGGERINGENTRYTYPE))]
    public class CONFIGURATIONSCHEDULETABLEENTRYTYPE : SCHEDULETABLEENTRYTYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="NM-CLUSTER-COUPLING-TYPE", Namespace="http://www.asam.net/xml/fbx/nm/asr30")]
    [XmlInclude(typeof(NMCLUSTERCOUPLINGTYPE2))]
    public class NMCLUSTERCOUPLINGTYPE
    {
    }

    [Serializable()]
    [XmlType(TypeName="NM-ECU-EXTENSION-TYPE", Namespace="http://www.asam.net/xml/fbx/nm/asr30")]
    [XmlInclude(typeof(NMECUEXTENSIONTYPE1))]
    public class NMECUEXTENSIONTYPE
    {
    }
}
