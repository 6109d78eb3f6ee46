#pragma warning disable 1591

namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="OPTIONAL-PDU-TRIGGERING-REF-TYPE", Namespace="http://www.asam.net/xml/fbx/all")]
    [System.Xml.Serialization.XmlRootAttribute("OPTIONAL-PDU-TRIGGERING-REF-TYPE", Namespace="http://www.asam.net/xml/fbx/all", IsNullable=true, ElementName="OPTIONALPDUTRIGGERINGREFTYPE")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SOURCE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TARGET))]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class OPTIONALPDUTRIGGERINGREFTYPE {
        
        private object itemField;
        
        private object item1Field;
        
        public OPTIONALPDUTRIGGERINGREFTYPE() 
        {
        }

        public OPTIONALPDUTRIGGERINGREFTYPE(object item, object item1) {
            this.itemField = item;
            this.item1Field = item1;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PDU-TRIGGERING-REF", typeof(PDUTRIGGERINGREF), Namespace="http://www.asam.net/xml/fbx", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("GW-INTERNAL", typeof(bool), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                if ((object.ReferenceEquals(this.itemField, value) != true)) {
                    this.itemField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DEFAULT-BYTE-VALUES", typeof(OPTIONALPDUTRIGGERINGREFTYPEDEFAULTBYTEVALUES), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("DEFAULT-VALUE", typeof(double), Order=1)]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                if ((object.ReferenceEquals(this.item1Field, value) != true)) {
                    this.item1Field = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/all", TypeName="SOURCE")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.asam.net/xml/fbx/all", IsNullable=true, ElementName="SOURCE")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SOURCE : OPTIONALPDUTRIGGERINGREFTYPE {
        
        private string tIMEOUTField;
        
        public SOURCE() 
        {
        }

        public SOURCE(string tIMEOUT) {
            this.tIMEOUTField = tIMEOUT;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TIME-OUT", DataType="duration", Order=0)]
        public string TIMEOUT {
            get {
                return this.tIMEOUTField;
            }
            set {
                if ((this.tIMEOUTField != value)) {
                    this.tIMEOUTField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TP-CHANNEL-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/asr30")]
    [System.Xml.Serialization.XmlRootAttribute("TP-CHANNEL-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/asr30", IsNullable=true, ElementName="TPCHANNELTYPE")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TPCHANNELTYPE3))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TPCHANNELTYPE2))]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TPCHANNELTYPE : REVISEDELEMENTTYPE {
        
        private uint cHANNELIDField;
        
        private string tIMEOUTBSField;
        
        private string tIMEOUTCRField;
        
        private bool tRANSMITCANCELLATIONField;
        
        private TPCONNECTIONTYPECollection tPCONNECTIONSField;
        
        private TPPDUUSAGETYPECollection tPPDUUSAGESField;
        
        private TPPDUUSAGETYPECollection tPFCPDUUSAGESField;
        
        public TPCHANNELTYPE() 
        {
        }

        public TPCHANNELTYPE(uint cHANNELID, string tIMEOUTBS, string tIMEOUTCR, bool tRANSMITCANCELLATION,
            TPCONNECTIONTYPECollection tPCONNECTIONS, TPPDUUSAGETYPECollection tPPDUUSAGES,
            TPPDUUSAGETYPECollection tPFCPDUUSAGES) {
            this.cHANNELIDField = cHANNELID;
            this.tIMEOUTBSField = tIMEOUTBS;
            this.tIMEOUTCRField = tIMEOUTCR;
            this.tRANSMITCANCELLATIONField = tRANSMITCANCELLATION;
            this.tPCONNECTIONSField = tPCONNECTIONS;
            this.tPPDUUSAGESField = tPPDUUSAGES;
            this.tPFCPDUUSAGESField = tPFCPDUUSAGES;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CHANNEL-ID", Order=0)]
        public uint CHANNELID {
            get {
                return this.cHANNELIDField;
            }
            set {
                if ((this.cHANNELIDField.Equals(value) != true)) {
                    this.cHANNELIDField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TIMEOUT-BS", DataType="duration", Order=1)]
        public string TIMEOUTBS {
            get {
                return this.tIMEOUTBSField;
            }
            set {
                if ((this.tIMEOUTBSField != value)) {
                    this.tIMEOUTBSField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TIMEOUT-CR", DataType="duration", Order=2)]
        public string TIMEOUTCR {
            get {
                return this.tIMEOUTCRField;
            }
            set {
                if ((this.tIMEOUTCRField != value)) {
                    this.tIMEOUTCRField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TRANSMIT-CANCELLATION", Order=3)]
        public bool TRANSMITCANCELLATION {
            get {
                return this.tRANSMITCANCELLATIONField;
            }
            set {
                if ((this.tRANSMITCANCELLATIONField.Equals(value) != true)) {
                    this.tRANSMITCANCELLATIONField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("TP-CONNECTIONS", Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("TP-CONNECTION", IsNullable=false)]
        public TPCONNECTIONTYPECollection TPCONNECTIONS {
            get {
                return this.tPCONNECTIONSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("TPCONNECTIONS");
                }
                if ((object.ReferenceEquals(this.tPCONNECTIONSField, value) != true)) {
                    this.tPCONNECTIONSField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("TP-PDU-USAGES", Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("TP-PDU-USAGE", IsNullable=false)]
        public TPPDUUSAGETYPECollection TPPDUUSAGES {
            get {
                return this.tPPDUUSAGESField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("TPPDUUSAGES");
                }
                if ((object.ReferenceEquals(this.tPPDUUSAGESField, value) != true)) {
                    this.tPPDUUSAGESField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("TP-FC-PDU-USAGES", Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("TP-FC-PDU-USAGE", IsNullable=false)]
        public TPPDUUSAGETYPECollection TPFCPDUUSAGES {
            get {
                return this.tPFCPDUUSAGESField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("TPFCPDUUSAGES");
                }
                if ((object.ReferenceEquals(this.tPFCPDUUSAGESField, value) != true)) {
                    this.tPFCPDUUSAGESField = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
