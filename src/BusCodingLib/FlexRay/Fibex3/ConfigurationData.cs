namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml", TypeName="UNITREF")]
    [System.Xml.Serialization.XmlRootAttribute("UNIT-REF", Namespace="http://www.asam.net/xml", IsNullable=false, ElementName="UNITREF")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class UNITREF {
        
        private string iDREFField;
        
        public UNITREF() {
        }
        
        public UNITREF(string iDREFField) {
            this.iDREFField = iDREFField;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("ID-REF", DataType="IDREF")]
        public string IDREF {
            get {
                return this.iDREFField;
            }
            set {
                if ((this.iDREFField != value)) {
                    this.iDREFField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TP-NODE-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/frtp/asr30")]
    [System.Xml.Serialization.XmlRootAttribute("TP-NODE-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/frtp/asr30", IsNullable=true, ElementName="TPNODETYPE2")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TPNODETYPE2 : TPNODETYPE {
        
        private byte bUFFERREQUESTField;
        
        private byte mAXARField;
        
        private byte mAXASField;
        
        private byte mAXFRIFField;
        
        private string tIMEBUFFERField;
        
        private string tIMEFRIFField;
        
        public TPNODETYPE2() {
        }
        
        public TPNODETYPE2(byte bUFFERREQUESTField, byte mAXARField, byte mAXASField, byte mAXFRIFField, string tIMEBUFFERField, string tIMEFRIFField) {
            this.bUFFERREQUESTField = bUFFERREQUESTField;
            this.mAXARField = mAXARField;
            this.mAXASField = mAXASField;
            this.mAXFRIFField = mAXFRIFField;
            this.tIMEBUFFERField = tIMEBUFFERField;
            this.tIMEFRIFField = tIMEFRIFField;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BUFFER-REQUEST", Order=0)]
        public byte BUFFERREQUEST {
            get {
                return this.bUFFERREQUESTField;
            }
            set {
                if ((this.bUFFERREQUESTField != value)) {
                    this.bUFFERREQUESTField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MAX-AR", Order=1)]
        public byte MAXAR {
            get {
                return this.mAXARField;
            }
            set {
                if ((this.mAXARField != value)) {
                    this.mAXARField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MAX-AS", Order=2)]
        public byte MAXAS {
            get {
                return this.mAXASField;
            }
            set {
                if ((this.mAXASField != value)) {
                    this.mAXASField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MAX-FRIF", Order=3)]
        public byte MAXFRIF {
            get {
                return this.mAXFRIFField;
            }
            set {
                if ((this.mAXFRIFField != value)) {
                    this.mAXFRIFField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TIME-BUFFER", Order=4, DataType="duration")]
        public string TIMEBUFFER {
            get {
                return this.tIMEBUFFERField;
            }
            set {
                if ((this.tIMEBUFFERField != value)) {
                    this.tIMEBUFFERField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TIME-FRIF", Order=5, DataType="duration")]
        public string TIMEFRIF {
            get {
                return this.tIMEFRIFField;
            }
            set {
                if ((this.tIMEFRIFField != value)) {
                    this.tIMEFRIFField = value;
                }
            }
        }
    }
    
    public class TPCONNECTIONTYPECollection : System.Collections.CollectionBase {
        
        public TPCONNECTIONTYPE this[int idx] {
            get {
                return ((TPCONNECTIONTYPE)(this.InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                this.InnerList[idx] = value;
            }
        }
        
        public int Add(TPCONNECTIONTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.Add(value);
        }
        
        public int IndexOf(TPCONNECTIONTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.IndexOf(value);
        }
        
        public void Insert(int index, TPCONNECTIONTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            this.InnerList.Insert(index, value);
        }
        
        public void Remove(TPCONNECTIONTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            this.InnerList.Remove(value);
        }
        
        public bool Contains(TPCONNECTIONTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.Contains(value);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SW-PACKAGE-TYPE", Namespace="http://www.asam.net/xml/fbx/most")]
    [System.Xml.Serialization.XmlRootAttribute("SW-PACKAGE-TYPE", Namespace="http://www.asam.net/xml/fbx/most", IsNullable=true, ElementName="SWPACKAGETYPE")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SWPACKAGETYPE : COMPOSITETYPE {
        
        private SWPACKAGETYPESWPACKAGE sWPACKAGEField;
        
        public SWPACKAGETYPE() {
        }
        
        public SWPACKAGETYPE(SWPACKAGETYPESWPACKAGE sWPACKAGEField) {
            this.sWPACKAGEField = sWPACKAGEField;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SW-PACKAGE", Order=0)]
        public SWPACKAGETYPESWPACKAGE SWPACKAGE {
            get {
                return this.sWPACKAGEField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("SWPACKAGE");
                }
                if ((this.sWPACKAGEField != value)) {
                    this.sWPACKAGEField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="STRUCTURE-SIGNAL-TYPE", Namespace="http://www.asam.net/xml/fbx/most")]
    [System.Xml.Serialization.XmlRootAttribute("STRUCTURE-SIGNAL-TYPE", Namespace="http://www.asam.net/xml/fbx/most", IsNullable=true, ElementName="STRUCTURESIGNALTYPE")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class STRUCTURESIGNALTYPE : SIGNALTYPE {
        
        private STRUCTURESIGNALTYPESTRUCTURE sTRUCTUREField;
        
        private STRUCTURESIGNALTYPEMOSTDATATYPE mOSTDATATYPEField;
        
        public STRUCTURESIGNALTYPE() {
        }
        
        public STRUCTURESIGNALTYPE(STRUCTURESIGNALTYPESTRUCTURE sTRUCTUREField, STRUCTURESIGNALTYPEMOSTDATATYPE mOSTDATATYPEField) {
            this.sTRUCTUREField = sTRUCTUREField;
            this.mOSTDATATYPEField = mOSTDATATYPEField;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("STRUCTURE", Order=0)]
        public STRUCTURESIGNALTYPESTRUCTURE STRUCTURE {
            get {
                return this.sTRUCTUREField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("STRUCTURE");
                }
                if ((this.sTRUCTUREField != value)) {
                    this.sTRUCTUREField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("MOST-DATATYPE")]
        public STRUCTURESIGNALTYPEMOSTDATATYPE MOSTDATATYPE {
            get {
                return this.mOSTDATATYPEField;
            }
            set {
                if ((this.mOSTDATATYPEField != value)) {
                    this.mOSTDATATYPEField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/lin", TypeName="SPORADICFRAMEREF")]
    [System.Xml.Serialization.XmlRootAttribute("SPORADIC-FRAME-REF", Namespace="http://www.asam.net/xml/fbx/lin", IsNullable=false, ElementName="SPORADICFRAMEREF")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SPORADICFRAMEREF {
        
        private string iDREFField;
        
        public SPORADICFRAMEREF() {
        }
        
        public SPORADICFRAMEREF(string iDREFField) {
            this.iDREFField = iDREFField;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("ID-REF", DataType="IDREF")]
        public string IDREF {
            get {
                return this.iDREFField;
            }
            set {
                if ((this.iDREFField != value)) {
                    this.iDREFField = value;
                }
            }
        }
    }
}
