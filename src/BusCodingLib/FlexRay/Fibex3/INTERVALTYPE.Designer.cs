namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="INTERVAL-TYPE", Namespace="http://www.asam.net/xml")]
    [System.Xml.Serialization.XmlRootAttribute("LOWER-LIMIT", Namespace="http://www.asam.net/xml", IsNullable=false, ElementName="INTERVALTYPE")]
    public class INTERVALTYPE {
        
        private INTERVALTYPEINTERVALTYPE iNTERVALTYPE1;
        
        private double value;
        
        /// <remarks/>
        public INTERVALTYPE() {
            this.iNTERVALTYPE1 = INTERVALTYPEINTERVALTYPE.CLOSED;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("INTERVAL-TYPE")]
        [System.ComponentModel.DefaultValueAttribute(INTERVALTYPEINTERVALTYPE.CLOSED)]
        public INTERVALTYPEINTERVALTYPE INTERVALTYPE1 {
            get {
                return this.iNTERVALTYPE1;
            }
            set {
                if ((this.iNTERVALTYPE1 != value)) {
                    this.iNTERVALTYPE1 = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public double Value {
            get {
                return this.value;
            }
            set {
                if ((this.value != value)) {
                    this.value = value;
                }
            }
        }
    }
}
