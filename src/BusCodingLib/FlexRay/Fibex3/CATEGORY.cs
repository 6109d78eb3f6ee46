namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.asam.net/xml", IsNullable=false)]
    public enum CATEGORY {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LEADING-LENGTH-INFO-TYPE")]
        LEADINGLENGTHINFOTYPE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("END-OF-PDU")]
        ENDOFPDU,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MIN-MAX-LENGTH-TYPE")]
        MINMAXLENGTHTYPE,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("STANDARD-LENGTH-TYPE")]
        STANDARDLENGTHTYPE,
    }
}
