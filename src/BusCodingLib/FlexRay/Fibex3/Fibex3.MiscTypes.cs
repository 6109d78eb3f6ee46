namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/all", TypeName="PDUMAPPINGTYPESIGNALMAPPINGS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PDUMAPPINGTYPESIGNALMAPPINGS {
        
        private SIGNALMAPPINGTYPECollection sIGNALMAPPING;
        
        public PDUMAPPINGTYPESIGNALMAPPINGS() {
        }
        
        public PDUMAPPINGTYPESIGNALMAPPINGS(SIGNALMAPPINGTYPECollection sIGNALMAPPING) {
            this.sIGNALMAPPING = sIGNALMAPPING;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SIGNAL-MAPPING", Order=0)]
        public SIGNALMAPPINGTYPECollection SIGNALMAPPING {
            get {
                return this.sIGNALMAPPING;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("SIGNALMAPPING");
                }
                if ((object.ReferenceEquals(this.sIGNALMAPPING, value) != true)) {
                    this.sIGNALMAPPING = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/all", TypeName="OPTIONAL-SIGNAL-INSTANCE-REF-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute("OPTIONAL-SIGNAL-INSTANCE-REF-TYPE", Namespace="http://www.asam.net/xml/fbx/all", IsNullable=true, ElementName="OPTIONALSIGNALINSTANCEREFTYPE")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class OPTIONALSIGNALINSTANCEREFTYPE {
        
        private object item;
        
        public OPTIONALSIGNALINSTANCEREFTYPE() {
        }
        
        public OPTIONALSIGNALINSTANCEREFTYPE(object item) {
            this.item = item;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SIGNAL-INSTANCE-REF", typeof(SIGNALINSTANCEREF), Namespace="http://www.asam.net/xml/fbx", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("GW-INTERNAL", typeof(bool), Order=0)]
        public object Item {
            get {
                return this.item;
            }
            set {
                if ((object.ReferenceEquals(this.item, value) != true)) {
                    this.item = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml", TypeName="LONGNAME")]
    [System.Xml.Serialization.XmlRootAttribute("LONG-NAME", Namespace="http://www.asam.net/xml", IsNullable=false, ElementName="LONGNAME")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class LONGNAME {
        
        private string lang;
        
        private string value;
        
        public LONGNAME() {
        }
        
        public LONGNAME(string lang, string value) {
            this.lang = lang;
            this.value = value;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.w3.org/XML/1998/namespace", AttributeName="lang")]
        public string Lang {
            get {
                return this.lang;
            }
            set {
                if ((this.lang != value)) {
                    this.lang = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.value;
            }
            set {
                if ((this.value != value)) {
                    this.value = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="COMPOSITETYPECOMPOSITEREFS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class COMPOSITETYPECOMPOSITEREFS {
        
        private COMPOSITEREFCollection cOMPOSITEREF;
        
        public COMPOSITETYPECOMPOSITEREFS() {
        }
        
        public COMPOSITETYPECOMPOSITEREFS(COMPOSITEREFCollection cOMPOSITEREF) {
            this.cOMPOSITEREF = cOMPOSITEREF;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("COMPOSITE-REF", Order=0)]
        public COMPOSITEREFCollection COMPOSITEREF {
            get {
                return this.cOMPOSITEREF;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("COMPOSITEREF");
                }
                if ((object.ReferenceEquals(this.cOMPOSITEREF, value) != true)) {
                    this.cOMPOSITEREF = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/lin", TypeName="MESSAGEID")]
    [System.Xml.Serialization.XmlRootAttribute("MESSAGE-ID", Namespace="http://www.asam.net/xml/fbx/lin", IsNullable=false, ElementName="MESSAGEID")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class MESSAGEID {
        
        private string iD;
        
        private byte value;
        
        public MESSAGEID() {
        }
        
        public MESSAGEID(string iD, byte value) {
            this.iD = iD;
            this.value = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public byte Value {
            get {
                return this.value;
            }
            set {
                if ((this.value != value)) {
                    this.value = value;
                }
            }
        }
    }
    
    /// <remarks/>
    public class CONNECTORREFCollection : System.Collections.CollectionBase {
        
        public CONNECTORREF this[int idx] {
            get {
                return ((CONNECTORREF)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }
        
        public int Add(CONNECTORREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }
        
        public int IndexOf(CONNECTORREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }
        
        public void Insert(int index, CONNECTORREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }
        
        public void Remove(CONNECTORREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }
        
        public bool Contains(CONNECTORREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/lin", TypeName="SPEEDSPEEDVALUES")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SPEEDSPEEDVALUES {
        
        private UInt64Collection sPEEDVALUE;
        
        public SPEEDSPEEDVALUES() {
        }
        
        public SPEEDSPEEDVALUES(UInt64Collection sPEEDVALUE) {
            this.sPEEDVALUE = sPEEDVALUE;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SPEED-VALUE", Order=0)]
        public UInt64Collection SPEEDVALUE {
            get {
                return this.sPEEDVALUE;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("SPEEDVALUE");
                }
                if ((object.ReferenceEquals(this.sPEEDVALUE, value) != true)) {
                    this.sPEEDVALUE = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="ELEMENTSPDUS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ELEMENTSPDUS {
        
        private EXTENT eXTENT;
        
        private PDUTYPECollection pDU;
        
        public ELEMENTSPDUS() {
        }
        
        public ELEMENTSPDUS(EXTENT eXTENT, PDUTYPECollection pDU) {
            this.eXTENT = eXTENT;
            this.pDU = pDU;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="EXTENT")]
        public EXTENT EXTENT {
            get {
                return this.eXTENT;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("EXTENT");
                }
                if ((object.ReferenceEquals(this.eXTENT, value) != true)) {
                    this.eXTENT = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PDU", Order=1)]
        public PDUTYPECollection PDU {
            get {
                return this.pDU;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("PDU");
                }
                if ((object.ReferenceEquals(this.pDU, value) != true)) {
                    this.pDU = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="SYSTEM-TRIGGER")]
    [System.Xml.Serialization.XmlRootAttribute("SYSTEM-TRIGGER", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="SYSTEMTRIGGER")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SYSTEMTRIGGER {
        
        private EXECUTECONDITIONSYSTEMSTATETYPECollection sYSTEMSTATE;
        
        public SYSTEMTRIGGER() {
        }
        
        public SYSTEMTRIGGER(EXECUTECONDITIONSYSTEMSTATETYPECollection sYSTEMSTATE) {
            this.sYSTEMSTATE = sYSTEMSTATE;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SYSTEM-STATE", Order=0)]
        public EXECUTECONDITIONSYSTEMSTATETYPECollection SYSTEMSTATE {
            get {
                return this.sYSTEMSTATE;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("SYSTEMSTATE");
                }
                if ((object.ReferenceEquals(this.sYSTEMSTATE, value) != true)) {
                    this.sYSTEMSTATE = value;
                }
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="SIGNALREF")]
    [System.Xml.Serialization.XmlRootAttribute("SIGNAL-REF", Namespace="http://www.asam.net/xml/fbx", IsNullable=false, ElementName="SIGNALREF")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SIGNALREF {
        
        private string iDREF;
        
        public SIGNALREF() {
        }
        
        public SIGNALREF(string iDREF) {
            this.iDREF = iDREF;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="IDREF", AttributeName="ID-REF")]
        public string IDREF {
            get {
                return this.iDREF;
            }
            set {
                if ((this.iDREF != value)) {
                    this.iDREF = value;
                }
            }
        }
    }
    
    /// <remarks/>
    public class NMNODETYPECollection : System.Collections.CollectionBase {
        
        public NMNODETYPE this[int idx] {
            get {
                return ((NMNODETYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }
        
        public int Add(NMNODETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }
        
        public int IndexOf(NMNODETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }
        
        public void Insert(int index, NMNODETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }
        
        public void Remove(NMNODETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }
        
        public bool Contains(NMNODETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }
    
    /// <remarks/>
    public class TPPDUUSAGEREFCollection : System.Collections.CollectionBase {
        
        public TPPDUUSAGEREF this[int idx] {
            get {
                return ((TPPDUUSAGEREF)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }
        
        public int Add(TPPDUUSAGEREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }
        
        public int IndexOf(TPPDUUSAGEREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }
        
        public void Insert(int index, TPPDUUSAGEREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }
        
        public void Remove(TPPDUUSAGEREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }
        
        public bool Contains(TPPDUUSAGEREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }
    
    /// <remarks/>
    public class SYSTEMTRIGGERCollection : System.Collections.CollectionBase {
        
        public SYSTEMTRIGGER this[int idx] {
            get {
                return ((SYSTEMTRIGGER)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }
        
        public int Add(SYSTEMTRIGGER value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }
        
        public int IndexOf(SYSTEMTRIGGER value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }
        
        public void Insert(int index, SYSTEMTRIGGER value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }
        
        public void Remove(SYSTEMTRIGGER value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }
        
        public bool Contains(SYSTEMTRIGGER value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }
    
    /// <remarks/>
    public class FRAMETYPECollection : System.Collections.CollectionBase {
        
        public FRAMETYPE this[int idx] {
            get {
                return ((FRAMETYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }
        
        public int Add(FRAMETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }
        
        public int IndexOf(FRAMETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }
        
        public void Insert(int index, FRAMETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }
        
        public void Remove(FRAMETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }
        
        public bool Contains(FRAMETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="MANUFACTURER-SIGNAL-EXTENSION")]
    [System.Xml.Serialization.XmlRootAttribute("MANUFACTURER-SIGNAL-EXTENSION", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="MANUFACTURERSIGNALEXTENSION")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MANUFACTURERSIGNALEXTENSION : MANUFACTURERABSTRACTEXTENSION {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="MANUFACTURER-PDU-EXTENSION")]
    [System.Xml.Serialization.XmlRootAttribute("MANUFACTURER-PDU-EXTENSION", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="MANUFACTURERPDUEXTENSION")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MANUFACTURERPDUEXTENSION : MANUFACTURERABSTRACTEXTENSION {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="CYCLIC-TIMING-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute("CYCLIC-TIMING-TYPE", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="CYCLICTIMINGTYPE")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CYCLICTIMINGTYPE {
        
        private TIMERANGETYPE rEPEATINGTIMERANGE;
        
        private TIMERANGETYPE sTARTINGTIMERANGE;
        
        private ACTIVECONDITIONTYPESYSTEMTRIGGERCollection aCTIVECONDITION;
        
        private EXECUTECONDITIONTYPE sTARTCONDITION;
        
        private EXECUTECONDITIONTYPE sTOPCONDITION;
        
        private ushort fINALREPETITIONS;

        private bool fINALREPETITIONSSpecified;
        
        private DESCCollection dESC;
        
        private MANUFACTURERCYCLICTIMINGEXTENSION mANUFACTUREREXTENSION;
        
        public CYCLICTIMINGTYPE() {
        }
        
        public CYCLICTIMINGTYPE(TIMERANGETYPE rEPEATINGTIMERANGE, TIMERANGETYPE sTARTINGTIMERANGE, ACTIVECONDITIONTYPESYSTEMTRIGGERCollection aCTIVECONDITION, EXECUTECONDITIONTYPE sTARTCONDITION, EXECUTECONDITIONTYPE sTOPCONDITION, ushort fINALREPETITIONS, bool fINALREPETITIONSSpecified, DESCCollection dESC, MANUFACTURERCYCLICTIMINGEXTENSION mANUFACTUREREXTENSION) {
            this.rEPEATINGTIMERANGE = rEPEATINGTIMERANGE;
            this.sTARTINGTIMERANGE = sTARTINGTIMERANGE;
            this.aCTIVECONDITION = aCTIVECONDITION;
            this.sTARTCONDITION = sTARTCONDITION;
            this.sTOPCONDITION = sTOPCONDITION;
            this.fINALREPETITIONS = fINALREPETITIONS;
            this.fINALREPETITIONSSpecified = fINALREPETITIONSSpecified;
            this.dESC = dESC;
            this.mANUFACTUREREXTENSION = mANUFACTUREREXTENSION;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("REPEATING-TIME-RANGE", Order=0)]
        public TIMERANGETYPE REPEATINGTIMERANGE {
            get {
                return this.rEPEATINGTIMERANGE;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("REPEATINGTIMERANGE");
                }
                if ((object.ReferenceEquals(this.rEPEATINGTIMERANGE, value) != true)) {
                    this.rEPEATINGTIMERANGE = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("STARTING-TIME-RANGE", Order=1)]
        public TIMERANGETYPE STARTINGTIMERANGE {
            get {
                return this.sTARTINGTIMERANGE;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("STARTINGTIMERANGE");
                }
                if ((object.ReferenceEquals(this.sTARTINGTIMERANGE, value) != true)) {
                    this.sTARTINGTIMERANGE = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("ACTIVE-CONDITION", Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SYSTEM-TRIGGER", IsNullable=false)]
        public ACTIVECONDITIONTYPESYSTEMTRIGGERCollection ACTIVECONDITION {
            get {
                return this.aCTIVECONDITION;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ACTIVECONDITION");
                }
                if ((object.ReferenceEquals(this.aCTIVECONDITION, value) != true)) {
                    this.aCTIVECONDITION = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("START-CONDITION", Order=3)]
        public EXECUTECONDITIONTYPE STARTCONDITION {
            get {
                return this.sTARTCONDITION;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("STARTCONDITION");
                }
                if ((object.ReferenceEquals(this.sTARTCONDITION, value) != true)) {
                    this.sTARTCONDITION = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("STOP-CONDITION", Order=4)]
        public EXECUTECONDITIONTYPE STOPCONDITION {
            get {
                return this.sTOPCONDITION;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("STOPCONDITION");
                }
                if ((object.ReferenceEquals(this.sTOPCONDITION, value) != true)) {
                    this.sTOPCONDITION = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FINAL-REPETITIONS", Order=5)]
        public ushort FINALREPETITIONS {
            get {
                return this.fINALREPETITIONS;
            }
            set {
                if ((this.fINALREPETITIONS != value)) {
                    this.fINALREPETITIONS = value;
                    this.FINALREPETITIONSSpecified = true;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FINALREPETITIONSSpecified {
            get {
                return this.fINALREPETITIONSSpecified;
            }
            set {
                if ((this.fINALREPETITIONSSpecified != value)) {
                    this.fINALREPETITIONSSpecified = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DESC", Namespace="http://www.asam.net/xml", Order=6)]
        public DESCCollection DESC {
            get {
                return this.dESC;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("DESC");
                }
                if ((object.ReferenceEquals(this.dESC, value) != true)) {
                    this.dESC = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MANUFACTURER-EXTENSION", Order=7)]
        public MANUFACTURERCYCLICTIMINGEXTENSION MANUFACTUREREXTENSION {
            get {
                return this.mANUFACTUREREXTENSION;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("MANUFACTUREREXTENSION");
                }
                if ((object.ReferenceEquals(this.mANUFACTUREREXTENSION, value) != true)) {
                    this.mANUFACTUREREXTENSION = value;
                }
            }
        }
    }
}
