namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml", TypeName="COMPANYDATAREF")]
    [System.Xml.Serialization.XmlRootAttribute("COMPANY-DATA-REF", Namespace="http://www.asam.net/xml", IsNullable=false, ElementName="COMPANYDATAREF")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class COMPANYDATAREF {
        
        private string iDREFField;
        
        public COMPANYDATAREF() {
        }
        
        public COMPANYDATAREF(string iDREFField) {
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHANNELTYPE4))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHANNELTYPE3))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHANNELTYPE2))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CHANNEL-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    [System.Xml.Serialization.XmlRootAttribute("CHANNEL-TYPE", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="CHANNELTYPE")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CHANNELTYPE : REVISEDELEMENTTYPE {
        
        private PDUTRIGGERINGTYPECollection pDUTRIGGERINGSField;
        
        private FRAMETRIGGERINGTYPECollection fRAMETRIGGERINGSField;
        
        private MANUFACTURERCHANNELEXTENSION mANUFACTUREREXTENSIONField;
        
        public CHANNELTYPE() {
        }
        
        public CHANNELTYPE(PDUTRIGGERINGTYPECollection pDUTRIGGERINGSField, FRAMETRIGGERINGTYPECollection fRAMETRIGGERINGSField, MANUFACTURERCHANNELEXTENSION mANUFACTUREREXTENSIONField) {
            this.pDUTRIGGERINGSField = pDUTRIGGERINGSField;
            this.fRAMETRIGGERINGSField = fRAMETRIGGERINGSField;
            this.mANUFACTUREREXTENSIONField = mANUFACTUREREXTENSIONField;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("PDU-TRIGGERINGS", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PDU-TRIGGERING", IsNullable=false)]
        public PDUTRIGGERINGTYPECollection PDUTRIGGERINGS {
            get {
                return this.pDUTRIGGERINGSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("PDUTRIGGERINGS");
                }
                if ((this.pDUTRIGGERINGSField != value)) {
                    this.pDUTRIGGERINGSField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("FRAME-TRIGGERINGS", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FRAME-TRIGGERING", IsNullable=false)]
        public FRAMETRIGGERINGTYPECollection FRAMETRIGGERINGS {
            get {
                return this.fRAMETRIGGERINGSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("FRAMETRIGGERINGS");
                }
                if ((this.fRAMETRIGGERINGSField != value)) {
                    this.fRAMETRIGGERINGSField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MANUFACTURER-EXTENSION", Order=2)]
        public MANUFACTURERCHANNELEXTENSION MANUFACTUREREXTENSION {
            get {
                return this.mANUFACTUREREXTENSIONField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("MANUFACTUREREXTENSION");
                }
                if ((this.mANUFACTUREREXTENSIONField != value)) {
                    this.mANUFACTUREREXTENSIONField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CHANNEL-TYPE", Namespace="http://www.asam.net/xml/fbx/most")]
    [System.Xml.Serialization.XmlRootAttribute("CHANNEL-TYPE", Namespace="http://www.asam.net/xml/fbx/most", IsNullable=true, ElementName="CHANNELTYPE4")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CHANNELTYPE4 : CHANNELTYPE {
        
        private CHANNELTYPECHANNELTYPE cHANNELTYPE1Field;
        
        private bool cHANNELTYPE1FieldSpecified;
        
        public CHANNELTYPE4() {
        }
        
        public CHANNELTYPE4(CHANNELTYPECHANNELTYPE cHANNELTYPE1Field, bool cHANNELTYPE1FieldSpecified) {
            this.cHANNELTYPE1Field = cHANNELTYPE1Field;
            this.cHANNELTYPE1FieldSpecified = cHANNELTYPE1FieldSpecified;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CHANNEL-TYPE", Order=0)]
        public CHANNELTYPECHANNELTYPE CHANNELTYPE1 {
            get {
                return this.cHANNELTYPE1Field;
            }
            set {
                if ((this.cHANNELTYPE1Field != value)) {
                    this.cHANNELTYPE1Field = value;
                    this.CHANNELTYPE1Specified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNELTYPE1Specified {
            get {
                return this.cHANNELTYPE1FieldSpecified;
            }
            set {
                if ((this.cHANNELTYPE1FieldSpecified != value)) {
                    this.cHANNELTYPE1FieldSpecified = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ASSIGN-FRAME-PID-RANGE-ENTRY-TYPE", Namespace="http://www.asam.net/xml/fbx/lin")]
    [System.Xml.Serialization.XmlRootAttribute("ASSIGN-FRAME-PID-RANGE-ENTRY-TYPE", Namespace="http://www.asam.net/xml/fbx/lin", IsNullable=true, ElementName="ASSIGNFRAMEPIDRANGEENTRYTYPE")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ASSIGNFRAMEPIDRANGEENTRYTYPE : CONFIGURATIONSCHEDULETABLEENTRYTYPE {
        
        private byte sTARTINDEXField;
        
        private ORDEREDPIDTYPECollection oRDEREDPIDSField;
        
        public ASSIGNFRAMEPIDRANGEENTRYTYPE() {
        }
        
        public ASSIGNFRAMEPIDRANGEENTRYTYPE(byte sTARTINDEXField, ORDEREDPIDTYPECollection oRDEREDPIDSField) {
            this.sTARTINDEXField = sTARTINDEXField;
            this.oRDEREDPIDSField = oRDEREDPIDSField;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("START-INDEX", Order=0)]
        public byte STARTINDEX {
            get {
                return this.sTARTINDEXField;
            }
            set {
                if ((this.sTARTINDEXField != value)) {
                    this.sTARTINDEXField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("ORDERED-PIDS", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ORDERED-PID", IsNullable=false)]
        public ORDEREDPIDTYPECollection ORDEREDPIDS {
            get {
                return this.oRDEREDPIDSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ORDEREDPIDS");
                }
                if ((this.oRDEREDPIDSField != value)) {
                    this.oRDEREDPIDSField = value;
                }
            }
        }
    }
}
