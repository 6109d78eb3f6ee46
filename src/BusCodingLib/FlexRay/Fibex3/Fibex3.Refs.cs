using System;
using System.Xml.Serialization;

namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    /// <summary>The FRAME-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="FRAMEREF")]
    public class FRAMEREF
    {
        public FRAMEREF()
        {
        }

        public FRAMEREF(string iDREF)
        {
            this.IDREF = iDREF;
        }

        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The PDU-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="PDUREF")]
    public class PDUREF
    {
        public PDUREF()
        {
        }

        public PDUREF(string iDREF)
        {
            this.IDREF = iDREF;
        }

        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The CONTROLLER-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="CONTROLLERREF")]
    public class CONTROLLERREF
    {
        public CONTROLLERREF()
        {
        }

        public CONTROLLERREF(string iDREF)
        {
            this.IDREF = iDREF;
        }

        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The CONNECTOR-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="CONNECTORREF")]
    public class CONNECTORREF
    {
        public CONNECTORREF()
        {
        }

        public CONNECTORREF(string iDREF)
        {
            this.IDREF = iDREF;
        }

        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The COMPOSITE-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="COMPOSITEREF")]
    public class COMPOSITEREF
    {
        public COMPOSITEREF()
        {
        }

        public COMPOSITEREF(string iDREF)
        {
            this.IDREF = iDREF;
        }

        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The ECU-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="ECUREF")]
    public class ECUREF
    {
        public ECUREF()
        {
        }

        public ECUREF(string iDREF)
        {
            this.IDREF = iDREF;
        }

        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The SLAVE-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/lin", TypeName="SLAVEREF")]
    public class SLAVEREF
    {
        public SLAVEREF()
        {
        }

        public SLAVEREF(string iDREF)
        {
            this.IDREF = iDREF;
        }

        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The MESSAGE-ID-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/lin", TypeName="MESSAGEIDREF")]
    public class MESSAGEIDREF
    {
        public MESSAGEIDREF()
        {
        }

        public MESSAGEIDREF(string iDREF)
        {
            this.IDREF = iDREF;
        }

        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The TP-FC-PDU-USAGE-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/tp/asr30", TypeName="TPFCPDUUSAGEREF")]
    public class TPFCPDUUSAGEREF
    {
        public TPFCPDUUSAGEREF()
        {
        }

        public TPFCPDUUSAGEREF(string iDREF)
        {
            this.IDREF = iDREF;
        }

        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The SIGNAL-MAPPING-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/all", TypeName="OPTIMISEDMAPPINGTYPESIGNALMAPPINGREF")]
    public class OPTIMISEDMAPPINGTYPESIGNALMAPPINGREF
    {
        public OPTIMISEDMAPPINGTYPESIGNALMAPPINGREF()
        {
        }

        public OPTIMISEDMAPPINGTYPESIGNALMAPPINGREF(string iDREF)
        {
            this.IDREF = iDREF;
        }

        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The ECU-INPUT-PORT-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="PORTREFSECUINPUTPORTREF")]
    public class PORTREFSECUINPUTPORTREF
    {
        public PORTREFSECUINPUTPORTREF()
        {
        }

        public PORTREFSECUINPUTPORTREF(string iDREF)
        {
            this.IDREF = iDREF;
        }

        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The FUNC-INPUT-PORT-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="PORTREFSFUNCINPUTPORTREF")]
    public class PORTREFSFUNCINPUTPORTREF
    {
        public PORTREFSFUNCINPUTPORTREF()
        {
        }

        public PORTREFSFUNCINPUTPORTREF(string iDREF)
        {
            this.IDREF = iDREF;
        }

        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The PHYSICAL-DIMENSION-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml", TypeName="UNITPHYSICALDIMENSIONREF")]
    public class UNITPHYSICALDIMENSIONREF
    {
        public UNITPHYSICALDIMENSIONREF()
        {
        }

        public UNITPHYSICALDIMENSIONREF(string iDREF)
        {
            this.IDREF = iDREF;
        }

        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The CODING-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="CODINGREF")]
    public class CODINGREF
    {
        public CODINGREF()
        {
        }

        public CODINGREF(string iDREF)
        {
            this.IDREF = iDREF;
        }

        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The FUNCTION-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="FUNCTIONREF")]
    public class FUNCTIONREF
    {
        public FUNCTIONREF()
        {
        }

        public FUNCTIONREF(string iDREF)
        {
            this.IDREF = iDREF;
        }

        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }

    /// <summary>The NM-NODE-REF element: an IDREF link to an element declared elsewhere in the same document.</summary>
    [Serializable()]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/nm/asr30", TypeName="NMNODEREF")]
    public class NMNODEREF
    {
        public NMNODEREF()
        {
        }

        public NMNODEREF(string iDREF)
        {
            this.IDREF = iDREF;
        }

        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF { get; set; }
    }
}
