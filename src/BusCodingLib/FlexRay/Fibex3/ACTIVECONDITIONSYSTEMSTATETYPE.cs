namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute("ACTIVE-CONDITION-SYSTEM-STATE-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Xml.Serialization.XmlRootAttribute("ACTIVE-CONDITION-SYSTEM-STATE-TYPE", Namespace="http://www.asam.net/xml/fbx", IsNullable=false)]
    public enum ACTIVECONDITIONSYSTEMSTATETYPE {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CHANNEL_ACTIVE")]
        CHANNEL_ACTIVE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CLAMP_15")]
        CLAMP_15,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CLAMP_30")]
        CLAMP_30,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CLAMP_87")]
        CLAMP_87,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CLAMP_RADIO")]
        CLAMP_RADIO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NONE")]
        NONE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("OTHER")]
        OTHER,
    }
}
