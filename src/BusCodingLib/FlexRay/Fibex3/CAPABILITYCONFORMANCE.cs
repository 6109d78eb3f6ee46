namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/lin")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    public enum CAPABILITYCONFORMANCE {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LIN2.0")]
        LIN20,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NONE")]
        NONE,
    }
}
