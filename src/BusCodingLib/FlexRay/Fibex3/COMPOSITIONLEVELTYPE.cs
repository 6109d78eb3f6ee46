namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute("COMPOSITION-LEVEL-TYPE", Namespace="http://www.asam.net/xml/fbx/lin")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Xml.Serialization.XmlRootAttribute("COMPOSITION-LEVEL-TYPE", Namespace="http://www.asam.net/xml/fbx/lin", IsNullable=false)]
    public enum COMPOSITIONLEVELTYPE {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("GENERAL-COMPOSITE")]
        GENERALCOMPOSITE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CONFIGURATION")]
        CONFIGURATION,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("COMPOSITE-NODE")]
        COMPOSITENODE,
    }
}
