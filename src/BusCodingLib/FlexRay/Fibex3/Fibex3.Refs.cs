using System;
using System.Xml.Serialization;

namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    /// <summary>The FRAME-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="FRAMEREF")]
    public class FRAMEREF
    {
        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The PDU-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="PDUREF")]
    public class PDUREF
    {
        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The CONTROLLER-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="CONTROLLERREF")]
    public class CONTROLLERREF
    {
        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The CONNECTOR-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="CONNECTORREF")]
    public class CONNECTORREF
    {
        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The COMPOSITE-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="COMPOSITEREF")]
    public class COMPOSITEREF
    {
        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The ECU-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="ECUREF")]
    public class ECUREF
    {
        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The SLAVE-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/lin", TypeName="SLAVEREF")]
    public class SLAVEREF
    {
        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The MESSAGE-ID-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/lin", TypeName="MESSAGEIDREF")]
    public class MESSAGEIDREF
    {
        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The TP-FC-PDU-USAGE-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/tp/asr30", TypeName="TPFCPDUUSAGEREF")]
    public class TPFCPDUUSAGEREF
    {
        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The SIGNAL-MAPPING-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/all", TypeName="OPTIMISEDMAPPINGTYPESIGNALMAPPINGREF")]
    public class OPTIMISEDMAPPINGTYPESIGNALMAPPINGREF
    {
        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The ECU-INPUT-PORT-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="PORTREFSECUINPUTPORTREF")]
    public class PORTREFSECUINPUTPORTREF
    {
        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The FUNC-INPUT-PORT-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="PORTREFSFUNCINPUTPORTREF")]
    public class PORTREFSFUNCINPUTPORTREF
    {
        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The PHYSICAL-DIMENSION-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml", TypeName="UNITPHYSICALDIMENSIONREF")]
    public class UNITPHYSICALDIMENSIONREF
    {
        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The CODING-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="CODINGREF")]
    public class CODINGREF
    {
        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The FUNCTION-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="FUNCTIONREF")]
    public class FUNCTIONREF
    {
        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The NM-NODE-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/nm/asr30", TypeName="NMNODEREF")]
    public class NMNODEREF
    {
        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }
}
