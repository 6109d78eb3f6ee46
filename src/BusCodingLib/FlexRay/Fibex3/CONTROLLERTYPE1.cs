namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CONTROLLER-TYPE", Namespace="http://www.asam.net/xml/fbx/flexray")]
    [System.Xml.Serialization.XmlRootAttribute("CONTROLLER-TYPE", Namespace="http://www.asam.net/xml/fbx/flexray", IsNullable=true, ElementName="CONTROLLERTYPE1")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CONTROLLERTYPE1 : CONTROLLERTYPE {
        
        private KEYSLOTUSAGE kEYSLOTUSAGEField;
        
        private byte mAXDYNAMICPAYLOADLENGTHField;
        
        private byte cLUSTERDRIFTDAMPINGField;
        
        private byte dECODINGCORRECTIONField;
        
        private uint lISTENTIMEOUTField;
        
        private bool lISTENTIMEOUTFieldSpecified;
        
        private ushort mAXDRIFTField;
        
        private byte eXTERNOFFSETCORRECTIONField;
        
        private byte eXTERNRATECORRECTIONField;
        
        private ushort lATESTTXField;
        
        private uint mICROPERCYCLEField;
        
        private ushort oFFSETCORRECTIONOUTField;
        
        private ushort rATECORRECTIONOUTField;
        
        private byte sAMPLESPERMICROTICKField;
        
        private bool sAMPLESPERMICROTICKFieldSpecified;
        
        private byte dELAYCOMPENSATIONAField;
        
        private byte dELAYCOMPENSATIONBField;
        
        private byte wAKEUPPATTERNField;
        
        private bool aLLOWHALTDUETOCLOCKField;
        
        private byte aLLOWPASSIVETOACTIVEField;
        
        private ushort aCCEPTEDSTARTUPRANGEField;
        
        private byte mACROINITIALOFFSETAField;
        
        private byte mACROINITIALOFFSETBField;
        
        private byte mICROINITIALOFFSETAField;
        
        private bool mICROINITIALOFFSETAFieldSpecified;
        
        private byte mICROINITIALOFFSETBField;
        
        private bool mICROINITIALOFFSETBFieldSpecified;
        
        private bool sINGLESLOTENABLEDField;
        
        private float itemField;
        
        private ItemChoiceType1 itemElementNameField;
        
        /// <remarks/>
        public CONTROLLERTYPE1() {
            this.dECODINGCORRECTIONField = 28;
            this.mAXDRIFTField = 32;
            this.eXTERNOFFSETCORRECTIONField = 0;
            this.eXTERNRATECORRECTIONField = 0;
            this.mICROPERCYCLEField = 6400;
            this.oFFSETCORRECTIONOUTField = 8196;
            this.rATECORRECTIONOUTField = 2;
            this.wAKEUPPATTERNField = 32;
            this.aLLOWPASSIVETOACTIVEField = 0;
            this.mACROINITIALOFFSETAField = 2;
            this.mACROINITIALOFFSETBField = 2;
            this.sINGLESLOTENABLEDField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KEY-SLOT-USAGE", Order=0)]
        public KEYSLOTUSAGE KEYSLOTUSAGE {
            get {
                return this.kEYSLOTUSAGEField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("KEYSLOTUSAGE");
                }
                if ((this.kEYSLOTUSAGEField != value)) {
                    this.kEYSLOTUSAGEField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MAX-DYNAMIC-PAYLOAD-LENGTH", Order=1)]
        public byte MAXDYNAMICPAYLOADLENGTH {
            get {
                return this.mAXDYNAMICPAYLOADLENGTHField;
            }
            set {
                if ((this.mAXDYNAMICPAYLOADLENGTHField != value)) {
                    this.mAXDYNAMICPAYLOADLENGTHField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CLUSTER-DRIFT-DAMPING", Order=2)]
        public byte CLUSTERDRIFTDAMPING {
            get {
                return this.cLUSTERDRIFTDAMPINGField;
            }
            set {
                if ((this.cLUSTERDRIFTDAMPINGField != value)) {
                    this.cLUSTERDRIFTDAMPINGField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DECODING-CORRECTION", Order=3)]
        public byte DECODINGCORRECTION {
            get {
                return this.dECODINGCORRECTIONField;
            }
            set {
                if ((this.dECODINGCORRECTIONField != value)) {
                    this.dECODINGCORRECTIONField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LISTEN-TIMEOUT", Order=4)]
        public uint LISTENTIMEOUT {
            get {
                return this.lISTENTIMEOUTField;
            }
            set {
                if ((this.lISTENTIMEOUTField != value)) {
                    this.lISTENTIMEOUTField = value;
                    this.lISTENTIMEOUTFieldSpecified = true;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LISTENTIMEOUTSpecified {
            get {
                return this.lISTENTIMEOUTFieldSpecified;
            }
            set {
                if ((this.lISTENTIMEOUTFieldSpecified != value)) {
                    this.lISTENTIMEOUTFieldSpecified = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MAX-DRIFT", Order=5)]
        public ushort MAXDRIFT {
            get {
                return this.mAXDRIFTField;
            }
            set {
                if ((this.mAXDRIFTField != value)) {
                    this.mAXDRIFTField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EXTERN-OFFSET-CORRECTION", Order=6)]
        [System.ComponentModel.DefaultValueAttribute(typeof(byte), "0")]
        public byte EXTERNOFFSETCORRECTION {
            get {
                return this.eXTERNOFFSETCORRECTIONField;
            }
            set {
                if ((this.eXTERNOFFSETCORRECTIONField != value)) {
                    this.eXTERNOFFSETCORRECTIONField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EXTERN-RATE-CORRECTION", Order=7)]
        [System.ComponentModel.DefaultValueAttribute(typeof(byte), "0")]
        public byte EXTERNRATECORRECTION {
            get {
                return this.eXTERNRATECORRECTIONField;
            }
            set {
                if ((this.eXTERNRATECORRECTIONField != value)) {
                    this.eXTERNRATECORRECTIONField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LATEST-TX", Order=8)]
        public ushort LATESTTX {
            get {
                return this.lATESTTXField;
            }
            set {
                if ((this.lATESTTXField != value)) {
                    this.lATESTTXField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MICRO-PER-CYCLE", Order=9)]
        public uint MICROPERCYCLE {
            get {
                return this.mICROPERCYCLEField;
            }
            set {
                if ((this.mICROPERCYCLEField != value)) {
                    this.mICROPERCYCLEField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OFFSET-CORRECTION-OUT", Order=10)]
        public ushort OFFSETCORRECTIONOUT {
            get {
                return this.oFFSETCORRECTIONOUTField;
            }
            set {
                if ((this.oFFSETCORRECTIONOUTField != value)) {
                    this.oFFSETCORRECTIONOUTField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RATE-CORRECTION-OUT", Order=11)]
        public ushort RATECORRECTIONOUT {
            get {
                return this.rATECORRECTIONOUTField;
            }
            set {
                if ((this.rATECORRECTIONOUTField != value)) {
                    this.rATECORRECTIONOUTField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SAMPLES-PER-MICROTICK", Order=12)]
        public byte SAMPLESPERMICROTICK {
            get {
                return this.sAMPLESPERMICROTICKField;
            }
            set {
                if ((this.sAMPLESPERMICROTICKField != value)) {
                    this.sAMPLESPERMICROTICKField = value;
                    this.sAMPLESPERMICROTICKFieldSpecified = true;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SAMPLESPERMICROTICKSpecified {
            get {
                return this.sAMPLESPERMICROTICKFieldSpecified;
            }
            set {
                if ((this.sAMPLESPERMICROTICKFieldSpecified != value)) {
                    this.sAMPLESPERMICROTICKFieldSpecified = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DELAY-COMPENSATION-A", Order=13)]
        public byte DELAYCOMPENSATIONA {
            get {
                return this.dELAYCOMPENSATIONAField;
            }
            set {
                if ((this.dELAYCOMPENSATIONAField != value)) {
                    this.dELAYCOMPENSATIONAField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DELAY-COMPENSATION-B", Order=14)]
        public byte DELAYCOMPENSATIONB {
            get {
                return this.dELAYCOMPENSATIONBField;
            }
            set {
                if ((this.dELAYCOMPENSATIONBField != value)) {
                    this.dELAYCOMPENSATIONBField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WAKE-UP-PATTERN", Order=15)]
        public byte WAKEUPPATTERN {
            get {
                return this.wAKEUPPATTERNField;
            }
            set {
                if ((this.wAKEUPPATTERNField != value)) {
                    this.wAKEUPPATTERNField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ALLOW-HALT-DUE-TO-CLOCK", Order=16)]
        public bool ALLOWHALTDUETOCLOCK {
            get {
                return this.aLLOWHALTDUETOCLOCKField;
            }
            set {
                if ((this.aLLOWHALTDUETOCLOCKField != value)) {
                    this.aLLOWHALTDUETOCLOCKField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ALLOW-PASSIVE-TO-ACTIVE", Order=17)]
        [System.ComponentModel.DefaultValueAttribute(typeof(byte), "0")]
        public byte ALLOWPASSIVETOACTIVE {
            get {
                return this.aLLOWPASSIVETOACTIVEField;
            }
            set {
                if ((this.aLLOWPASSIVETOACTIVEField != value)) {
                    this.aLLOWPASSIVETOACTIVEField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ACCEPTED-STARTUP-RANGE", Order=18)]
        public ushort ACCEPTEDSTARTUPRANGE {
            get {
                return this.aCCEPTEDSTARTUPRANGEField;
            }
            set {
                if ((this.aCCEPTEDSTARTUPRANGEField != value)) {
                    this.aCCEPTEDSTARTUPRANGEField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MACRO-INITIAL-OFFSET-A", Order=19)]
        public byte MACROINITIALOFFSETA {
            get {
                return this.mACROINITIALOFFSETAField;
            }
            set {
                if ((this.mACROINITIALOFFSETAField != value)) {
                    this.mACROINITIALOFFSETAField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MACRO-INITIAL-OFFSET-B", Order=20)]
        public byte MACROINITIALOFFSETB {
            get {
                return this.mACROINITIALOFFSETBField;
            }
            set {
                if ((this.mACROINITIALOFFSETBField != value)) {
                    this.mACROINITIALOFFSETBField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MICRO-INITIAL-OFFSET-A", Order=21)]
        public byte MICROINITIALOFFSETA {
            get {
                return this.mICROINITIALOFFSETAField;
            }
            set {
                if ((this.mICROINITIALOFFSETAField != value)) {
                    this.mICROINITIALOFFSETAField = value;
                    this.mICROINITIALOFFSETAFieldSpecified = true;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MICROINITIALOFFSETASpecified {
            get {
                return this.mICROINITIALOFFSETAFieldSpecified;
            }
            set {
                if ((this.mICROINITIALOFFSETAFieldSpecified != value)) {
                    this.mICROINITIALOFFSETAFieldSpecified = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MICRO-INITIAL-OFFSET-B", Order=22)]
        public byte MICROINITIALOFFSETB {
            get {
                return this.mICROINITIALOFFSETBField;
            }
            set {
                if ((this.mICROINITIALOFFSETBField != value)) {
                    this.mICROINITIALOFFSETBField = value;
                    this.mICROINITIALOFFSETBFieldSpecified = true;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MICROINITIALOFFSETBSpecified {
            get {
                return this.mICROINITIALOFFSETBFieldSpecified;
            }
            set {
                if ((this.mICROINITIALOFFSETBFieldSpecified != value)) {
                    this.mICROINITIALOFFSETBFieldSpecified = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SINGLE-SLOT-ENABLED", Order=23)]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool SINGLESLOTENABLED {
            get {
                return this.sINGLESLOTENABLEDField;
            }
            set {
                if ((this.sINGLESLOTENABLEDField != value)) {
                    this.sINGLESLOTENABLEDField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MICRO-PER-MACRO-NOM", typeof(float), Order=24)]
        [System.Xml.Serialization.XmlElementAttribute("MICROTICK", typeof(float), Order=24)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public float Item {
            get {
                return this.itemField;
            }
            set {
                if ((this.itemField != value)) {
                    this.itemField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public ItemChoiceType1 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                if ((this.itemElementNameField != value)) {
                    this.itemElementNameField = value;
                }
            }
        }
    }
}
