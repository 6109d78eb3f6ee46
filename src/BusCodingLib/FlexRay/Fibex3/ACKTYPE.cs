namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/tp/frtp/asr30")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Xml.Serialization.XmlRootAttribute("ACKTYPE", Namespace="http://www.asam.net/xml/fbx/tp/frtp/asr30", IsNullable=false)]
    public enum ACKTYPE {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FRTP_NO")]
        FRTP_NO,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FRTP_ACK_WITHOUT_RT")]
        FRTP_ACK_WITHOUT_RT,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("FRTP_ACK_WITH_RT")]
        FRTP_ACK_WITH_RT,
    }
}
