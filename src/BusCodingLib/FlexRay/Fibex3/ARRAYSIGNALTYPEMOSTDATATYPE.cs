namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/most")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    public enum ARRAYSIGNALTYPEMOSTDATATYPE {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Array")]
        Array,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DynamicArray")]
        DynamicArray,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LongArray")]
        LongArray,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Map")]
        Map,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Stream")]
        Stream,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ShortStream")]
        ShortStream,
    }
}
