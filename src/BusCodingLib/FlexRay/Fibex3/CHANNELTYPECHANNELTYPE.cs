namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/most")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    public enum CHANNELTYPECHANNELTYPE {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CONTROL")]
        CONTROL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MOST_HIGH")]
        MOST_HIGH,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ETHERNET")]
        ETHERNET,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("OTHER")]
        OTHER,
    }
}
