namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TP-CONNECTIONS-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/asr30")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TPCONNECTIONSTYPE1))]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TPCONNECTIONSTYPE {
        
        private TPCONNECTIONTYPECollection tPCONNECTION;
        
        public TPCONNECTIONSTYPE() {
        }
        
        public TPCONNECTIONSTYPE(TPCONNECTIONTYPECollection tPCONNECTION) {
            this.tPCONNECTION = tPCONNECTION;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TP-CONNECTION", Order=0)]
        public TPCONNECTIONTYPECollection TPCONNECTION {
            get {
                return this.tPCONNECTION;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("TPCONNECTION");
                }
                if ((this.tPCONNECTION != value)) {
                    this.tPCONNECTION = value;
                }
            }
        }
    }
}
