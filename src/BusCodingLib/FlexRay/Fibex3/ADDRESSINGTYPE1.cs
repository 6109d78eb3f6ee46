namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute("ADDRESSING-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/frtp/asr30")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Xml.Serialization.XmlRootAttribute("ADDRESSING-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/frtp/asr30", IsNullable=false)]
    public enum ADDRESSINGTYPE1 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FRTP_OB")]
        FRTP_OB,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FRTP_TB")]
        FRTP_TB,
    }
}
