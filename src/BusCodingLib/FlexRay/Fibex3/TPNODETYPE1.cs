namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TP-NODE-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/cantp/asr30")]
    [System.Xml.Serialization.XmlRootAttribute("TP-NODE-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/cantp/asr30", IsNullable=true, ElementName="TPNODETYPE1")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TPNODETYPE1 : TPNODETYPE {
        
        private byte mAXFCWAIT;
        
        public TPNODETYPE1() {
        }
        
        public TPNODETYPE1(byte mAXFCWAIT) {
            this.mAXFCWAIT = mAXFCWAIT;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MAX-FC-WAIT", Order=0)]
        public byte MAXFCWAIT {
            get {
                return this.mAXFCWAIT;
            }
            set {
                if ((this.mAXFCWAIT != value)) {
                    this.mAXFCWAIT = value;
                }
            }
        }
    }
}
