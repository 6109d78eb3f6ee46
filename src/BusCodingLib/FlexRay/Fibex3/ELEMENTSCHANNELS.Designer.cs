namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="ELEMENTSCHANNELS")]
    public class ELEMENTSCHANNELS {
        
        private EXTENT eXTENT;
        
        private CHANNELTYPECollection cHANNEL;
        
        /// <remarks/>
        public ELEMENTSCHANNELS() {
        }
        
        /// <remarks/>
        public ELEMENTSCHANNELS(EXTENT eXTENT, CHANNELTYPECollection cHANNEL) {
            this.eXTENT = eXTENT;
            this.cHANNEL = cHANNEL;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EXTENT", Order=0)]
        public EXTENT EXTENT {
            get {
                return this.eXTENT;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("EXTENT");
                }
                if ((object.ReferenceEquals(this.eXTENT, value) != true)) {
                    this.eXTENT = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CHANNEL", Order=1)]
        public CHANNELTYPECollection CHANNEL {
            get {
                return this.cHANNEL;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("CHANNEL");
                }
                if ((object.ReferenceEquals(this.cHANNEL, value) != true)) {
                    this.cHANNEL = value;
                }
            }
        }
    }
}
