namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="FRAMETRIGGERINGREF")]
    [System.Xml.Serialization.XmlRootAttribute("FRAME-TRIGGERING-REF", Namespace="http://www.asam.net/xml/fbx", IsNullable=false, ElementName="FRAMETRIGGERINGREF")]
    public class FRAMETRIGGERINGREF {
        
        private string iDREF;
        
        /// <remarks/>
        public FRAMETRIGGERINGREF() {
        }
        
        /// <remarks/>
        public FRAMETRIGGERINGREF(string iDREF) {
            this.iDREF = iDREF;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("ID-REF", DataType="IDREF")]
        public string IDREF {
            get {
                return this.iDREF;
            }
            set {
                if ((this.iDREF != value)) {
                    this.iDREF = value;
                }
            }
        }
    }
}
