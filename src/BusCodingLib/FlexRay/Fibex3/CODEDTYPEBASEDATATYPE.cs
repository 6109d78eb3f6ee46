namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    public enum CODEDTYPEBASEDATATYPE {
        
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
        [System.Xml.Serialization.XmlEnumAttribute("OTHER")]
        OTHER,
    }
}
