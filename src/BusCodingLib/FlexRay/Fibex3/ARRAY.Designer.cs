namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/most", TypeName="ARRAY")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.asam.net/xml/fbx/most", IsNullable=true, ElementName="ARRAY")]
    public class ARRAY {
        
        private ELEMENTSIZE eLEMENTSIZE;
        
        private SIGNALREF sIGNALREF;
        
        /// <remarks/>
        public ARRAY() {
        }
        
        /// <remarks/>
        public ARRAY(ELEMENTSIZE eLEMENTSIZE, SIGNALREF sIGNALREF) {
            this.eLEMENTSIZE = eLEMENTSIZE;
            this.sIGNALREF = sIGNALREF;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ELEMENT-SIZE", Order=0)]
        public ELEMENTSIZE ELEMENTSIZE {
            get {
                return this.eLEMENTSIZE;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ELEMENTSIZE");
                }
                if ((object.ReferenceEquals(this.eLEMENTSIZE, value) != true)) {
                    this.eLEMENTSIZE = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SIGNAL-REF", Namespace="http://www.asam.net/xml/fbx", Order=1)]
        public SIGNALREF SIGNALREF {
            get {
                return this.sIGNALREF;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("SIGNALREF");
                }
                if ((object.ReferenceEquals(this.sIGNALREF, value) != true)) {
                    this.sIGNALREF = value;
                }
            }
        }
    }
}
