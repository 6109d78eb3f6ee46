namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.asam.net/xml/fbx/lin", IsNullable=true,ElementName="SPEED")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/lin",TypeName="SPEED")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SPEED {
        
        private object item;

        /// <remarks/>
        public SPEED() {
        }

        /// <remarks/>
        public SPEED(object item) {
            this.item = item;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SPEED-RANGE", typeof(SPEEDSPEEDRANGE), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("SPEED-VALUES", typeof(SPEEDSPEEDVALUES), Order=0)]
        public object Item
        {
            get {
                return this.item;
            }
            set {
                if ((this.item != value)) {
                    this.item = value;
                }
            }
        }
    }



    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.asam.net/xml/fbx/all", IsNullable=true,ElementName="TARGET")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/all",TypeName="TARGET")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TARGET : OPTIONALPDUTRIGGERINGREFTYPE {
        
        private string gATEWAYDEBOUNCETIME;
        
        private string gATEWAYCYCLETIME;
        
        private TARGETGATEWAYSENDCYCLEMETHOD gATEWAYSENDCYCLEMETHOD;

        private bool gATEWAYSENDCYCLEMETHODSpecified;

        private object gATEWAYSENDBUFFERMETHOD;

        /// <remarks/>
        public TARGET() {
        }

        /// <remarks/>
        public TARGET(string gATEWAYDEBOUNCETIME, string gATEWAYCYCLETIME, TARGETGATEWAYSENDCYCLEMETHOD gATEWAYSENDCYCLEMETHOD, bool gATEWAYSENDCYCLEMETHODSpecified, object gATEWAYSENDBUFFERMETHOD) {
            this.gATEWAYDEBOUNCETIME = gATEWAYDEBOUNCETIME;
            this.gATEWAYCYCLETIME = gATEWAYCYCLETIME;
            this.gATEWAYSENDCYCLEMETHOD = gATEWAYSENDCYCLEMETHOD;
            this.gATEWAYSENDCYCLEMETHODSpecified = gATEWAYSENDCYCLEMETHODSpecified;
            this.gATEWAYSENDBUFFERMETHOD = gATEWAYSENDBUFFERMETHOD;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GATEWAY-DEBOUNCE-TIME", DataType="duration", Order=0)]
        public string GATEWAYDEBOUNCETIME {
            get {
                return this.gATEWAYDEBOUNCETIME;
            }
            set {
                if ((this.gATEWAYDEBOUNCETIME != value)) {
                    this.gATEWAYDEBOUNCETIME = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GATEWAY-CYCLE-TIME", DataType="duration", Order=1)]
        public string GATEWAYCYCLETIME {
            get {
                return this.gATEWAYCYCLETIME;
            }
            set {
                if ((this.gATEWAYCYCLETIME != value)) {
                    this.gATEWAYCYCLETIME = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GATEWAY-SEND-CYCLE-METHOD", Order=2)]
        public TARGETGATEWAYSENDCYCLEMETHOD GATEWAYSENDCYCLEMETHOD {
            get {
                return this.gATEWAYSENDCYCLEMETHOD;
            }
            set {
                if ((this.gATEWAYSENDCYCLEMETHOD != value)) {
                    this.gATEWAYSENDCYCLEMETHOD = value;
                    this.gATEWAYSENDCYCLEMETHODSpecified = true;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GATEWAYSENDCYCLEMETHODSpecified {
            get {
                return this.gATEWAYSENDCYCLEMETHODSpecified;
            }
            set {
                if ((this.gATEWAYSENDCYCLEMETHODSpecified != value)) {
                    this.gATEWAYSENDCYCLEMETHODSpecified = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("GATEWAY-SEND-BUFFER-METHOD", Order=3)]
        public object GATEWAYSENDBUFFERMETHOD {
            get {
                return this.gATEWAYSENDBUFFERMETHOD;
            }
            set {
                if ((this.gATEWAYSENDBUFFERMETHOD != value)) {
                    this.gATEWAYSENDBUFFERMETHOD = value;
                }
            }
        }
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/most", TypeName="STRUCTURESIGNALTYPESTRUCTURE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class STRUCTURESIGNALTYPESTRUCTURE {
        
        private RECORDFIELDSRECORDFIELDCollection rECORDFIELDS;

        /// <remarks/>
        public STRUCTURESIGNALTYPESTRUCTURE() {
        }

        /// <remarks/>
        public STRUCTURESIGNALTYPESTRUCTURE(RECORDFIELDSRECORDFIELDCollection rECORDFIELDS) {
            this.rECORDFIELDS = rECORDFIELDS;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RECORD-FIELD", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute("RECORD-FIELDS", Order=0)]
        public RECORDFIELDSRECORDFIELDCollection RECORDFIELDS {
            get {
                return this.rECORDFIELDS;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("RECORDFIELDS");
                }
                if ((this.rECORDFIELDS != value)) {
                    this.rECORDFIELDS = value;
                }
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/most", TypeName="SERVICEPORTTYPEPDUREFS")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SERVICEPORTTYPEPDUREFS {
        
        private PDUREFCollection pDUREF;

        /// <remarks/>
        public SERVICEPORTTYPEPDUREFS() {
        }

        /// <remarks/>
        public SERVICEPORTTYPEPDUREFS(PDUREFCollection pDUREF) {
            this.pDUREF = pDUREF;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PDU-REF", Namespace="http://www.asam.net/xml/fbx", Order=0)]
        public PDUREFCollection PDUREF {
            get {
                return this.pDUREF;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("PDUREF");
                }
                if ((this.pDUREF != value)) {
                    this.pDUREF = value;
                }
            }
        }
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("SIGNAL-INSTANCE-TYPE", Namespace="http://www.asam.net/xml/fbx", IsNullable=true,ElementName="SIGNALINSTANCETYPE")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx",TypeName="SIGNAL-INSTANCE-TYPE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SIGNALINSTANCETYPE {
        
        private ushort bITPOSITION;
        
        private bool iSHIGHLOWBYTEORDER;
        
        private ushort sEQUENCENUMBER;
        
        private SIGNALREF sIGNALREF;
        
        private uint sIGNALUPDATEBITPOSITION;

        private bool sIGNALUPDATEBITPOSITIONSpecified;

        private MANUFACTURERSIGNALINSTANCEEXTENSION mANUFACTUREREXTENSION;
        
        private string iD;

        /// <remarks/>
        public SIGNALINSTANCETYPE() {
        }

        /// <remarks/>
        public SIGNALINSTANCETYPE(ushort bITPOSITION, bool iSHIGHLOWBYTEORDER, ushort sEQUENCENUMBER, SIGNALREF sIGNALREF, uint sIGNALUPDATEBITPOSITION, bool sIGNALUPDATEBITPOSITIONSpecified, MANUFACTURERSIGNALINSTANCEEXTENSION mANUFACTUREREXTENSION, string iD) {
            this.bITPOSITION = bITPOSITION;
            this.iSHIGHLOWBYTEORDER = iSHIGHLOWBYTEORDER;
            this.sEQUENCENUMBER = sEQUENCENUMBER;
            this.sIGNALREF = sIGNALREF;
            this.sIGNALUPDATEBITPOSITION = sIGNALUPDATEBITPOSITION;
            this.sIGNALUPDATEBITPOSITIONSpecified = sIGNALUPDATEBITPOSITIONSpecified;
            this.mANUFACTUREREXTENSION = mANUFACTUREREXTENSION;
            this.iD = iD;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BIT-POSITION", Order=0)]
        public ushort BITPOSITION {
            get {
                return this.bITPOSITION;
            }
            set {
                if ((this.bITPOSITION != value)) {
                    this.bITPOSITION = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IS-HIGH-LOW-BYTE-ORDER", Order=1)]
        public bool ISHIGHLOWBYTEORDER {
            get {
                return this.iSHIGHLOWBYTEORDER;
            }
            set {
                if ((this.iSHIGHLOWBYTEORDER != value)) {
                    this.iSHIGHLOWBYTEORDER = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SEQUENCE-NUMBER", Order=2)]
        public ushort SEQUENCENUMBER {
            get {
                return this.sEQUENCENUMBER;
            }
            set {
                if ((this.sEQUENCENUMBER != value)) {
                    this.sEQUENCENUMBER = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SIGNAL-REF", Order=3)]
        public SIGNALREF SIGNALREF {
            get {
                return this.sIGNALREF;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("SIGNALREF");
                }
                if ((this.sIGNALREF != value)) {
                    this.sIGNALREF = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SIGNAL-UPDATE-BIT-POSITION", Order=4)]
        public uint SIGNALUPDATEBITPOSITION {
            get {
                return this.sIGNALUPDATEBITPOSITION;
            }
            set {
                if ((this.sIGNALUPDATEBITPOSITION != value)) {
                    this.sIGNALUPDATEBITPOSITION = value;
                    this.sIGNALUPDATEBITPOSITIONSpecified = true;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SIGNALUPDATEBITPOSITIONSpecified {
            get {
                return this.sIGNALUPDATEBITPOSITIONSpecified;
            }
            set {
                if ((this.sIGNALUPDATEBITPOSITIONSpecified != value)) {
                    this.sIGNALUPDATEBITPOSITIONSpecified = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MANUFACTURER-EXTENSION", Order=5)]
        public MANUFACTURERSIGNALINSTANCEEXTENSION MANUFACTUREREXTENSION {
            get {
                return this.mANUFACTUREREXTENSION;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("MANUFACTUREREXTENSION");
                }
                if ((this.mANUFACTUREREXTENSION != value)) {
                    this.mANUFACTUREREXTENSION = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID", AttributeName="ID")]
        public string ID {
            get {
                return this.iD;
            }
            set {
                if ((this.iD != value)) {
                    this.iD = value;
                }
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml", TypeName="UNIT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.asam.net/xml", IsNullable=true , ElementName="UNIT")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class UNIT {
        
        private string sHORTNAME;
        
        private LONGNAMECollection lONGNAME;
        
        private DESCCollection dESC;
        
        private string dISPLAYNAME;
        
        private double fACTORSITOUNIT;

        private bool fACTORSITOUNITSpecified;

        private double oFFSETSITOUNIT;

        private bool oFFSETSITOUNITSpecified;

        private UNITPHYSICALDIMENSIONREF pHYSICALDIMENSIONREF;
        
        private string iD;

        /// <remarks/>
        public UNIT() {
        }

        /// <remarks/>
        public UNIT(string sHORTNAME, LONGNAMECollection lONGNAME, DESCCollection dESC, string dISPLAYNAME, double fACTORSITOUNIT, bool fACTORSITOUNITSpecified, double oFFSETSITOUNIT, bool oFFSETSITOUNITSpecified, UNITPHYSICALDIMENSIONREF pHYSICALDIMENSIONREF, string iD) {
            this.sHORTNAME = sHORTNAME;
            this.lONGNAME = lONGNAME;
            this.dESC = dESC;
            this.dISPLAYNAME = dISPLAYNAME;
            this.fACTORSITOUNIT = fACTORSITOUNIT;
            this.fACTORSITOUNITSpecified = fACTORSITOUNITSpecified;
            this.oFFSETSITOUNIT = oFFSETSITOUNIT;
            this.oFFSETSITOUNITSpecified = oFFSETSITOUNITSpecified;
            this.pHYSICALDIMENSIONREF = pHYSICALDIMENSIONREF;
            this.iD = iD;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SHORT-NAME", Order=0)]
        public string SHORTNAME {
            get {
                return this.sHORTNAME;
            }
            set {
                if ((this.sHORTNAME != value)) {
                    this.sHORTNAME = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LONG-NAME", Order=1)]
        public LONGNAMECollection LONGNAME {
            get {
                return this.lONGNAME;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("LONGNAME");
                }
                if ((this.lONGNAME != value)) {
                    this.lONGNAME = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DESC", Order=2)]
        public DESCCollection DESC {
            get {
                return this.dESC;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("DESC");
                }
                if ((this.dESC != value)) {
                    this.dESC = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DISPLAY-NAME", DataType = "token",Order=3)]
        public string DISPLAYNAME {
            get {
                return this.dISPLAYNAME;
            }
            set {
                if ((this.dISPLAYNAME != value)) {
                    this.dISPLAYNAME = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FACTOR-SI-TO-UNIT", Order=4)]
        public double FACTORSITOUNIT {
            get {
                return this.fACTORSITOUNIT;
            }
            set {
                if ((this.fACTORSITOUNIT != value)) {
                    this.fACTORSITOUNIT = value;
                    this.fACTORSITOUNITSpecified = true;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FACTORSITOUNITSpecified {
            get {
                return this.fACTORSITOUNITSpecified;
            }
            set {
                if ((this.fACTORSITOUNITSpecified != value)) {
                    this.fACTORSITOUNITSpecified = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OFFSET-SI-TO-UNIT", Order=5)]
        public double OFFSETSITOUNIT {
            get {
                return this.oFFSETSITOUNIT;
            }
            set {
                if ((this.oFFSETSITOUNIT != value)) {
                    this.oFFSETSITOUNIT = value;
                    this.oFFSETSITOUNITSpecified = true;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OFFSETSITOUNITSpecified {
            get {
                return this.oFFSETSITOUNITSpecified;
            }
            set {
                if ((this.oFFSETSITOUNITSpecified != value)) {
                    this.oFFSETSITOUNITSpecified = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PHYSICAL-DIMENSION-REF", Order=6)]
        public UNITPHYSICALDIMENSIONREF PHYSICALDIMENSIONREF {
            get {
                return this.pHYSICALDIMENSIONREF;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("PHYSICALDIMENSIONREF");
                }
                if ((this.pHYSICALDIMENSIONREF != value)) {
                    this.pHYSICALDIMENSIONREF = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID", AttributeName="ID")]
        public string ID {
            get {
                return this.iD;
            }
            set {
                if ((this.iD != value)) {
                    this.iD = value;
                }
            }
        }
    }
}
