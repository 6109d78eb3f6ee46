namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute("BIT-COUNTING-POLICY", Namespace="http://www.asam.net/xml/fbx")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Xml.Serialization.XmlRootAttribute("BIT-COUNTING-POLICY", Namespace="http://www.asam.net/xml/fbx", IsNullable=false)]
    public enum BITCOUNTINGPOLICY {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MONOTONE")]
        MONOTONE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SAWTOOTH")]
        SAWTOOTH,
    }
}
