namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/most", TypeName="CASELOWERLIMIT")]
    public class CASELOWERLIMIT : INTERVALTYPE {
        
        /// <remarks/>
        public CASELOWERLIMIT() {
        }
    }
}
