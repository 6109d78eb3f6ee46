namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TP-CHANNEL-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/frtp/asr30")]
    [System.Xml.Serialization.XmlRootAttribute("TP-CHANNEL-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/frtp/asr30", IsNullable=true, ElementName="TPCHANNELTYPE3")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TPCHANNELTYPE3 : TPCHANNELTYPE {
        
        private ACKTYPE aCKTYPE;
        
        private ADDRESSINGTYPE1 aDDRESSINGTYPE;
        
        private bool gROUPSEGMENTATION;
        
        private byte mAXBLOCKSIZE;
        
        private byte mAXRETRIES;
        
        private MAXIMUMMESSAGELENGTH mAXIMUMMESSAGELENGTH;
        
        public TPCHANNELTYPE3() {
        }
        
        public TPCHANNELTYPE3(ACKTYPE aCKTYPE, ADDRESSINGTYPE1 aDDRESSINGTYPE, bool gROUPSEGMENTATION, byte mAXBLOCKSIZE, byte mAXRETRIES, MAXIMUMMESSAGELENGTH mAXIMUMMESSAGELENGTH) {
            this.aCKTYPE = aCKTYPE;
            this.aDDRESSINGTYPE = aDDRESSINGTYPE;
            this.gROUPSEGMENTATION = gROUPSEGMENTATION;
            this.mAXBLOCKSIZE = mAXBLOCKSIZE;
            this.mAXRETRIES = mAXRETRIES;
            this.mAXIMUMMESSAGELENGTH = mAXIMUMMESSAGELENGTH;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="ACKTYPE")]
        public ACKTYPE ACKTYPE {
            get {
                return this.aCKTYPE;
            }
            set {
                if ((this.aCKTYPE != value)) {
                    this.aCKTYPE = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ADDRESSING-TYPE", Order=1)]
        public ADDRESSINGTYPE1 ADDRESSINGTYPE {
            get {
                return this.aDDRESSINGTYPE;
            }
            set {
                if ((this.aDDRESSINGTYPE != value)) {
                    this.aDDRESSINGTYPE = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GROUP-SEGMENTATION", Order=2)]
        public bool GROUPSEGMENTATION {
            get {
                return this.gROUPSEGMENTATION;
            }
            set {
                if ((this.gROUPSEGMENTATION != value)) {
                    this.gROUPSEGMENTATION = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MAX-BLOCK-SIZE", Order=3)]
        public byte MAXBLOCKSIZE {
            get {
                return this.mAXBLOCKSIZE;
            }
            set {
                if ((this.mAXBLOCKSIZE != value)) {
                    this.mAXBLOCKSIZE = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MAX-RETRIES", Order=4)]
        public byte MAXRETRIES {
            get {
                return this.mAXRETRIES;
            }
            set {
                if ((this.mAXRETRIES != value)) {
                    this.mAXRETRIES = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MAXIMUM-MESSAGE-LENGTH", Order=5)]
        public MAXIMUMMESSAGELENGTH MAXIMUMMESSAGELENGTH {
            get {
                return this.mAXIMUMMESSAGELENGTH;
            }
            set {
                if ((this.mAXIMUMMESSAGELENGTH != value)) {
                    this.mAXIMUMMESSAGELENGTH = value;
                }
            }
        }
    }
}
