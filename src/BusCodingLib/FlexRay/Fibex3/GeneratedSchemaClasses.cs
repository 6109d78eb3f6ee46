using System;

using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Xml;

namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="PHYSICALTYPEBASEDATATYPE")]
    public enum PHYSICALTYPEBASEDATATYPE {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("A_UINT8")]
        A_UINT8,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("A_INT8")]
        A_INT8,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("A_UINT16")]
        A_UINT16,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("A_INT16")]
        A_INT16,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("A_UINT32")]
        A_UINT32,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("A_INT32")]
        A_INT32,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("A_UINT64")]
        A_UINT64,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("A_INT64")]
        A_INT64,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("A_FLOAT32")]
        A_FLOAT32,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("A_FLOAT64")]
        A_FLOAT64,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("A_ASCIISTRING")]
        A_ASCIISTRING,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("A_UNICODE2STRING")]
        A_UNICODE2STRING,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("A_BYTEFIELD")]
        A_BYTEFIELD,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("A_BITFIELD")]
        A_BITFIELD,
        
        /// <remarks/>
        OTHER,
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/flexray", TypeName="PROTOCOL-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute("PROTOCOL-TYPE", Namespace="http://www.asam.net/xml/fbx/flexray", IsNullable=false)]
    public enum PROTOCOLTYPE {
        
        /// <remarks/>
        FlexRay,
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/can", TypeName="PROTOCOL-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute("PROTOCOL-TYPE", Namespace="http://www.asam.net/xml/fbx/can", IsNullable=false)]
    public enum PROTOCOLTYPE1 {
        
        /// <remarks/>
        CAN,
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/ttcan", TypeName="PROTOCOL-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute("PROTOCOL-TYPE", Namespace="http://www.asam.net/xml/fbx/ttcan", IsNullable=false)]
    public enum PROTOCOLTYPE2 {
        
        /// <remarks/>
        TTCAN,
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/lin", TypeName="PROTOCOL-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute("PROTOCOL-TYPE", Namespace="http://www.asam.net/xml/fbx/lin", IsNullable=false)]
    public enum PROTOCOLTYPE3 {
        
        /// <remarks/>
        LIN,
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/nm/frnm/asr30", TypeName="SCHEDULE-VARIANT")]
    [System.Xml.Serialization.XmlRootAttribute("SCHEDULE-VARIANT", Namespace="http://www.asam.net/xml/fbx/nm/frnm/asr30", IsNullable=false)]
    public enum SCHEDULEVARIANT {
        
        /// <remarks/>
        SCHEDULE_VARIANT_1,
        
        /// <remarks/>
        SCHEDULE_VARIANT_2,
        
        /// <remarks/>
        SCHEDULE_VARIANT_3,
        
        /// <remarks/>
        SCHEDULE_VARIANT_4,
        
        /// <remarks/>
        SCHEDULE_VARIANT_5,
        
        /// <remarks/>
        SCHEDULE_VARIANT_6,
        
        /// <remarks/>
        SCHEDULE_VARIANT_7,
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/most", TypeName="SIMPLESIGNALTYPEMOSTDATATYPE")]
    public enum SIMPLESIGNALTYPEMOSTDATATYPE {
        
        /// <remarks/>
        BitCoded,
        
        /// <remarks/>
        BitField,
        
        /// <remarks/>
        Bool,
        
        /// <remarks/>
        Enum,
        
        /// <remarks/>
        String,
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/most", TypeName="STRUCTURESIGNALTYPEMOSTDATATYPE")]
    public enum STRUCTURESIGNALTYPEMOSTDATATYPE {
        
        /// <remarks/>
        Record,
        
        /// <remarks/>
        Stream,
        
        /// <remarks/>
        ShortStream,
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/all", TypeName="TARGETGATEWAYSENDCYCLEMETHOD")]
    public enum TARGETGATEWAYSENDCYCLEMETHOD {
        
        /// <remarks/>
        STANDARD,
        
        /// <remarks/>
        BACKUP,
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml", TypeName="TERMINATION")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.asam.net/xml", IsNullable=false)]
    public enum TERMINATION {
        
        /// <remarks/>
        NONE,
        
        /// <remarks/>
        ZERO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("HEX-FF")]
        HEXFF,
        
        /// <remarks/>
        LENGTH,
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="TPADDRESSREFADDRESSING")]
    public enum TPADDRESSREFADDRESSING {
        
        /// <remarks/>
        PHYSICAL,
        
        /// <remarks/>
        FUNCTIONAL,
        
        /// <remarks/>
        TESTER,
        
        /// <remarks/>
        OTHER,
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/ttcan", TypeName="TRIGGER")]
    [System.Xml.Serialization.XmlRootAttribute("TRIGGER", Namespace="http://www.asam.net/xml/fbx/ttcan", IsNullable=false)]
    public enum TRIGGER {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TX-REF-TRIGGER")]
        TXREFTRIGGER,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TX-REF-TRIGGER-GAP")]
        TXREFTRIGGERGAP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TX-TRIGGER-SINGLE")]
        TXTRIGGERSINGLE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TX-TRIGGER-MERGED")]
        TXTRIGGERMERGED,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("WATCH-TRIGGER")]
        WATCHTRIGGER,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("WATCH-TRIGGER-GAP")]
        WATCHTRIGGERGAP,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RX-TRIGGER")]
        RXTRIGGER,
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/all", TypeName="TRIGGERCONDITION")]
    [System.Xml.Serialization.XmlRootAttribute("TRIGGER-CONDITION", Namespace="http://www.asam.net/xml/fbx/all", IsNullable=false)]
    public enum TRIGGERCONDITION {
        
        /// <remarks/>
        IMMEDIATE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ON-CHANGE")]
        ONCHANGE,
        
        /// <remarks/>
        NONE,
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="TYPE-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute("TYPE-TYPE", Namespace="http://www.asam.net/xml/fbx", IsNullable=false)]
    public enum TYPETYPE {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("RESPONSE-ERROR")]
        RESPONSEERROR,
        
        /// <remarks/>
        REQUEST,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ALIVE-COUNTER")]
        ALIVECOUNTER,
        
        /// <remarks/>
        CHECKSUM,
        
        /// <remarks/>
        OTHER,
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml", TypeName="UNITGROUPCATEGORY")]
    public enum UNITGROUPCATEGORY {
        
        /// <remarks/>
        COUNTRY,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EQUIV-UNITS")]
        EQUIVUNITS,
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml", TypeName="VALIDITY")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.asam.net/xml", IsNullable=false)]
    public enum VALIDITY {
        
        /// <remarks/>
        VALID,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NOT-VALID")]
        NOTVALID,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NOT-AVAILABLE")]
        NOTAVAILABLE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NOT-DEFINED")]
        NOTDEFINED,
        
        /// <remarks/>
        ERROR,
        
        /// <remarks/>
        OTHER,
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="VERSION-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute("VERSION-TYPE", Namespace="http://www.asam.net/xml/fbx", IsNullable=false)]
    public enum VERSIONTYPE {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3.0.0")]
        Item300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3.1.0")]
        Item310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3.1.1")]
        Item311,
    }
}
