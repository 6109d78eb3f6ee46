namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/nm/asr30", TypeName="NM-CLUSTER-TYPE")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NMCLUSTERTYPE3))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NMCLUSTERTYPE2))]
    [System.Xml.Serialization.XmlRootAttribute("NM-CLUSTER-TYPE", Namespace="http://www.asam.net/xml/fbx/nm/asr30", IsNullable=true, ElementName="NMCLUSTERTYPE")]
    public class NMCLUSTERTYPE : REVISEDELEMENTTYPE {
        
        private byte cHANNELIDField;
        
        private string rEMOTESLEEPINDICATIONTIMEField;
        
        private string mSGTIMEOUTTIMEField;
        
        private string rEPEATMESSAGETIMEField;
        
        private NMNODETYPECollection nMNODESField;
        
        private CLUSTERREF cLUSTERREFField;
        
        /// <remarks/>
        public NMCLUSTERTYPE() {
        }
        
        /// <remarks/>
        public NMCLUSTERTYPE(byte cHANNELID, string rEMOTESLEEPINDICATIONTIME, string mSGTIMEOUTTIME, string rEPEATMESSAGETIME, NMNODETYPECollection nMNODES, CLUSTERREF cLUSTERREF) {
            this.cHANNELIDField = cHANNELID;
            this.rEMOTESLEEPINDICATIONTIMEField = rEMOTESLEEPINDICATIONTIME;
            this.mSGTIMEOUTTIMEField = mSGTIMEOUTTIME;
            this.rEPEATMESSAGETIMEField = rEPEATMESSAGETIME;
            this.nMNODESField = nMNODES;
            this.cLUSTERREFField = cLUSTERREF;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CHANNEL-ID", Order=0)]
        public byte CHANNELID {
            get {
                return this.cHANNELIDField;
            }
            set {
                if ((this.cHANNELIDField.Equals(value) != true)) {
                    this.cHANNELIDField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("REMOTE-SLEEP-INDICATION-TIME", DataType="duration", Order=1)]
        public string REMOTESLEEPINDICATIONTIME {
            get {
                return this.rEMOTESLEEPINDICATIONTIMEField;
            }
            set {
                if ((object.ReferenceEquals(this.rEMOTESLEEPINDICATIONTIMEField, value) != true)) {
                    this.rEMOTESLEEPINDICATIONTIMEField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MSG-TIMEOUT-TIME", DataType="duration", Order=2)]
        public string MSGTIMEOUTTIME {
            get {
                return this.mSGTIMEOUTTIMEField;
            }
            set {
                if ((object.ReferenceEquals(this.mSGTIMEOUTTIMEField, value) != true)) {
                    this.mSGTIMEOUTTIMEField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("REPEAT-MESSAGE-TIME", DataType="duration", Order=3)]
        public string REPEATMESSAGETIME {
            get {
                return this.rEPEATMESSAGETIMEField;
            }
            set {
                if ((object.ReferenceEquals(this.rEPEATMESSAGETIMEField, value) != true)) {
                    this.rEPEATMESSAGETIMEField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("NM-NODES", Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("NM-NODE", IsNullable=false)]
        public NMNODETYPECollection NMNODES {
            get {
                return this.nMNODESField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("NMNODES");
                }
                if ((object.ReferenceEquals(this.nMNODESField, value) != true)) {
                    this.nMNODESField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CLUSTER-REF", Namespace="http://www.asam.net/xml/fbx", Order=5)]
        public CLUSTERREF CLUSTERREF {
            get {
                return this.cLUSTERREFField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("CLUSTERREF");
                }
                if ((object.ReferenceEquals(this.cLUSTERREFField, value) != true)) {
                    this.cLUSTERREFField = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="MANUFACTURER-PORT-EXTENSION")]
    [System.Xml.Serialization.XmlRootAttribute("MANUFACTURER-PORT-EXTENSION", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="MANUFACTURERPORTEXTENSION")]
    public class MANUFACTURERPORTEXTENSION : MANUFACTURERABSTRACTEXTENSION {
        
        /// <remarks/>
        public MANUFACTURERPORTEXTENSION() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="MANUFACTURER-GW-DIAGNOSIS-DATA-EXTENSION")]
    [System.Xml.Serialization.XmlRootAttribute("MANUFACTURER-GW-DIAGNOSIS-DATA-EXTENSION", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="MANUFACTURERGWDIAGNOSISDATAEXTENSION")]
    public class MANUFACTURERGWDIAGNOSISDATAEXTENSION : MANUFACTURERABSTRACTEXTENSION {
        
        /// <remarks/>
        public MANUFACTURERGWDIAGNOSISDATAEXTENSION() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="MANUFACTURER-EVENT-CONTROLLED-TIMING-EXTENSION")]
    [System.Xml.Serialization.XmlRootAttribute("MANUFACTURER-EVENT-CONTROLLED-TIMING-EXTENSION", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="MANUFACTUREREVENTCONTROLLEDTIMINGEXTENSION")]
    public class MANUFACTUREREVENTCONTROLLEDTIMINGEXTENSION : MANUFACTURERABSTRACTEXTENSION {
        
        /// <remarks/>
        public MANUFACTUREREVENTCONTROLLEDTIMINGEXTENSION() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/most", TypeName="INSTANCETYPEINSTANCE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class INSTANCETYPEINSTANCE {
        
        private string iNSTANCEIDField;
        
        /// <remarks/>
        public INSTANCETYPEINSTANCE() {
        }
        
        /// <remarks/>
        public INSTANCETYPEINSTANCE(string iNSTANCEID) {
            this.iNSTANCEIDField = iNSTANCEID;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("INSTANCE-ID", DataType="integer", Order=0)]
        public string INSTANCEID {
            get {
                return this.iNSTANCEIDField;
            }
            set {
                if ((object.ReferenceEquals(this.iNSTANCEIDField, value) != true)) {
                    this.iNSTANCEIDField = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="INCLUDEDPDUTYPECOMPLETEPDU")]
    public class INCLUDEDPDUTYPECOMPLETEPDU {
        
        /// <remarks/>
        public INCLUDEDPDUTYPECOMPLETEPDU() {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/most", TypeName="FUNCTION-GROUP-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute("FUNCTION-GROUP-TYPE", Namespace="http://www.asam.net/xml/fbx/most", IsNullable=true, ElementName="FUNCTIONGROUPTYPE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class FUNCTIONGROUPTYPE : COMPOSITETYPE {
        
        private object fUNCTIONGROUPField;
        
        /// <remarks/>
        public FUNCTIONGROUPTYPE() {
        }
        
        /// <remarks/>
        public FUNCTIONGROUPTYPE(object fUNCTIONGROUP) {
            this.fUNCTIONGROUPField = fUNCTIONGROUP;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FUNCTION-GROUP", Order=0)]
        public object FUNCTIONGROUP {
            get {
                return this.fUNCTIONGROUPField;
            }
            set {
                if ((object.ReferenceEquals(this.fUNCTIONGROUPField, value) != true)) {
                    this.fUNCTIONGROUPField = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/most", TypeName="FBLOCK-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute("FBLOCK-TYPE", Namespace="http://www.asam.net/xml/fbx/most", IsNullable=true, ElementName="FBLOCKTYPE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class FBLOCKTYPE : COMPOSITETYPE {
        
        private FBLOCK fBLOCKField;
        
        /// <remarks/>
        public FBLOCKTYPE() {
        }
        
        /// <remarks/>
        public FBLOCKTYPE(FBLOCK fBLOCK) {
            this.fBLOCKField = fBLOCK;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FBLOCK", Order=0)]
        public FBLOCK FBLOCK {
            get {
                return this.fBLOCKField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("FBLOCK");
                }
                if ((object.ReferenceEquals(this.fBLOCKField, value) != true)) {
                    this.fBLOCKField = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/all", TypeName="EXPANSIVEMAPPINGTYPESOURCE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class EXPANSIVEMAPPINGTYPESOURCE {
        
        private object itemField;
        
        /// <remarks/>
        public EXPANSIVEMAPPINGTYPESOURCE() {
        }
        
        /// <remarks/>
        public EXPANSIVEMAPPINGTYPESOURCE(object item) {
            this.itemField = item;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BIT-POSITION", typeof(ushort), Namespace="http://www.asam.net/xml/fbx", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("BIT-MASK", typeof(bool), Order=0)]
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="ELEMENTS")]
    [System.Xml.Serialization.XmlRootAttribute("ELEMENTS", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="ELEMENTS")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ELEMENTS {
        
        private ELEMENTSCLUSTERS cLUSTERSField;
        
        private ELEMENTSCHANNELS cHANNELSField;
        
        private ELEMENTSGATEWAYS gATEWAYSField;
        
        private ELEMENTSECUS eCUSField;
        
        private ELEMENTSPDUS pDUSField;
        
        private ELEMENTSFRAMES fRAMESField;
        
        private ELEMENTSFUNCTIONS fUNCTIONSField;
        
        private ELEMENTSSIGNALS sIGNALSField;
        
        private ELEMENTSCOMPOSITES cOMPOSITESField;
        
        /// <remarks/>
        public ELEMENTS() {
        }
        
        /// <remarks/>
        public ELEMENTS(ELEMENTSCLUSTERS cLUSTERS, ELEMENTSCHANNELS cHANNELS, ELEMENTSGATEWAYS gATEWAYS, ELEMENTSECUS eCUS, ELEMENTSPDUS pDUS, ELEMENTSFRAMES fRAMES, ELEMENTSFUNCTIONS fUNCTIONS, ELEMENTSSIGNALS sIGNALS, ELEMENTSCOMPOSITES cOMPOSITES) {
            this.cLUSTERSField = cLUSTERS;
            this.cHANNELSField = cHANNELS;
            this.gATEWAYSField = gATEWAYS;
            this.eCUSField = eCUS;
            this.pDUSField = pDUS;
            this.fRAMESField = fRAMES;
            this.fUNCTIONSField = fUNCTIONS;
            this.sIGNALSField = sIGNALS;
            this.cOMPOSITESField = cOMPOSITES;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CLUSTERS", Order=0)]
        public ELEMENTSCLUSTERS CLUSTERS {
            get {
                return this.cLUSTERSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("CLUSTERS");
                }
                if ((object.ReferenceEquals(this.cLUSTERSField, value) != true)) {
                    this.cLUSTERSField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CHANNELS", Order=1)]
        public ELEMENTSCHANNELS CHANNELS {
            get {
                return this.cHANNELSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("CHANNELS");
                }
                if ((object.ReferenceEquals(this.cHANNELSField, value) != true)) {
                    this.cHANNELSField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GATEWAYS", Order=2)]
        public ELEMENTSGATEWAYS GATEWAYS {
            get {
                return this.gATEWAYSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("GATEWAYS");
                }
                if ((object.ReferenceEquals(this.gATEWAYSField, value) != true)) {
                    this.gATEWAYSField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ECUS", Order=3)]
        public ELEMENTSECUS ECUS {
            get {
                return this.eCUSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ECUS");
                }
                if ((object.ReferenceEquals(this.eCUSField, value) != true)) {
                    this.eCUSField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PDUS", Order=4)]
        public ELEMENTSPDUS PDUS {
            get {
                return this.pDUSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("PDUS");
                }
                if ((object.ReferenceEquals(this.pDUSField, value) != true)) {
                    this.pDUSField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FRAMES", Order=5)]
        public ELEMENTSFRAMES FRAMES {
            get {
                return this.fRAMESField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("FRAMES");
                }
                if ((object.ReferenceEquals(this.fRAMESField, value) != true)) {
                    this.fRAMESField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FUNCTIONS", Order=6)]
        public ELEMENTSFUNCTIONS FUNCTIONS {
            get {
                return this.fUNCTIONSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("FUNCTIONS");
                }
                if ((object.ReferenceEquals(this.fUNCTIONSField, value) != true)) {
                    this.fUNCTIONSField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SIGNALS", Order=7)]
        public ELEMENTSSIGNALS SIGNALS {
            get {
                return this.sIGNALSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("SIGNALS");
                }
                if ((object.ReferenceEquals(this.sIGNALSField, value) != true)) {
                    this.sIGNALSField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("COMPOSITES", Order=8)]
        public ELEMENTSCOMPOSITES COMPOSITES {
            get {
                return this.cOMPOSITESField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("COMPOSITES");
                }
                if ((object.ReferenceEquals(this.cOMPOSITESField, value) != true)) {
                    this.cOMPOSITESField = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="ECU-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute("ECU-TYPE", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="ECUTYPE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ECUTYPE : REVISEDELEMENTTYPE {
        
        private DIAGNOSTICADDRESSES dIAGNOSTICADDRESSESField;
        
        private FUNCTIONREFCollection fUNCTIONREFSField;
        
        private CONTROLLERTYPECollection cONTROLLERSField;
        
        private CONNECTORTYPECollection cONNECTORSField;
        
        private MANUFACTURERECUEXTENSION mANUFACTUREREXTENSIONField;
        
        /// <remarks/>
        public ECUTYPE() {
        }
        
        /// <remarks/>
        public ECUTYPE(DIAGNOSTICADDRESSES dIAGNOSTICADDRESSES, FUNCTIONREFCollection fUNCTIONREFS, CONTROLLERTYPECollection cONTROLLERS, CONNECTORTYPECollection cONNECTORS, MANUFACTURERECUEXTENSION mANUFACTUREREXTENSION) {
            this.dIAGNOSTICADDRESSESField = dIAGNOSTICADDRESSES;
            this.fUNCTIONREFSField = fUNCTIONREFS;
            this.cONTROLLERSField = cONTROLLERS;
            this.cONNECTORSField = cONNECTORS;
            this.mANUFACTUREREXTENSIONField = mANUFACTUREREXTENSION;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DIAGNOSTIC-ADDRESSES", Order=0)]
        public DIAGNOSTICADDRESSES DIAGNOSTICADDRESSES {
            get {
                return this.dIAGNOSTICADDRESSESField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("DIAGNOSTICADDRESSES");
                }
                if ((object.ReferenceEquals(this.dIAGNOSTICADDRESSESField, value) != true)) {
                    this.dIAGNOSTICADDRESSESField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("FUNCTION-REFS", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FUNCTION-REF", IsNullable=false)]
        public FUNCTIONREFCollection FUNCTIONREFS {
            get {
                return this.fUNCTIONREFSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("FUNCTIONREFS");
                }
                if ((object.ReferenceEquals(this.fUNCTIONREFSField, value) != true)) {
                    this.fUNCTIONREFSField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("CONTROLLERS", Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CONTROLLER", IsNullable=false)]
        public CONTROLLERTYPECollection CONTROLLERS {
            get {
                return this.cONTROLLERSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("CONTROLLERS");
                }
                if ((object.ReferenceEquals(this.cONTROLLERSField, value) != true)) {
                    this.cONTROLLERSField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("CONNECTORS", Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CONNECTOR", IsNullable=false)]
        public CONNECTORTYPECollection CONNECTORS {
            get {
                return this.cONNECTORSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("CONNECTORS");
                }
                if ((object.ReferenceEquals(this.cONNECTORSField, value) != true)) {
                    this.cONNECTORSField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MANUFACTURER-EXTENSION", Order=4)]
        public MANUFACTURERECUEXTENSION MANUFACTUREREXTENSION {
            get {
                return this.mANUFACTUREREXTENSIONField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("MANUFACTUREREXTENSION");
                }
                if ((object.ReferenceEquals(this.mANUFACTUREREXTENSIONField, value) != true)) {
                    this.mANUFACTUREREXTENSIONField = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="ECU-PORT-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute("ECU-PORT-TYPE", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="ECUPORTTYPE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ECUPORTTYPE {
        
        private DESCCollection dESCField;
        
        private FRAMETRIGGERINGREF fRAMETRIGGERINGREFField;
        
        private object itemField;
        
        private MANUFACTURERPORTEXTENSION mANUFACTUREREXTENSIONField;
        
        private string iDField;
        
        /// <remarks/>
        public ECUPORTTYPE() {
        }
        
        /// <remarks/>
        public ECUPORTTYPE(DESCCollection dESC, FRAMETRIGGERINGREF fRAMETRIGGERINGREF, object item, MANUFACTURERPORTEXTENSION mANUFACTUREREXTENSION, string iD) {
            this.dESCField = dESC;
            this.fRAMETRIGGERINGREFField = fRAMETRIGGERINGREF;
            this.itemField = item;
            this.mANUFACTUREREXTENSIONField = mANUFACTUREREXTENSION;
            this.iDField = iD;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DESC", Namespace="http://www.asam.net/xml", Order=0)]
        public DESCCollection DESC {
            get {
                return this.dESCField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("DESC");
                }
                if ((object.ReferenceEquals(this.dESCField, value) != true)) {
                    this.dESCField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FRAME-TRIGGERING-REF", Order=1)]
        public FRAMETRIGGERINGREF FRAMETRIGGERINGREF {
            get {
                return this.fRAMETRIGGERINGREFField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("FRAMETRIGGERINGREF");
                }
                if ((object.ReferenceEquals(this.fRAMETRIGGERINGREFField, value) != true)) {
                    this.fRAMETRIGGERINGREFField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("COMPLETE-FRAME", typeof(ECUPORTTYPECOMPLETEFRAME), Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("INCLUDED-PDUS", typeof(ECUPORTTYPEINCLUDEDPDUS), Order=2)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MANUFACTURER-EXTENSION", Order=3)]
        public MANUFACTURERPORTEXTENSION MANUFACTUREREXTENSION {
            get {
                return this.mANUFACTUREREXTENSIONField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("MANUFACTUREREXTENSION");
                }
                if ((object.ReferenceEquals(this.mANUFACTUREREXTENSIONField, value) != true)) {
                    this.mANUFACTUREREXTENSIONField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID", AttributeName="ID")]
        public string ID {
            get {
                return this.iDField;
            }
            set {
                if ((object.ReferenceEquals(this.iDField, value) != true)) {
                    this.iDField = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="CONNECTOR-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute("CONNECTOR-TYPE", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="CONNECTORTYPE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CONNECTORTYPE2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CONNECTORTYPE1))]
    public class CONNECTORTYPE {
        
        private CHANNELREF cHANNELREFField;
        
        private CONTROLLERREF cONTROLLERREFField;
        
        private CONNECTORTYPEINPUTS iNPUTSField;
        
        private CONNECTORTYPEOUTPUTS oUTPUTSField;
        
        private MANUFACTURERCONNECTOREXTENSION mANUFACTUREREXTENSIONField;
        
        private string iDField;
        
        /// <remarks/>
        public CONNECTORTYPE() {
        }
        
        /// <remarks/>
        public CONNECTORTYPE(CHANNELREF cHANNELREF, CONTROLLERREF cONTROLLERREF, CONNECTORTYPEINPUTS iNPUTS, CONNECTORTYPEOUTPUTS oUTPUTS, MANUFACTURERCONNECTOREXTENSION mANUFACTUREREXTENSION, string iD) {
            this.cHANNELREFField = cHANNELREF;
            this.cONTROLLERREFField = cONTROLLERREF;
            this.iNPUTSField = iNPUTS;
            this.oUTPUTSField = oUTPUTS;
            this.mANUFACTUREREXTENSIONField = mANUFACTUREREXTENSION;
            this.iDField = iD;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CHANNEL-REF", Order=0)]
        public CHANNELREF CHANNELREF {
            get {
                return this.cHANNELREFField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("CHANNELREF");
                }
                if ((object.ReferenceEquals(this.cHANNELREFField, value) != true)) {
                    this.cHANNELREFField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CONTROLLER-REF", Order=1)]
        public CONTROLLERREF CONTROLLERREF {
            get {
                return this.cONTROLLERREFField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("CONTROLLERREF");
                }
                if ((object.ReferenceEquals(this.cONTROLLERREFField, value) != true)) {
                    this.cONTROLLERREFField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("INPUTS", Order=2)]
        public CONNECTORTYPEINPUTS INPUTS {
            get {
                return this.iNPUTSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("INPUTS");
                }
                if ((object.ReferenceEquals(this.iNPUTSField, value) != true)) {
                    this.iNPUTSField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OUTPUTS", Order=3)]
        public CONNECTORTYPEOUTPUTS OUTPUTS {
            get {
                return this.oUTPUTSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("OUTPUTS");
                }
                if ((object.ReferenceEquals(this.oUTPUTSField, value) != true)) {
                    this.oUTPUTSField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MANUFACTURER-EXTENSION", Order=4)]
        public MANUFACTURERCONNECTOREXTENSION MANUFACTUREREXTENSION {
            get {
                return this.mANUFACTUREREXTENSIONField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("MANUFACTUREREXTENSION");
                }
                if ((object.ReferenceEquals(this.mANUFACTUREREXTENSIONField, value) != true)) {
                    this.mANUFACTUREREXTENSIONField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID", AttributeName="ID")]
        public string ID {
            get {
                return this.iDField;
            }
            set {
                if ((object.ReferenceEquals(this.iDField, value) != true)) {
                    this.iDField = value;
                }
            }
        }
    }
    
    /// <remarks/>
    public class INCLUDEDSIGNALTYPECollection : System.Collections.CollectionBase {
        
        /// <remarks/>
        public INCLUDEDSIGNALTYPECollection() {
        }
        
        /// <remarks/>
        public INCLUDEDSIGNALTYPE this[int idx] {
            get {
                return ((INCLUDEDSIGNALTYPE)(this.InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                this.InnerList[idx] = value;
            }
        }
        
        /// <remarks/>
        public int Add(INCLUDEDSIGNALTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.Add(value);
        }
        
        /// <remarks/>
        public int IndexOf(INCLUDEDSIGNALTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.IndexOf(value);
        }
        
        /// <remarks/>
        public void Insert(int index, INCLUDEDSIGNALTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            this.InnerList.Insert(index, value);
        }
        
        /// <remarks/>
        public void Remove(INCLUDEDSIGNALTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            this.InnerList.Remove(value);
        }
        
        /// <remarks/>
        public bool Contains(INCLUDEDSIGNALTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.Contains(value);
        }
    }
}
