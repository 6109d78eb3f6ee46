namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/ttcan")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    public enum CLUSTERTYPEOPERATIONMODE {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TIME-TRIGGERED")]
        TIMETRIGGERED,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("EVENT-SYNCHRONISED-TIME-TRIGGERED")]
        EVENTSYNCHRONISEDTIMETRIGGERED,
    }
}
