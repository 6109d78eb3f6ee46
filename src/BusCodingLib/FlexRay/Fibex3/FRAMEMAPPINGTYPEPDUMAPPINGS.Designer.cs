namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/all", TypeName="FRAMEMAPPINGTYPEPDUMAPPINGS")]
    public class FRAMEMAPPINGTYPEPDUMAPPINGS {
        
        private PDUMAPPINGTYPECollection pDUMAPPING;
        
        /// <remarks/>
        public FRAMEMAPPINGTYPEPDUMAPPINGS() {
        }
        
        /// <remarks/>
        public FRAMEMAPPINGTYPEPDUMAPPINGS(PDUMAPPINGTYPECollection pDUMAPPING) {
            this.pDUMAPPING = pDUMAPPING;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PDU-MAPPING", Order=0)]
        public PDUMAPPINGTYPECollection PDUMAPPING {
            get {
                return this.pDUMAPPING;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("PDUMAPPING");
                }
                if ((object.ReferenceEquals(this.pDUMAPPING, value) != true)) {
                    this.pDUMAPPING = value;
                }
            }
        }
    }
}
