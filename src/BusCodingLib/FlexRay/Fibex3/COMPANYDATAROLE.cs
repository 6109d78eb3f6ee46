namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    public enum COMPANYDATAROLE {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MANUFACTURER")]
        MANUFACTURER,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SUPPLIER")]
        SUPPLIER,
    }
}
