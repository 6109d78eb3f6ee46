namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.ComponentModel;
    using System.Xml.Schema;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml", TypeName="DESC")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.asam.net/xml", IsNullable=false, ElementName="DESC")]
    public class DESC {
        
        private string lang;
        
        private string tYPE;
        
        private string value;
        
        /// <remarks/>
        public DESC() {
        }
        
        /// <remarks/>
        public DESC(string lang, string tYPE, string value) {
            this.lang = lang;
            this.tYPE = tYPE;
            this.value = value;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.w3.org/XML/1998/namespace", AttributeName="lang")]
        public string Lang {
            get {
                return this.lang;
            }
            set {
                if ((this.lang != value)) {
                    this.lang = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="NMTOKEN", AttributeName="TYPE")]
        public string TYPE {
            get {
                return this.tYPE;
            }
            set {
                if ((this.tYPE != value)) {
                    this.tYPE = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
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
