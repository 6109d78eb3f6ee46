#pragma warning disable 1591

namespace torneTec.BusCodingLib.FlexRay.Fibex3 {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ARRAY-SIGNAL-TYPE", Namespace="http://www.asam.net/xml/fbx/most")]
    [System.Xml.Serialization.XmlRootAttribute("ARRAY-SIGNAL-TYPE", Namespace="http://www.asam.net/xml/fbx/most", IsNullable=true, ElementName="ARRAYSIGNALTYPE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ARRAYSIGNALTYPE : SIGNALTYPE {
        private ARRAY aRRAY;
        private ARRAYSIGNALTYPEMOSTDATATYPE mOSTDATATYPE;

        public ARRAYSIGNALTYPE() {
        }

        public ARRAYSIGNALTYPE(ARRAY aRRAY, ARRAYSIGNALTYPEMOSTDATATYPE mOSTDATATYPE) {
            this.aRRAY = aRRAY;
            this.mOSTDATATYPE = mOSTDATATYPE;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="ARRAY")]
        public ARRAY ARRAY {
            get {
                return this.aRRAY;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ARRAY");
                }
                if ((this.aRRAY != value)) {
                    this.aRRAY = value;
                }
            }
        }
    
        [System.Xml.Serialization.XmlAttributeAttribute("MOST-DATATYPE")]
        public ARRAYSIGNALTYPEMOSTDATATYPE MOSTDATATYPE {
            get {
                return this.mOSTDATATYPE;
            }
            set {
                if ((this.mOSTDATATYPE != value)) {
                    this.mOSTDATATYPE = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
