namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute("ADDRESSING-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/cantp/asr30")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Xml.Serialization.XmlRootAttribute("ADDRESSING-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/cantp/asr30", IsNullable=false)]
    public enum ADDRESSINGTYPE {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CANTP_STANDARD")]
        CANTP_STANDARD,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CANTP_EXTENDED")]
        CANTP_EXTENDED,
    }
}
