namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CODING-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    [System.Xml.Serialization.XmlRootAttribute("CODING-TYPE", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="CODINGTYPE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CODINGTYPE : REVISEDELEMENTTYPE {
        
        private PHYSICALTYPE pHYSICALTYPE;
        
        private CODEDTYPE cODEDTYPE;
        
        private COMPUMETHODCollection cOMPUMETHODS;
        
        private MANUFACTURERCODINGEXTENSION mANUFACTUREREXTENSION;
        
        public CODINGTYPE() {
        }
        
        public CODINGTYPE(PHYSICALTYPE pHYSICALTYPE, CODEDTYPE cODEDTYPE, COMPUMETHODCollection cOMPUMETHODS, MANUFACTURERCODINGEXTENSION mANUFACTUREREXTENSION) {
            this.pHYSICALTYPE = pHYSICALTYPE;
            this.cODEDTYPE = cODEDTYPE;
            this.cOMPUMETHODS = cOMPUMETHODS;
            this.mANUFACTUREREXTENSION = mANUFACTUREREXTENSION;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PHYSICAL-TYPE", Namespace="http://www.asam.net/xml", Order=0)]
        public PHYSICALTYPE PHYSICALTYPE {
            get {
                return this.pHYSICALTYPE;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("PHYSICALTYPE");
                }
                if ((object.ReferenceEquals(this.pHYSICALTYPE, value) != true)) {
                    this.pHYSICALTYPE = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CODED-TYPE", Namespace="http://www.asam.net/xml", Order=1)]
        public CODEDTYPE CODEDTYPE {
            get {
                return this.cODEDTYPE;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("CODEDTYPE");
                }
                if ((object.ReferenceEquals(this.cODEDTYPE, value) != true)) {
                    this.cODEDTYPE = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("COMPU-METHOD", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("COMPU-METHODS", Namespace="http://www.asam.net/xml", Order=2)]
        public COMPUMETHODCollection COMPUMETHODS {
            get {
                return this.cOMPUMETHODS;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("COMPUMETHODS");
                }
                if ((object.ReferenceEquals(this.cOMPUMETHODS, value) != true)) {
                    this.cOMPUMETHODS = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MANUFACTURER-EXTENSION", Order=3)]
        public MANUFACTURERCODINGEXTENSION MANUFACTUREREXTENSION {
            get {
                return this.mANUFACTUREREXTENSION;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("MANUFACTUREREXTENSION");
                }
                if ((object.ReferenceEquals(this.mANUFACTUREREXTENSION, value) != true)) {
                    this.mANUFACTUREREXTENSION = value;
                }
            }
        }
    }
}
