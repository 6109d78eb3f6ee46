namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WAKE-UP", Namespace="http://www.asam.net/xml/fbx/flexray")]
    [System.Xml.Serialization.XmlRootAttribute("WAKE-UP", Namespace="http://www.asam.net/xml/fbx/flexray", IsNullable=true, ElementName="WAKEUP")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class WAKEUP {
        
        private short wAKEUPSYMBOLRXIDLE;
        
        private short wAKEUPSYMBOLRXLOW;
        
        private short wAKEUPSYMBOLRXWINDOW;
        
        private short wAKEUPSYMBOLTXIDLE;
        
        private bool wAKEUPSYMBOLTXIDLESpecified;
        
        private short wAKEUPSYMBOLTXLOW;

        private bool wAKEUPSYMBOLTXLOWSpecified;

        public WAKEUP() {
            this.WAKEUPSYMBOLRXIDLE = ((short)(14));
            this.WAKEUPSYMBOLRXLOW = ((short)(10));
            this.WAKEUPSYMBOLRXWINDOW = ((short)(82));
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WAKE-UP-SYMBOL-RX-IDLE", Order=0)]
        public short WAKEUPSYMBOLRXIDLE {
            get {
                return this.wAKEUPSYMBOLRXIDLE;
            }
            set {
                if ((this.wAKEUPSYMBOLRXIDLE.Equals(value) != true)) {
                    this.wAKEUPSYMBOLRXIDLE = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WAKE-UP-SYMBOL-RX-LOW", Order=1)]
        public short WAKEUPSYMBOLRXLOW {
            get {
                return this.wAKEUPSYMBOLRXLOW;
            }
            set {
                if ((this.wAKEUPSYMBOLRXLOW.Equals(value) != true)) {
                    this.wAKEUPSYMBOLRXLOW = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WAKE-UP-SYMBOL-RX-WINDOW", Order=2)]
        public short WAKEUPSYMBOLRXWINDOW {
            get {
                return this.wAKEUPSYMBOLRXWINDOW;
            }
            set {
                if ((this.wAKEUPSYMBOLRXWINDOW.Equals(value) != true)) {
                    this.wAKEUPSYMBOLRXWINDOW = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WAKE-UP-SYMBOL-TX-IDLE", Order=3)]
        public short WAKEUPSYMBOLTXIDLE {
            get {
                return this.wAKEUPSYMBOLTXIDLE;
            }
            set {
                if ((this.wAKEUPSYMBOLTXIDLE.Equals(value) != true)) {
                    this.wAKEUPSYMBOLTXIDLE = value;
                    this.WAKEUPSYMBOLTXIDLESpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WAKEUPSYMBOLTXIDLESpecified {
            get {
                return this.wAKEUPSYMBOLTXIDLESpecified;
            }
            set {
                if ((this.wAKEUPSYMBOLTXIDLESpecified.Equals(value) != true)) {
                    this.wAKEUPSYMBOLTXIDLESpecified = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WAKE-UP-SYMBOL-TX-LOW", Order=4)]
        public short WAKEUPSYMBOLTXLOW {
            get {
                return this.wAKEUPSYMBOLTXLOW;
            }
            set {
                if ((this.wAKEUPSYMBOLTXLOW.Equals(value) != true)) {
                    this.wAKEUPSYMBOLTXLOW = value;
                    this.WAKEUPSYMBOLTXLOWSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WAKEUPSYMBOLTXLOWSpecified {
            get {
                return this.wAKEUPSYMBOLTXLOWSpecified;
            }
            set {
                if ((this.wAKEUPSYMBOLTXLOWSpecified.Equals(value) != true)) {
                    this.wAKEUPSYMBOLTXLOWSpecified = value;
                }
            }
        }
    }
}
