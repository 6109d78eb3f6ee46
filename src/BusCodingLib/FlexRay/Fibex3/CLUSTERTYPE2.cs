#pragma warning disable 1591

namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CLUSTER-TYPE", Namespace="http://www.asam.net/xml/fbx/flexray")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlRootAttribute("CLUSTER-TYPE", Namespace="http://www.asam.net/xml/fbx/flexray", IsNullable=true, ElementName="CLUSTERTYPE2")]
    public class CLUSTERTYPE2 : CLUSTERTYPE {
        
        private byte cOLDSTARTATTEMPTSField;
        
        private byte aCTIONPOINTOFFSETField;
        
        private byte dYNAMICSLOTIDLEPHASEField;
        
        private byte mINISLOTField;
        
        private byte mINISLOTACTIONPOINTOFFSETField;
        
        private ushort nITField;
        
        private float sAMPLECLOCKPERIODField;
        
        private bool sAMPLECLOCKPERIODFieldSpecified;
        
        private ushort sTATICSLOTField;
        
        private byte sYMBOLWINDOWField;
        
        private byte tSSTRANSMITTERField;
        
        private WAKEUP wAKEUPField;
        
        private byte lISTENNOISEField;
        
        private ushort mACROPERCYCLEField;
        
        private float mACROTICKField;
        
        private float mAXINITIALIZATIONERRORField;
        
        private byte mAXWITHOUTCLOCKCORRECTIONFATALField;
        
        private byte mAXWITHOUTCLOCKCORRECTIONPASSIVEField;
        
        private byte nETWORKMANAGEMENTVECTORLENGTHField;
        
        private ushort nUMBEROFMINISLOTSField;
        
        private ushort nUMBEROFSTATICSLOTSField;
        
        private ushort oFFSETCORRECTIONSTARTField;
        
        private byte pAYLOADLENGTHSTATICField;
        
        private byte sYNCNODEMAXField;
        
        private byte cASRXLOWMAXField;
        
        private bool cASRXLOWMAXFieldSpecified;
        
        private float bITField;
        
        private bool bITFieldSpecified;
        
        private ushort cYCLEField;
        
        private byte cLUSTERDRIFTDAMPINGField;
        
        public CLUSTERTYPE2() {
            this.COLDSTARTATTEMPTS = ((byte)(16));
            this.ACTIONPOINTOFFSET = ((byte)(32));
            this.DYNAMICSLOTIDLEPHASE = ((byte)(0));
            this.MINISLOT = ((byte)(16));
            this.MINISLOTACTIONPOINTOFFSET = ((byte)(16));
            this.NIT = ((ushort)(256));
            this.STATICSLOT = ((ushort)(512));
            this.SYMBOLWINDOW = ((byte)(1));
            this.TSSTRANSMITTER = ((byte)(5));
            this.LISTENNOISE = ((byte)(8));
            this.MACROPERCYCLE = ((ushort)(8000));
            this.MACROTICK = ((float)(1F));
            this.MAXINITIALIZATIONERROR = ((float)(0));
            this.MAXWITHOUTCLOCKCORRECTIONFATAL = ((byte)(1));
            this.MAXWITHOUTCLOCKCORRECTIONPASSIVE = ((byte)(1));
            this.NETWORKMANAGEMENTVECTORLENGTH = ((byte)(0));
            this.NUMBEROFMINISLOTS = ((ushort)(4096));
            this.NUMBEROFSTATICSLOTS = ((ushort)(512));
            this.OFFSETCORRECTIONSTART = ((ushort)(8192));
            this.PAYLOADLENGTHSTATIC = ((byte)(64));
            this.SYNCNODEMAX = ((byte)(8));
            this.CYCLE = ((ushort)(8192));
            this.CLUSTERDRIFTDAMPING = ((byte)(0));
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("COLD-START-ATTEMPTS", Order=0)]
        public byte COLDSTARTATTEMPTS {
            get {
                return this.cOLDSTARTATTEMPTSField;
            }
            set {
                if ((this.cOLDSTARTATTEMPTSField.Equals(value) != true)) {
                    this.cOLDSTARTATTEMPTSField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ACTION-POINT-OFFSET", Order=1)]
        public byte ACTIONPOINTOFFSET {
            get {
                return this.aCTIONPOINTOFFSETField;
            }
            set {
                if ((this.aCTIONPOINTOFFSETField.Equals(value) != true)) {
                    this.aCTIONPOINTOFFSETField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DYNAMIC-SLOT-IDLE-PHASE", Order=2)]
        public byte DYNAMICSLOTIDLEPHASE {
            get {
                return this.dYNAMICSLOTIDLEPHASEField;
            }
            set {
                if ((this.dYNAMICSLOTIDLEPHASEField.Equals(value) != true)) {
                    this.dYNAMICSLOTIDLEPHASEField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3, ElementName="MINISLOT")]
        public byte MINISLOT {
            get {
                return this.mINISLOTField;
            }
            set {
                if ((this.mINISLOTField.Equals(value) != true)) {
                    this.mINISLOTField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MINISLOT-ACTION-POINT-OFFSET", Order=4)]
        public byte MINISLOTACTIONPOINTOFFSET {
            get {
                return this.mINISLOTACTIONPOINTOFFSETField;
            }
            set {
                if ((this.mINISLOTACTIONPOINTOFFSETField.Equals(value) != true)) {
                    this.mINISLOTACTIONPOINTOFFSETField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("N-I-T", Order=5)]
        public ushort NIT {
            get {
                return this.nITField;
            }
            set {
                if ((this.nITField.Equals(value) != true)) {
                    this.nITField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SAMPLE-CLOCK-PERIOD", Order=6)]
        public float SAMPLECLOCKPERIOD {
            get {
                return this.sAMPLECLOCKPERIODField;
            }
            set {
                if ((this.sAMPLECLOCKPERIODField.Equals(value) != true)) {
                    this.sAMPLECLOCKPERIODField = value;
                    this.SAMPLECLOCKPERIODSpecified = true;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SAMPLECLOCKPERIODSpecified {
            get {
                return this.sAMPLECLOCKPERIODFieldSpecified;
            }
            set {
                if ((this.sAMPLECLOCKPERIODFieldSpecified.Equals(value) != true)) {
                    this.sAMPLECLOCKPERIODFieldSpecified = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("STATIC-SLOT", Order=7)]
        public ushort STATICSLOT {
            get {
                return this.sTATICSLOTField;
            }
            set {
                if ((this.sTATICSLOTField.Equals(value) != true)) {
                    this.sTATICSLOTField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SYMBOL-WINDOW", Order=8)]
        public byte SYMBOLWINDOW {
            get {
                return this.sYMBOLWINDOWField;
            }
            set {
                if ((this.sYMBOLWINDOWField.Equals(value) != true)) {
                    this.sYMBOLWINDOWField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("T-S-S-TRANSMITTER", Order=9)]
        public byte TSSTRANSMITTER {
            get {
                return this.tSSTRANSMITTERField;
            }
            set {
                if ((this.tSSTRANSMITTERField.Equals(value) != true)) {
                    this.tSSTRANSMITTERField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WAKE-UP", Order=10)]
        public WAKEUP WAKEUP {
            get {
                return this.wAKEUPField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("WAKEUP");
                }
                if ((object.ReferenceEquals(this.wAKEUPField, value) != true)) {
                    this.wAKEUPField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LISTEN-NOISE", Order=11)]
        public byte LISTENNOISE {
            get {
                return this.lISTENNOISEField;
            }
            set {
                if ((this.lISTENNOISEField.Equals(value) != true)) {
                    this.lISTENNOISEField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MACRO-PER-CYCLE", Order=12)]
        public ushort MACROPERCYCLE {
            get {
                return this.mACROPERCYCLEField;
            }
            set {
                if ((this.mACROPERCYCLEField.Equals(value) != true)) {
                    this.mACROPERCYCLEField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13, ElementName="MACROTICK")]
        public float MACROTICK {
            get {
                return this.mACROTICKField;
            }
            set {
                if ((this.mACROTICKField.Equals(value) != true)) {
                    this.mACROTICKField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MAX-INITIALIZATION-ERROR", Order=14)]
        [System.ComponentModel.DefaultValueAttribute(typeof(float), "0")]
        public float MAXINITIALIZATIONERROR {
            get {
                return this.mAXINITIALIZATIONERRORField;
            }
            set {
                if ((this.mAXINITIALIZATIONERRORField.Equals(value) != true)) {
                    this.mAXINITIALIZATIONERRORField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MAX-WITHOUT-CLOCK-CORRECTION-FATAL", Order=15)]
        public byte MAXWITHOUTCLOCKCORRECTIONFATAL {
            get {
                return this.mAXWITHOUTCLOCKCORRECTIONFATALField;
            }
            set {
                if ((this.mAXWITHOUTCLOCKCORRECTIONFATALField.Equals(value) != true)) {
                    this.mAXWITHOUTCLOCKCORRECTIONFATALField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MAX-WITHOUT-CLOCK-CORRECTION-PASSIVE", Order=16)]
        public byte MAXWITHOUTCLOCKCORRECTIONPASSIVE {
            get {
                return this.mAXWITHOUTCLOCKCORRECTIONPASSIVEField;
            }
            set {
                if ((this.mAXWITHOUTCLOCKCORRECTIONPASSIVEField.Equals(value) != true)) {
                    this.mAXWITHOUTCLOCKCORRECTIONPASSIVEField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NETWORK-MANAGEMENT-VECTOR-LENGTH", Order=17)]
        [System.ComponentModel.DefaultValueAttribute(typeof(byte), "0")]
        public byte NETWORKMANAGEMENTVECTORLENGTH {
            get {
                return this.nETWORKMANAGEMENTVECTORLENGTHField;
            }
            set {
                if ((this.nETWORKMANAGEMENTVECTORLENGTHField.Equals(value) != true)) {
                    this.nETWORKMANAGEMENTVECTORLENGTHField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NUMBER-OF-MINISLOTS", Order=18)]
        public ushort NUMBEROFMINISLOTS {
            get {
                return this.nUMBEROFMINISLOTSField;
            }
            set {
                if ((this.nUMBEROFMINISLOTSField.Equals(value) != true)) {
                    this.nUMBEROFMINISLOTSField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NUMBER-OF-STATIC-SLOTS", Order=19)]
        public ushort NUMBEROFSTATICSLOTS {
            get {
                return this.nUMBEROFSTATICSLOTSField;
            }
            set {
                if ((this.nUMBEROFSTATICSLOTSField.Equals(value) != true)) {
                    this.nUMBEROFSTATICSLOTSField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OFFSET-CORRECTION-START", Order=20)]
        public ushort OFFSETCORRECTIONSTART {
            get {
                return this.oFFSETCORRECTIONSTARTField;
            }
            set {
                if ((this.oFFSETCORRECTIONSTARTField.Equals(value) != true)) {
                    this.oFFSETCORRECTIONSTARTField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PAYLOAD-LENGTH-STATIC", Order=21)]
        public byte PAYLOADLENGTHSTATIC {
            get {
                return this.pAYLOADLENGTHSTATICField;
            }
            set {
                if ((this.pAYLOADLENGTHSTATICField.Equals(value) != true)) {
                    this.pAYLOADLENGTHSTATICField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SYNC-NODE-MAX", Order=22)]
        public byte SYNCNODEMAX {
            get {
                return this.sYNCNODEMAXField;
            }
            set {
                if ((this.sYNCNODEMAXField.Equals(value) != true)) {
                    this.sYNCNODEMAXField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CAS-RX-LOW-MAX", Order=23)]
        public byte CASRXLOWMAX {
            get {
                return this.cASRXLOWMAXField;
            }
            set {
                if ((this.cASRXLOWMAXField.Equals(value) != true)) {
                    this.cASRXLOWMAXField = value;
                    this.CASRXLOWMAXSpecified = true;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CASRXLOWMAXSpecified {
            get {
                return this.cASRXLOWMAXFieldSpecified;
            }
            set {
                if ((this.cASRXLOWMAXFieldSpecified.Equals(value) != true)) {
                    this.cASRXLOWMAXFieldSpecified = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24, ElementName="BIT")]
        public float BIT {
            get {
                return this.bITField;
            }
            set {
                if ((this.bITField.Equals(value) != true)) {
                    this.bITField = value;
                    this.BITSpecified = true;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BITSpecified {
            get {
                return this.bITFieldSpecified;
            }
            set {
                if ((this.bITFieldSpecified.Equals(value) != true)) {
                    this.bITFieldSpecified = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25, ElementName="CYCLE")]
        public ushort CYCLE {
            get {
                return this.cYCLEField;
            }
            set {
                if ((this.cYCLEField.Equals(value) != true)) {
                    this.cYCLEField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CLUSTER-DRIFT-DAMPING", Order=26)]
        [System.ComponentModel.DefaultValueAttribute(typeof(byte), "0")]
        public byte CLUSTERDRIFTDAMPING {
            get {
                return this.cLUSTERDRIFTDAMPINGField;
            }
            set {
                if ((this.cLUSTERDRIFTDAMPINGField.Equals(value) != true)) {
                    this.cLUSTERDRIFTDAMPINGField = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
