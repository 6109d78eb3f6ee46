namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="SWITCH")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.asam.net/xml/fbx", ElementName="SWITCH", IsNullable=true)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SWITCH : NAMEDELEMENTTYPE {
        
        private ushort bITPOSITIONField;
        
        private bool iSHIGHLOWBYTEORDERField;
        
        private ushort sEQUENCENUMBERField;
        
        private uint bITLENGTHField;
        
        private MANUFACTURERSWITCHEXTENSION mANUFACTUREREXTENSIONField;

        public SWITCH() {
        }
        
        public SWITCH(ushort bITPOSITION, bool iSHIGHLOWBYTEORDER, ushort sEQUENCENUMBER, uint bITLENGTH, MANUFACTURERSWITCHEXTENSION mANUFACTUREREXTENSION) {
            this.bITPOSITIONField = bITPOSITION;
            this.iSHIGHLOWBYTEORDERField = iSHIGHLOWBYTEORDER;
            this.sEQUENCENUMBERField = sEQUENCENUMBER;
            this.bITLENGTHField = bITLENGTH;
            this.mANUFACTUREREXTENSIONField = mANUFACTUREREXTENSION;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BIT-POSITION", Order=0)]
        public ushort BITPOSITION {
            get {
                return this.bITPOSITIONField;
            }
            set {
                if ((this.bITPOSITIONField.Equals(value) != true)) {
                    this.bITPOSITIONField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IS-HIGH-LOW-BYTE-ORDER", Order=1)]
        public bool ISHIGHLOWBYTEORDER {
            get {
                return this.iSHIGHLOWBYTEORDERField;
            }
            set {
                if ((this.iSHIGHLOWBYTEORDERField.Equals(value) != true)) {
                    this.iSHIGHLOWBYTEORDERField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SEQUENCE-NUMBER", Order=2)]
        public ushort SEQUENCENUMBER {
            get {
                return this.sEQUENCENUMBERField;
            }
            set {
                if ((this.sEQUENCENUMBERField.Equals(value) != true)) {
                    this.sEQUENCENUMBERField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BIT-LENGTH", Namespace="http://www.asam.net/xml", Order=3)]
        public uint BITLENGTH {
            get {
                return this.bITLENGTHField;
            }
            set {
                if ((this.bITLENGTHField.Equals(value) != true)) {
                    this.bITLENGTHField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElement("MANUFACTURER-EXTENSION", Order=4)]
        public MANUFACTURERSWITCHEXTENSION MANUFACTUREREXTENSION {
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

    public class SIGNALTRIGGERCollection : System.Collections.CollectionBase {
        
        public SIGNALTRIGGERCollection() {
        }
        
        public SIGNALTRIGGER this[int idx] {
            get {
                return ((SIGNALTRIGGER)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(SIGNALTRIGGER value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }
        
        public int IndexOf(SIGNALTRIGGER value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }
        
        public void Insert(int index, SIGNALTRIGGER value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }
        
        public void Remove(SIGNALTRIGGER value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }
        
        public bool Contains(SIGNALTRIGGER value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml", TypeName="REVISIONTYPECOMPANYREVISIONINFO", AnonymousType=true)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class REVISIONTYPECOMPANYREVISIONINFO {
        
        private COMPANYDATAREF cOMPANYDATAREFField;
        
        private string rEVISIONLABELField;
        
        private string sTATEField;

        public REVISIONTYPECOMPANYREVISIONINFO() {
        }
        
        public REVISIONTYPECOMPANYREVISIONINFO(COMPANYDATAREF cOMPANYDATAREF, string rEVISIONLABEL, string sTATE) {
            this.cOMPANYDATAREFField = cOMPANYDATAREF;
            this.rEVISIONLABELField = rEVISIONLABEL;
            this.sTATEField = sTATE;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("COMPANY-DATA-REF", Order=0)]
        public COMPANYDATAREF COMPANYDATAREF {
            get {
                return this.cOMPANYDATAREFField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("COMPANYDATAREF");
                }
                if ((this.cOMPANYDATAREFField != value)) {
                    this.cOMPANYDATAREFField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("REVISION-LABEL", Order=1)]
        public string REVISIONLABEL {
            get {
                return this.rEVISIONLABELField;
            }
            set {
                if ((this.rEVISIONLABELField != value)) {
                    this.rEVISIONLABELField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string STATE {
            get {
                return this.sTATEField;
            }
            set {
                if ((this.sTATEField != value)) {
                    this.sTATEField = value;
                }
            }
        }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PDUTRIGGERINGTYPE1))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="PDU-TRIGGERING-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute("PDU-TRIGGERING-TYPE", Namespace="http://www.asam.net/xml/fbx", ElementName="PDUTRIGGERINGTYPE", IsNullable=true)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PDUTRIGGERINGTYPE {
        
        private ObjectCollection tIMINGSField;
        
        private PDUREF pDUREFField;
        
        private MANUFACTURERPDUTRIGGERINGEXTENSION mANUFACTUREREXTENSIONField;
        
        private string iDField;

        public PDUTRIGGERINGTYPE() {
        }
        
        public PDUTRIGGERINGTYPE(ObjectCollection tIMINGS, PDUREF pDUREF, MANUFACTURERPDUTRIGGERINGEXTENSION mANUFACTUREREXTENSION, string iD) {
            this.tIMINGSField = tIMINGS;
            this.pDUREFField = pDUREF;
            this.mANUFACTUREREXTENSIONField = mANUFACTUREREXTENSION;
            this.iDField = iD;
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("REQUEST-CONTROLLED-TIMING", typeof(REQUESTCONTROLLEDTIMINGTYPE), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("EVENT-CONTROLLED-TIMING", typeof(EVENTCONTROLLEDTIMINGTYPE), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CYCLIC-TIMING", typeof(CYCLICTIMINGTYPE), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("TIMINGS", Order=0)]
        public ObjectCollection TIMINGS {
            get {
                return this.tIMINGSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("TIMINGS");
                }
                if ((this.tIMINGSField != value)) {
                    this.tIMINGSField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PDU-REF", Order=1)]
        public PDUREF PDUREF {
            get {
                return this.pDUREFField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("PDUREF");
                }
                if ((this.pDUREFField != value)) {
                    this.pDUREFField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElement("MANUFACTURER-EXTENSION", Order=2)]
        public MANUFACTURERPDUTRIGGERINGEXTENSION MANUFACTUREREXTENSION {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID", AttributeName="ID")]
        public string ID {
            get {
                return this.iDField;
            }
            set {
                if ((this.iDField != value)) {
                    this.iDField = value;
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="PDU-INSTANCE-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute("PDU-INSTANCE-TYPE", Namespace="http://www.asam.net/xml/fbx", ElementName="PDUINSTANCETYPE", IsNullable=true)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PDUINSTANCETYPE : GENERICPDUINSTANCETYPE {
        
        private ushort bITPOSITIONField;
        
        private bool iSHIGHLOWBYTEORDERField;
        
        private ushort sEQUENCENUMBERField;
        
        private uint pDUUPDATEBITPOSITIONField;
        
        private bool pDUUPDATEBITPOSITIONFieldSpecified;

        public PDUINSTANCETYPE() {
        }
        
        public PDUINSTANCETYPE(ushort bITPOSITION, bool iSHIGHLOWBYTEORDER, ushort sEQUENCENUMBER, uint pDUUPDATEBITPOSITION, bool pDUUPDATEBITPOSITIONSpecified) {
            this.bITPOSITIONField = bITPOSITION;
            this.iSHIGHLOWBYTEORDERField = iSHIGHLOWBYTEORDER;
            this.sEQUENCENUMBERField = sEQUENCENUMBER;
            this.pDUUPDATEBITPOSITIONField = pDUUPDATEBITPOSITION;
            this.pDUUPDATEBITPOSITIONFieldSpecified = pDUUPDATEBITPOSITIONSpecified;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BIT-POSITION", Order=0)]
        public ushort BITPOSITION {
            get {
                return this.bITPOSITIONField;
            }
            set {
                if ((this.bITPOSITIONField.Equals(value) != true)) {
                    this.bITPOSITIONField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IS-HIGH-LOW-BYTE-ORDER", Order=1)]
        public bool ISHIGHLOWBYTEORDER {
            get {
                return this.iSHIGHLOWBYTEORDERField;
            }
            set {
                if ((this.iSHIGHLOWBYTEORDERField.Equals(value) != true)) {
                    this.iSHIGHLOWBYTEORDERField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SEQUENCE-NUMBER", Order=2)]
        public ushort SEQUENCENUMBER {
            get {
                return this.sEQUENCENUMBERField;
            }
            set {
                if ((this.sEQUENCENUMBERField.Equals(value) != true)) {
                    this.sEQUENCENUMBERField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PDU-UPDATE-BIT-POSITION", Order=3)]
        public uint PDUUPDATEBITPOSITION {
            get {
                return this.pDUUPDATEBITPOSITIONField;
            }
            set {
                if ((this.pDUUPDATEBITPOSITIONField.Equals(value) != true)) {
                    this.pDUUPDATEBITPOSITIONField = value;
                    this.pDUUPDATEBITPOSITIONFieldSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool PDUUPDATEBITPOSITIONSpecified {
            get {
                return this.pDUUPDATEBITPOSITIONFieldSpecified;
            }
            set {
                if ((this.pDUUPDATEBITPOSITIONFieldSpecified.Equals(value) != true)) {
                    this.pDUUPDATEBITPOSITIONFieldSpecified = value;
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/nm/cannm/asr30", TypeName="NM-ECU-EXTENSION-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute("NM-ECU-EXTENSION-TYPE", Namespace="http://www.asam.net/xml/fbx/nm/cannm/asr30", ElementName="NMECUEXTENSIONTYPE1", IsNullable=true)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class NMECUEXTENSIONTYPE1 : NMECUEXTENSIONTYPE {
        
        private bool rEPEATMSGINDICATIONENABLEDField;

        public NMECUEXTENSIONTYPE1() {
        }
        
        public NMECUEXTENSIONTYPE1(bool rEPEATMSGINDICATIONENABLED) {
            this.rEPEATMSGINDICATIONENABLEDField = rEPEATMSGINDICATIONENABLED;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("REPEAT-MSG-INDICATION-ENABLED", Order=0)]
        public bool REPEATMSGINDICATIONENABLED {
            get {
                return this.rEPEATMSGINDICATIONENABLEDField;
            }
            set {
                if ((this.rEPEATMSGINDICATIONENABLEDField.Equals(value) != true)) {
                    this.rEPEATMSGINDICATIONENABLEDField = value;
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/nm/asr30", TypeName="NM-COORDINATOR-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute("NM-COORDINATOR-TYPE", Namespace="http://www.asam.net/xml/fbx/nm/asr30", ElementName="NMCOORDINATORTYPE", IsNullable=true)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class NMCOORDINATORTYPE {
        
        private DESC dESCField;
        
        private long aUTOSARGWROUNDSField;
        
        private long oSEKGWROUNDSField;
        
        private bool oSEKSUPPORTENABLEDField;
        
        private NMNODEREFCollection nMNODEREFSField;
        
        private string iDField;

        public NMCOORDINATORTYPE() {
        }
        
        public NMCOORDINATORTYPE(DESC dESC, long aUTOSARGWROUNDS, long oSEKGWROUNDS, bool oSEKSUPPORTENABLED, NMNODEREFCollection nMNODEREFS, string iD) {
            this.dESCField = dESC;
            this.aUTOSARGWROUNDSField = aUTOSARGWROUNDS;
            this.oSEKGWROUNDSField = oSEKGWROUNDS;
            this.oSEKSUPPORTENABLEDField = oSEKSUPPORTENABLED;
            this.nMNODEREFSField = nMNODEREFS;
            this.iDField = iD;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DESC", Namespace="http://www.asam.net/xml", Order=0)]
        public DESC DESC {
            get {
                return this.dESCField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("DESC");
                }
                if ((this.dESCField != value)) {
                    this.dESCField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AUTOSAR-GW-ROUNDS", Order=1)]
        public long AUTOSARGWROUNDS {
            get {
                return this.aUTOSARGWROUNDSField;
            }
            set {
                if ((this.aUTOSARGWROUNDSField.Equals(value) != true)) {
                    this.aUTOSARGWROUNDSField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OSEK-GW-ROUNDS", Order=2)]
        public long OSEKGWROUNDS {
            get {
                return this.oSEKGWROUNDSField;
            }
            set {
                if ((this.oSEKGWROUNDSField.Equals(value) != true)) {
                    this.oSEKGWROUNDSField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OSEK-SUPPORT-ENABLED", Order=3)]
        public bool OSEKSUPPORTENABLED {
            get {
                return this.oSEKSUPPORTENABLEDField;
            }
            set {
                if ((this.oSEKSUPPORTENABLEDField.Equals(value) != true)) {
                    this.oSEKSUPPORTENABLEDField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("NM-NODE-REF", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("NM-NODE-REFS", Order=4)]
        public NMNODEREFCollection NMNODEREFS {
            get {
                return this.nMNODEREFSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("NMNODEREFS");
                }
                if ((this.nMNODEREFSField != value)) {
                    this.nMNODEREFSField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID", AttributeName="ID")]
        public string ID {
            get {
                return this.iDField;
            }
            set {
                if ((this.iDField != value)) {
                    this.iDField = value;
                }
            }
        }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NMCONFIGTYPE1))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="NM-CONFIG-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute("NM-CONFIG-TYPE", Namespace="http://www.asam.net/xml/fbx", ElementName="NMCONFIGTYPE", IsNullable=true)]
    public class NMCONFIGTYPE : REVISEDELEMENTTYPE {
        
        public NMCONFIGTYPE() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/nm/cannm/asr30", TypeName="NM-CLUSTER-COUPLING-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute("NM-CLUSTER-COUPLING-TYPE", Namespace="http://www.asam.net/xml/fbx/nm/cannm/asr30", ElementName="NMCLUSTERCOUPLINGTYPE2", IsNullable=true)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class NMCLUSTERCOUPLINGTYPE2 : NMCLUSTERCOUPLINGTYPE {
        
        private bool bUSLOADREDUCTIONENABLEDField;
        
        private bool iMMEDIATERESTARTENABLEDField;

        public NMCLUSTERCOUPLINGTYPE2() {
        }
        
        public NMCLUSTERCOUPLINGTYPE2(bool bUSLOADREDUCTIONENABLED, bool iMMEDIATERESTARTENABLED) {
            this.bUSLOADREDUCTIONENABLEDField = bUSLOADREDUCTIONENABLED;
            this.iMMEDIATERESTARTENABLEDField = iMMEDIATERESTARTENABLED;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BUS-LOAD-REDUCTION-ENABLED", Order=0)]
        public bool BUSLOADREDUCTIONENABLED {
            get {
                return this.bUSLOADREDUCTIONENABLEDField;
            }
            set {
                if ((this.bUSLOADREDUCTIONENABLEDField.Equals(value) != true)) {
                    this.bUSLOADREDUCTIONENABLEDField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IMMEDIATE-RESTART-ENABLED", Order=1)]
        public bool IMMEDIATERESTARTENABLED {
            get {
                return this.iMMEDIATERESTARTENABLEDField;
            }
            set {
                if ((this.iMMEDIATERESTARTENABLEDField.Equals(value) != true)) {
                    this.iMMEDIATERESTARTENABLEDField = value;
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="MANUFACTURER-FRAME-TRIGGERING-EXTENSION")]
    [System.Xml.Serialization.XmlRootAttribute("MANUFACTURER-FRAME-TRIGGERING-EXTENSION", Namespace="http://www.asam.net/xml/fbx", ElementName="MANUFACTURERFRAMETRIGGERINGEXTENSION", IsNullable=true)]
    public class MANUFACTURERFRAMETRIGGERINGEXTENSION : MANUFACTURERABSTRACTEXTENSION {
        
        public MANUFACTURERFRAMETRIGGERINGEXTENSION() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="MANUFACTURER-ECU-EXTENSION")]
    [System.Xml.Serialization.XmlRootAttribute("MANUFACTURER-ECU-EXTENSION", Namespace="http://www.asam.net/xml/fbx", ElementName="MANUFACTURERECUEXTENSION", IsNullable=true)]
    public class MANUFACTURERECUEXTENSION : MANUFACTURERABSTRACTEXTENSION {
        
        public MANUFACTURERECUEXTENSION() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/flexray", TypeName="KEYSLOTUSAGENONE", AnonymousType=true)]
    public class KEYSLOTUSAGENONE {
        
        public KEYSLOTUSAGENONE() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/lin", TypeName="INITIALNADINITIALNADRANGE", AnonymousType=true)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class INITIALNADINITIALNADRANGE {
        
        private byte lOWERLIMITField;
        
        private byte uPPERLIMITField;

        public INITIALNADINITIALNADRANGE() {
        }
        
        public INITIALNADINITIALNADRANGE(byte lOWERLIMIT, byte uPPERLIMIT) {
            this.lOWERLIMITField = lOWERLIMIT;
            this.uPPERLIMITField = uPPERLIMIT;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LOWER-LIMIT", Order=0)]
        public byte LOWERLIMIT {
            get {
                return this.lOWERLIMITField;
            }
            set {
                if ((this.lOWERLIMITField.Equals(value) != true)) {
                    this.lOWERLIMITField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UPPER-LIMIT", Order=1)]
        public byte UPPERLIMIT {
            get {
                return this.uPPERLIMITField;
            }
            set {
                if ((this.uPPERLIMITField.Equals(value) != true)) {
                    this.uPPERLIMITField = value;
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/lin", TypeName="INITIALNADINITIALNADLIST", AnonymousType=true)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class INITIALNADINITIALNADLIST {
        
        private byte[] nADField;

        public INITIALNADINITIALNADLIST() {
        }
        
        public INITIALNADINITIALNADLIST(byte[] nAD) {
            this.nADField = nAD;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NAD", Order=0)]
        public byte[] NAD {
            get {
                return this.nADField;
            }
            set {
                if ((this.nADField != value)) {
                    this.nADField = value;
                }
            }
        }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GATEWAYTYPE1))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="GATEWAY-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute("GATEWAY-TYPE", Namespace="http://www.asam.net/xml/fbx", ElementName="GATEWAYTYPE", IsNullable=true)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GATEWAYTYPE : REVISEDELEMENTTYPE {
        
        private ECUREF eCUREFField;
        
        private MANUFACTURERGATEWAYEXTENSION mANUFACTUREREXTENSIONField;

        public GATEWAYTYPE() {
        }
        
        public GATEWAYTYPE(ECUREF eCUREF, MANUFACTURERGATEWAYEXTENSION mANUFACTUREREXTENSION) {
            this.eCUREFField = eCUREF;
            this.mANUFACTUREREXTENSIONField = mANUFACTUREREXTENSION;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ECU-REF", Order=0)]
        public ECUREF ECUREF {
            get {
                return this.eCUREFField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ECUREF");
                }
                if ((this.eCUREFField != value)) {
                    this.eCUREFField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElement("MANUFACTURER-EXTENSION", Order=1)]
        public MANUFACTURERGATEWAYEXTENSION MANUFACTUREREXTENSION {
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
}
