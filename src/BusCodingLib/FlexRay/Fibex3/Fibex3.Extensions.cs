/*
 * Declares an abstract root and one empty subclass per manufacturer extension kind. The subclasses
 * differ only in their XML type name within the fbx namespace. Because none of them declares
 * members, XmlSerializer consumes each extension element whole and discards whatever vendor
 * content it holds.
 */
using System;
using System.Xml.Serialization;

namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    /// <summary>
    /// Base of the MANUFACTURER-EXTENSION elements. Their content is open in the schema and not
    /// read; mapping the element keeps the elements after it from being skipped.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="MANUFACTURER-ABSTRACT-EXTENSION", Namespace="http://www.asam.net/xml/fbx")]
    public abstract class MANUFACTURERABSTRACTEXTENSION
    {
    }

    /// <summary>
    /// XmlSerializer cannot create the abstract base. Where a member is declared with it, the
    /// element's xsi:type decides which of these subclasses is created. Supporting a further
    /// extension kind means adding another empty subclass with its type name and making it known to
    /// the serializer.
    /// </summary>
    [Serializable()]
    [XmlType(Namespace="http://www.asam.net/xml/fbx", TypeName="MANUFACTURER-CHANNEL-EXTENSION")]
    public class MANUFACTURERCHANNELEXTENSION : MANUFACTURERABSTRACTEXTENSION {
    }

    [Serializable()]
    [XmlType(Namespace="http://www.asam.net/xml/fbx", TypeName="MANUFACTURER-CLUSTER-EXTENSION")]
    public class MANUFACTURERCLUSTEREXTENSION : MANUFACTURERABSTRACTEXTENSION {
    }

    [Serializable()]
    [XmlType(Namespace="http://www.asam.net/xml/fbx", TypeName="MANUFACTURER-CODING-EXTENSION")]
    public class MANUFACTURERCODINGEXTENSION : MANUFACTURERABSTRACTEXTENSION {
    }

    [Serializable()]
    [XmlType(Namespace="http://www.asam.net/xml/fbx", TypeName="MANUFACTURER-COMPOSITE-EXTENSION")]
    public class MANUFACTURERCOMPOSITEEXTENSION : MANUFACTURERABSTRACTEXTENSION {
    }

    [Serializable()]
    [XmlType(Namespace="http://www.asam.net/xml/fbx", TypeName="MANUFACTURER-CONNECTOR-EXTENSION")]
    public class MANUFACTURERCONNECTOREXTENSION : MANUFACTURERABSTRACTEXTENSION {
    }

    [Serializable()]
    [XmlType(Namespace="http://www.asam.net/xml/fbx", TypeName="MANUFACTURER-CYCLIC-TIMING-EXTENSION")]
    public class MANUFACTURERCYCLICTIMINGEXTENSION : MANUFACTURERABSTRACTEXTENSION {
    }

    [Serializable()]
    [XmlType(Namespace="http://www.asam.net/xml/fbx", TypeName="MANUFACTURER-FUNCTION-EXTENSION")]
    public class MANUFACTURERFUNCTIONEXTENSION : MANUFACTURERABSTRACTEXTENSION {
    }

    [Serializable()]
    [XmlType(Namespace="http://www.asam.net/xml/fbx", TypeName="MANUFACTURER-FUNCTION-REQ-EXTENSION")]
    public class MANUFACTURERFUNCTIONREQEXTENSION : MANUFACTURERABSTRACTEXTENSION {
    }

    [Serializable()]
    [XmlType(Namespace="http://www.asam.net/xml/fbx", TypeName="MANUFACTURER-GATEWAY-EXTENSION")]
    public class MANUFACTURERGATEWAYEXTENSION : MANUFACTURERABSTRACTEXTENSION {
    }

    [Serializable()]
    [XmlType(Namespace="http://www.asam.net/xml/fbx", TypeName="MANUFACTURER-PDU-TRIGGERING-EXTENSION")]
    public class MANUFACTURERPDUTRIGGERINGEXTENSION : MANUFACTURERABSTRACTEXTENSION {
    }

    [Serializable()]
    [XmlType(Namespace="http://www.asam.net/xml/fbx", TypeName="MANUFACTURER-SIGNAL-INSTANCE-EXTENSION")]
    public class MANUFACTURERSIGNALINSTANCEEXTENSION : MANUFACTURERABSTRACTEXTENSION {
    }

    [Serializable()]
    [XmlType(Namespace="http://www.asam.net/xml/fbx", TypeName="MANUFACTURER-SIGNAL-MAPPING-EXTENSION")]
    public class MANUFACTURERSIGNALMAPPINGEXTENSION : MANUFACTURERABSTRACTEXTENSION {
    }

    /// <summary>
    /// Like the others, this subclass accepts any child content. By default XmlSerializer reports
    /// unknown children through its events and does not fail on them.
    /// </summary>
    [Serializable()]
    [XmlType(Namespace="http://www.asam.net/xml/fbx", TypeName="MANUFACTURER-SWITCH-EXTENSION")]
    public class MANUFACTURERSWITCHEXTENSION : MANUFACTURERABSTRACTEXTENSION {
    }
}
