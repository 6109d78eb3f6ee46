namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    public enum CLUSTERTYPEMEDIUM {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ELECTRICAL")]
        ELECTRICAL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("OPTICAL")]
        OPTICAL,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("OTHER")]
        OTHER,
    }
}
