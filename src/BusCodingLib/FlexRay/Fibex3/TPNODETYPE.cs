namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TP-NODE-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/asr30")]
    [System.Xml.Serialization.XmlRootAttribute("TP-NODE-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/asr30", IsNullable=true, ElementName="TPNODETYPE")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TPNODETYPE2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TPNODETYPE1))]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TPNODETYPE : REVISEDELEMENTTYPE {
        
        private uint sTMIN;
        
        private string tIMEOUTAR;
        
        private string tIMEOUTAS;
        
        private CONNECTORREFCollection cONNECTORREFS;
        
        private TPADDRESSREF tPADDRESSREF;
        
        public TPNODETYPE() {
        }
        
        public TPNODETYPE(uint sTMIN, string tIMEOUTAR, string tIMEOUTAS, CONNECTORREFCollection cONNECTORREFS, TPADDRESSREF tPADDRESSREF) {
            this.sTMIN = sTMIN;
            this.tIMEOUTAR = tIMEOUTAR;
            this.tIMEOUTAS = tIMEOUTAS;
            this.cONNECTORREFS = cONNECTORREFS;
            this.tPADDRESSREF = tPADDRESSREF;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="STMIN")]
        public uint STMIN {
            get {
                return this.sTMIN;
            }
            set {
                if ((this.sTMIN != value)) {
                    this.sTMIN = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TIMEOUT-AR", DataType="duration", Order=1)]
        public string TIMEOUTAR {
            get {
                return this.tIMEOUTAR;
            }
            set {
                if ((this.tIMEOUTAR != value)) {
                    this.tIMEOUTAR = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TIMEOUT-AS", DataType="duration", Order=2)]
        public string TIMEOUTAS {
            get {
                return this.tIMEOUTAS;
            }
            set {
                if ((this.tIMEOUTAS != value)) {
                    this.tIMEOUTAS = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("CONNECTOR-REFS", Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CONNECTOR-REF", Namespace="http://www.asam.net/xml/fbx", IsNullable=false)]
        public CONNECTORREFCollection CONNECTORREFS {
            get {
                return this.cONNECTORREFS;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("CONNECTORREFS");
                }
                if ((this.cONNECTORREFS != value)) {
                    this.cONNECTORREFS = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TP-ADDRESS-REF", Namespace="http://www.asam.net/xml/fbx", Order=4)]
        public TPADDRESSREF TPADDRESSREF {
            get {
                return this.tPADDRESSREF;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("TPADDRESSREF");
                }
                if ((this.tPADDRESSREF != value)) {
                    this.tPADDRESSREF = value;
                }
            }
        }
    }
}
