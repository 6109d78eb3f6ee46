using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.CodeDom.Compiler;
namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FUNCTION-TYPE", Namespace="http://www.asam.net/xml/fbx/most")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [XmlRootAttribute("FUNCTION-TYPE", Namespace="http://www.asam.net/xml/fbx/most", IsNullable=true, ElementName="FUNCTIONTYPE1")]
    public class FUNCTIONTYPE1 : FUNCTIONTYPE {
        
        private string fUNCTIONIDField;
        
        private FUNCTIONTYPEFCTSECTION fCTSECTIONField;
        
        private bool fCTSECTIONSpecifiedField;
        
        private FUNCTIONTYPEFUNCTIONKIND fUNCTIONKINDField;
        
        private FUNCTIONCLASS fUNCTIONCLASSField;
        
        private bool wELLKNOWNField;
        
        private bool wELLKNOWNSpecifiedField;
        
        private bool nOTIFICATIONField;
        
        private bool nOTIFICATIONSpecifiedField;
        
        private FUNCTIONTYPEOCCURRENCE oCCURRENCEField;
        
        private bool oCCURRENCESpecifiedField;
        
        private bool vIRTUALField;
        
        private bool vIRTUALSpecifiedField;
        
        private PDUREFCollection pDUREFSField;
        
        public FUNCTIONTYPE1() {
        }
        
        public FUNCTIONTYPE1(string fUNCTIONID, FUNCTIONTYPEFCTSECTION fCTSECTION, bool fCTSECTIONSpecified, FUNCTIONTYPEFUNCTIONKIND fUNCTIONKIND, FUNCTIONCLASS fUNCTIONCLASS, bool wELLKNOWN, bool wELLKNOWNSpecified, bool nOTIFICATION, bool nOTIFICATIONSpecified, FUNCTIONTYPEOCCURRENCE oCCURRENCE, bool oCCURRENCESpecified, bool vIRTUAL, bool vIRTUALSpecified, PDUREFCollection pDUREFS) {
            this.fUNCTIONIDField = fUNCTIONID;
            this.fCTSECTIONField = fCTSECTION;
            this.fCTSECTIONSpecifiedField = fCTSECTIONSpecified;
            this.fUNCTIONKINDField = fUNCTIONKIND;
            this.fUNCTIONCLASSField = fUNCTIONCLASS;
            this.wELLKNOWNField = wELLKNOWN;
            this.wELLKNOWNSpecifiedField = wELLKNOWNSpecified;
            this.nOTIFICATIONField = nOTIFICATION;
            this.nOTIFICATIONSpecifiedField = nOTIFICATIONSpecified;
            this.oCCURRENCEField = oCCURRENCE;
            this.oCCURRENCESpecifiedField = oCCURRENCESpecified;
            this.vIRTUALField = vIRTUAL;
            this.vIRTUALSpecifiedField = vIRTUALSpecified;
            this.pDUREFSField = pDUREFS;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FUNCTION-ID", DataType="nonNegativeInteger", Order=0)]
        public string FUNCTIONID {
            get {
                return this.fUNCTIONIDField;
            }
            set {
                if ((this.fUNCTIONIDField != value)) {
                    this.fUNCTIONIDField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FCT-SECTION", Order=1)]
        public FUNCTIONTYPEFCTSECTION FCTSECTION {
            get {
                return this.fCTSECTIONField;
            }
            set {
                if ((this.fCTSECTIONField != value)) {
                    this.fCTSECTIONField = value;
                    this.fCTSECTIONSpecifiedField = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FCTSECTIONSpecified {
            get {
                return this.fCTSECTIONSpecifiedField;
            }
            set {
                if ((this.fCTSECTIONSpecifiedField != value)) {
                    this.fCTSECTIONSpecifiedField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FUNCTION-KIND", Order=2)]
        public FUNCTIONTYPEFUNCTIONKIND FUNCTIONKIND {
            get {
                return this.fUNCTIONKINDField;
            }
            set {
                if ((this.fUNCTIONKINDField != value)) {
                    this.fUNCTIONKINDField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FUNCTION-CLASS", Order=3)]
        public FUNCTIONCLASS FUNCTIONCLASS {
            get {
                return this.fUNCTIONCLASSField;
            }
            set {
                if ((this.fUNCTIONCLASSField != value)) {
                    this.fUNCTIONCLASSField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WELLKNOWN", Order=4)]
        public bool WELLKNOWN {
            get {
                return this.wELLKNOWNField;
            }
            set {
                if ((this.wELLKNOWNField != value)) {
                    this.wELLKNOWNField = value;
                    this.wELLKNOWNSpecifiedField = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WELLKNOWNSpecified {
            get {
                return this.wELLKNOWNSpecifiedField;
            }
            set {
                if ((this.wELLKNOWNSpecifiedField != value)) {
                    this.wELLKNOWNSpecifiedField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NOTIFICATION", Order=5)]
        public bool NOTIFICATION {
            get {
                return this.nOTIFICATIONField;
            }
            set {
                if ((this.nOTIFICATIONField != value)) {
                    this.nOTIFICATIONField = value;
                    this.nOTIFICATIONSpecifiedField = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NOTIFICATIONSpecified {
            get {
                return this.nOTIFICATIONSpecifiedField;
            }
            set {
                if ((this.nOTIFICATIONSpecifiedField != value)) {
                    this.nOTIFICATIONSpecifiedField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OCCURRENCE", Order=6)]
        public FUNCTIONTYPEOCCURRENCE OCCURRENCE {
            get {
                return this.oCCURRENCEField;
            }
            set {
                if ((this.oCCURRENCEField != value)) {
                    this.oCCURRENCEField = value;
                    this.oCCURRENCESpecifiedField = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OCCURRENCESpecified {
            get {
                return this.oCCURRENCESpecifiedField;
            }
            set {
                if ((this.oCCURRENCESpecifiedField != value)) {
                    this.oCCURRENCESpecifiedField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("VIRTUAL", Order=7)]
        public bool VIRTUAL {
            get {
                return this.vIRTUALField;
            }
            set {
                if ((this.vIRTUALField != value)) {
                    this.vIRTUALField = value;
                    this.vIRTUALSpecifiedField = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VIRTUALSpecified {
            get {
                return this.vIRTUALSpecifiedField;
            }
            set {
                if ((this.vIRTUALSpecifiedField != value)) {
                    this.vIRTUALSpecifiedField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArray("PDU-REFS", Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PDU-REF", Namespace="http://www.asam.net/xml/fbx", IsNullable=false)]
        public PDUREFCollection PDUREFS {
            get {
                return this.pDUREFSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("PDUREFS");
                }
                if ((this.pDUREFSField != value)) {
                    this.pDUREFSField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FUNCTION-REQ-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [XmlRootAttribute("FUNCTION-REQ-TYPE", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="FUNCTIONREQTYPE")]
    public class FUNCTIONREQTYPE {
        
        private FUNCTIONREFCollection fUNCTIONREFSField;
        
        private TIMERANGETYPE cYCLEPERIODField;
        
        private TIMERANGETYPE cYCLEOFFSETField;
        
        private TIMERANGETYPE wCETField;
        
        private TIMERANGETYPE dEADLINEField;
        
        private MANUFACTURERFUNCTIONREQEXTENSION mANUFACTUREREXTENSIONField;
        
        public FUNCTIONREQTYPE() {
        }
        
        public FUNCTIONREQTYPE(FUNCTIONREFCollection fUNCTIONREFS, TIMERANGETYPE cYCLEPERIOD, TIMERANGETYPE cYCLEOFFSET, TIMERANGETYPE wCET, TIMERANGETYPE dEADLINE, MANUFACTURERFUNCTIONREQEXTENSION mANUFACTUREREXTENSION) {
            this.fUNCTIONREFSField = fUNCTIONREFS;
            this.cYCLEPERIODField = cYCLEPERIOD;
            this.cYCLEOFFSETField = cYCLEOFFSET;
            this.wCETField = wCET;
            this.dEADLINEField = dEADLINE;
            this.mANUFACTUREREXTENSIONField = mANUFACTUREREXTENSION;
        }
        
        [System.Xml.Serialization.XmlArray("FUNCTION-REFS", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FUNCTION-REF", IsNullable=false)]
        public FUNCTIONREFCollection FUNCTIONREFS {
            get {
                return this.fUNCTIONREFSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("FUNCTIONREFS");
                }
                if ((this.fUNCTIONREFSField != value)) {
                    this.fUNCTIONREFSField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CYCLE-PERIOD", Order=1)]
        public TIMERANGETYPE CYCLEPERIOD {
            get {
                return this.cYCLEPERIODField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("CYCLEPERIOD");
                }
                if ((this.cYCLEPERIODField != value)) {
                    this.cYCLEPERIODField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CYCLE-OFFSET", Order=2)]
        public TIMERANGETYPE CYCLEOFFSET {
            get {
                return this.cYCLEOFFSETField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("CYCLEOFFSET");
                }
                if ((this.cYCLEOFFSETField != value)) {
                    this.cYCLEOFFSETField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("W-C-E-T", Order=3)]
        public TIMERANGETYPE WCET {
            get {
                return this.wCETField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("WCET");
                }
                if ((this.wCETField != value)) {
                    this.wCETField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DEADLINE", Order=4)]
        public TIMERANGETYPE DEADLINE {
            get {
                return this.dEADLINEField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("DEADLINE");
                }
                if ((this.dEADLINEField != value)) {
                    this.dEADLINEField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MANUFACTURER-EXTENSION", Order=5)]
        public MANUFACTURERFUNCTIONREQEXTENSION MANUFACTUREREXTENSION {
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FRAME-TRIGGERING-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [XmlRootAttribute("FRAME-TRIGGERING-TYPE", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="FRAMETRIGGERINGTYPE")]
    public class FRAMETRIGGERINGTYPE {
        
        private ObjectCollection tIMINGSField;
        
        private IDENTIFIER iDENTIFIERField;
        
        private FRAMEREF fRAMEREFField;
        
        private MANUFACTURERFRAMETRIGGERINGEXTENSION mANUFACTUREREXTENSIONField;
        
        private string iDField;
        
        public FRAMETRIGGERINGTYPE() {
        }
        
        public FRAMETRIGGERINGTYPE(ObjectCollection tIMINGS, IDENTIFIER iDENTIFIER, FRAMEREF fRAMEREF, MANUFACTURERFRAMETRIGGERINGEXTENSION mANUFACTUREREXTENSION, string iD) {
            this.tIMINGSField = tIMINGS;
            this.iDENTIFIERField = iDENTIFIER;
            this.fRAMEREFField = fRAMEREF;
            this.mANUFACTUREREXTENSIONField = mANUFACTUREREXTENSION;
            this.iDField = iD;
        }
        
        [System.Xml.Serialization.XmlArray("TIMINGS", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ABSOLUTELY-SCHEDULED-TIMING", typeof(ABSOLUTELYSCHEDULEDTIMINGTYPE), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("RELATIVELY-SCHEDULED-TIMING", typeof(RELATIVELYSCHEDULEDTIMINGTYPE), IsNullable=false)]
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
        
        [System.Xml.Serialization.XmlElementAttribute("IDENTIFIER", Order=1)]
        public IDENTIFIER IDENTIFIER {
            get {
                return this.iDENTIFIERField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("IDENTIFIER");
                }
                if ((this.iDENTIFIERField != value)) {
                    this.iDENTIFIERField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FRAME-REF", Order=2)]
        public FRAMEREF FRAMEREF {
            get {
                return this.fRAMEREFField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("FRAMEREF");
                }
                if ((this.fRAMEREFField != value)) {
                    this.fRAMEREFField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MANUFACTURER-EXTENSION", Order=3)]
        public MANUFACTURERFRAMETRIGGERINGEXTENSION MANUFACTUREREXTENSION {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ID", DataType="ID")]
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FBLOCK", Namespace="http://www.asam.net/xml/fbx/most")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [XmlRootAttribute("FBLOCK", Namespace="http://www.asam.net/xml/fbx/most", IsNullable=true)]
    public class FBLOCK {
        
        private string fBLOCKIDField;
        
        private COMPOSITEREFCollection fUNCTIONGROUPREFSField;
        
        public FBLOCK() {
        }
        
        public FBLOCK(string fBLOCKID, COMPOSITEREFCollection fUNCTIONGROUPREFS) {
            this.fBLOCKIDField = fBLOCKID;
            this.fUNCTIONGROUPREFSField = fUNCTIONGROUPREFS;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FBLOCK-ID", DataType="nonNegativeInteger", Order=0)]
        public string FBLOCKID {
            get {
                return this.fBLOCKIDField;
            }
            set {
                if ((this.fBLOCKIDField != value)) {
                    this.fBLOCKIDField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArray("FUNCTION-GROUP-REFS", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("COMPOSITE-REF", Namespace="http://www.asam.net/xml/fbx", IsNullable=false)]
        public COMPOSITEREFCollection FUNCTIONGROUPREFS {
            get {
                return this.fUNCTIONGROUPREFSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("FUNCTIONGROUPREFS");
                }
                if ((this.fUNCTIONGROUPREFSField != value)) {
                    this.fUNCTIONGROUPREFSField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="ELEMENTSCLUSTERS")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ELEMENTSCLUSTERS {
        
        private EXTENT eXTENTField;
        
        private CLUSTERTYPECollection cLUSTERField;
        
        public ELEMENTSCLUSTERS() {
        }
        
        public ELEMENTSCLUSTERS(EXTENT eXTENT, CLUSTERTYPECollection cLUSTER) {
            this.eXTENTField = eXTENT;
            this.cLUSTERField = cLUSTER;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EXTENT", Order=0)]
        public EXTENT EXTENT {
            get {
                return this.eXTENTField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("EXTENT");
                }
                if ((this.eXTENTField != value)) {
                    this.eXTENTField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CLUSTER", Order=1)]
        public CLUSTERTYPECollection CLUSTER {
            get {
                return this.cLUSTERField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("CLUSTER");
                }
                if ((this.cLUSTERField != value)) {
                    this.cLUSTERField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="DEFAULT-CASE", Namespace="http://www.asam.net/xml/fbx/most")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [XmlRootAttribute("DEFAULT-CASE", Namespace="http://www.asam.net/xml/fbx/most", IsNullable=true, ElementName="DEFAULTCASE")]
    public class DEFAULTCASE {
        
        private string sHORTNAMEField;
        
        private LONGNAMECollection lONGNAMEField;
        
        private DESCCollection dESCField;
        
        private SIGNALREF sIGNALREFField;
        
        public DEFAULTCASE() {
        }
        
        public DEFAULTCASE(string sHORTNAME, LONGNAMECollection lONGNAME, DESCCollection dESC, SIGNALREF sIGNALREF) {
            this.sHORTNAMEField = sHORTNAME;
            this.lONGNAMEField = lONGNAME;
            this.dESCField = dESC;
            this.sIGNALREFField = sIGNALREF;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SHORT-NAME", Namespace="http://www.asam.net/xml", Order=0)]
        public string SHORTNAME {
            get {
                return this.sHORTNAMEField;
            }
            set {
                if ((this.sHORTNAMEField != value)) {
                    this.sHORTNAMEField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LONG-NAME", Namespace="http://www.asam.net/xml", Order=1)]
        public LONGNAMECollection LONGNAME {
            get {
                return this.lONGNAMEField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("LONGNAME");
                }
                if ((this.lONGNAMEField != value)) {
                    this.lONGNAMEField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DESC", Namespace="http://www.asam.net/xml", Order=2)]
        public DESCCollection DESC {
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
        
        [System.Xml.Serialization.XmlElementAttribute("SIGNAL-REF", Namespace="http://www.asam.net/xml/fbx", Order=3)]
        public SIGNALREF SIGNALREF {
            get {
                return this.sIGNALREFField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("SIGNALREF");
                }
                if ((this.sIGNALREFField != value)) {
                    this.sIGNALREFField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="CONNECTORTYPEOUTPUTS")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CONNECTORTYPEOUTPUTS {
        
        private ECUPORTTYPE[] itemsField;
        
        public CONNECTORTYPEOUTPUTS() {
        }
        
        public CONNECTORTYPEOUTPUTS(ECUPORTTYPE[] items) {
            this.itemsField = items;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OUTPUT-PORT", Order=0)]
        public ECUPORTTYPE[] Items {
            get {
                return this.itemsField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Items");
                }
                if ((this.itemsField != value)) {
                    this.itemsField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml", TypeName="COMPUMETHOD")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [XmlRootAttribute("COMPU-METHOD", Namespace="http://www.asam.net/xml", IsNullable=false, ElementName="COMPUMETHOD")]
    public class COMPUMETHOD {
        
        private string sHORTNAMEField;
        
        private LONGNAMECollection lONGNAMEField;
        
        private DESCCollection dESCField;
        
        private COMPUCATEGORY cATEGORYField;
        
        private UNITREF uNITREFField;
        
        private SCALECONSTRTYPESCALECONSTRCollection pHYSCONSTRSField;
        
        private SCALECONSTRTYPESCALECONSTRCollection iNTERNALCONSTRSField;
        
        private COMPUMETHODCOMPUINTERNALTOPHYS cOMPUINTERNALTOPHYSField;
        
        public COMPUMETHOD() {
        }
        
        public COMPUMETHOD(string sHORTNAME, LONGNAMECollection lONGNAME, DESCCollection dESC, COMPUCATEGORY cATEGORY, UNITREF uNITREF, SCALECONSTRTYPESCALECONSTRCollection pHYSCONSTRS, SCALECONSTRTYPESCALECONSTRCollection iNTERNALCONSTRS, COMPUMETHODCOMPUINTERNALTOPHYS cOMPUINTERNALTOPHYS) {
            this.sHORTNAMEField = sHORTNAME;
            this.lONGNAMEField = lONGNAME;
            this.dESCField = dESC;
            this.cATEGORYField = cATEGORY;
            this.uNITREFField = uNITREF;
            this.pHYSCONSTRSField = pHYSCONSTRS;
            this.iNTERNALCONSTRSField = iNTERNALCONSTRS;
            this.cOMPUINTERNALTOPHYSField = cOMPUINTERNALTOPHYS;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SHORT-NAME", Order=0)]
        public string SHORTNAME {
            get {
                return this.sHORTNAMEField;
            }
            set {
                if ((this.sHORTNAMEField != value)) {
                    this.sHORTNAMEField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LONG-NAME", Order=1)]
        public LONGNAMECollection LONGNAME {
            get {
                return this.lONGNAMEField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("LONGNAME");
                }
                if ((this.lONGNAMEField != value)) {
                    this.lONGNAMEField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DESC", Order=2)]
        public DESCCollection DESC {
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
        
        [System.Xml.Serialization.XmlElementAttribute("CATEGORY", Order=3)]
        public COMPUCATEGORY CATEGORY {
            get {
                return this.cATEGORYField;
            }
            set {
                if ((this.cATEGORYField != value)) {
                    this.cATEGORYField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("UNIT-REF", Order=4)]
        public UNITREF UNITREF {
            get {
                return this.uNITREFField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("UNITREF");
                }
                if ((this.uNITREFField != value)) {
                    this.uNITREFField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArray("PHYS-CONSTRS", Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SCALE-CONSTR", IsNullable=false)]
        public SCALECONSTRTYPESCALECONSTRCollection PHYSCONSTRS {
            get {
                return this.pHYSCONSTRSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("PHYSCONSTRS");
                }
                if ((this.pHYSCONSTRSField != value)) {
                    this.pHYSCONSTRSField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArray("INTERNAL-CONSTRS", Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SCALE-CONSTR", IsNullable=false)]
        public SCALECONSTRTYPESCALECONSTRCollection INTERNALCONSTRS {
            get {
                return this.iNTERNALCONSTRSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("INTERNALCONSTRS");
                }
                if ((this.iNTERNALCONSTRSField != value)) {
                    this.iNTERNALCONSTRSField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("COMPU-INTERNAL-TO-PHYS", Order=7)]
        public COMPUMETHODCOMPUINTERNALTOPHYS COMPUINTERNALTOPHYS {
            get {
                return this.cOMPUINTERNALTOPHYSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("COMPUINTERNALTOPHYS");
                }
                if ((this.cOMPUINTERNALTOPHYSField != value)) {
                    this.cOMPUINTERNALTOPHYSField = value;
                }
            }
        }
    }
    
    public class COMPANYDATACollection : System.Collections.CollectionBase {
        
        public COMPANYDATACollection() {
        }
        
        public COMPANYDATA this[int idx] {
            get {
                return ((COMPANYDATA)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }
        
        public int Add(COMPANYDATA value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }
        
        public int IndexOf(COMPANYDATA value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }
        
        public void Insert(int index, COMPANYDATA value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }
        
        public void Remove(COMPANYDATA value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }
        
        public bool Contains(COMPANYDATA value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="CLUSTERREF")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [XmlRootAttribute("CLUSTER-REF", Namespace="http://www.asam.net/xml/fbx", IsNullable=false, ElementName="CLUSTERREF")]
    public class CLUSTERREF {
        
        private string iDREFField;
        
        public CLUSTERREF() {
        }
        
        public CLUSTERREF(string iDREF) {
            this.iDREFField = iDREF;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ID-REF", DataType="IDREF")]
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
