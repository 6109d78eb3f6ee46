namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    public class UInt64Collection : System.Collections.CollectionBase {
        
        public UInt64Collection() {
        }
        
        public ulong this[int idx] {
            get {
                return ((ulong)(InnerList[idx]));
            }
            set {
                InnerList[idx] = value;
            }
        }
        
        public int Add(ulong value) {
            return InnerList.Add(value);
        }
        
        public int IndexOf(ulong value) {
            return InnerList.IndexOf(value);
        }
        
        public void Insert(int index, ulong value) {
            InnerList.Insert(index, value);
        }
        
        public void Remove(ulong value) {
            InnerList.Remove(value);
        }
        
        public bool Contains(ulong value) {
            return InnerList.Contains(value);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TP-ADDRESS-REF-BASETYPE", Namespace="http://www.asam.net/xml/fbx")]
    [System.Xml.Serialization.XmlRootAttribute("TP-ADDRESS-REF-BASETYPE", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="TPADDRESSREFBASETYPE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TPADDRESSREFBASETYPE {
        
        private string iDREF;
        
        public TPADDRESSREFBASETYPE() {
        }
        
        public TPADDRESSREFBASETYPE(string iDREF) {
            this.iDREF = iDREF;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("ID-REF", DataType="IDREF")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="TPADDRESSREF")]
    [System.Xml.Serialization.XmlRootAttribute("TP-ADDRESS-REF", Namespace="http://www.asam.net/xml/fbx", IsNullable=false, ElementName="TPADDRESSREF")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TPADDRESSREF : TPADDRESSREFBASETYPE {
        
        private TPADDRESSREFADDRESSING aDDRESSING;
        
        public TPADDRESSREF() {
        }
        
        public TPADDRESSREF(TPADDRESSREFADDRESSING aDDRESSING) {
            this.aDDRESSING = aDDRESSING;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ADDRESSING")]
        public TPADDRESSREFADDRESSING ADDRESSING {
            get {
                return this.aDDRESSING;
            }
            set {
                if ((this.aDDRESSING != value)) {
                    this.aDDRESSING = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SPORADIC-FRAME-TYPE", Namespace="http://www.asam.net/xml/fbx/lin")]
    [System.Xml.Serialization.XmlRootAttribute("SPORADIC-FRAME-TYPE", Namespace="http://www.asam.net/xml/fbx/lin", IsNullable=true, ElementName="SPORADICFRAMETYPE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SPORADICFRAMETYPE : FRAMETYPE {
        
        private ORDEREDFRAMETYPECollection oRDEREDFRAMES;
        
        public SPORADICFRAMETYPE() {
        }
        
        public SPORADICFRAMETYPE(ORDEREDFRAMETYPECollection oRDEREDFRAMES) {
            this.oRDEREDFRAMES = oRDEREDFRAMES;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("ORDERED-FRAMES", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ORDERED-FRAME", IsNullable=false)]
        public ORDEREDFRAMETYPECollection ORDEREDFRAMES {
            get {
                return this.oRDEREDFRAMES;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ORDEREDFRAMES");
                }
                if ((this.oRDEREDFRAMES != value)) {
                    this.oRDEREDFRAMES = value;
                }
            }
        }
    }
    
    public class SERVICEPORTTYPECollection : System.Collections.CollectionBase {
        
        public SERVICEPORTTYPECollection() {
        }
        
        public SERVICEPORTTYPE this[int idx] {
            get {
                return ((SERVICEPORTTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }
        
        public int Add(SERVICEPORTTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }
        
        public int IndexOf(SERVICEPORTTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }
        
        public void Insert(int index, SERVICEPORTTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }
        
        public void Remove(SERVICEPORTTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }
        
        public bool Contains(SERVICEPORTTYPE value) {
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SERVICE-PORT-TYPE", Namespace="http://www.asam.net/xml/fbx/most")]
    [System.Xml.Serialization.XmlRootAttribute("SERVICE-PORT-TYPE", Namespace="http://www.asam.net/xml/fbx/most", IsNullable=true, ElementName="SERVICEPORTTYPE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SERVICEPORTTYPE {
        
        private DESC dESC;
        
        private COMPOSITEREF cOMPOSITEREF;
        
        private object item;
        
        public SERVICEPORTTYPE() {
        }
        
        public SERVICEPORTTYPE(DESC dESC, COMPOSITEREF cOMPOSITEREF, object item) {
            this.dESC = dESC;
            this.cOMPOSITEREF = cOMPOSITEREF;
            this.item = item;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.asam.net/xml", Order=0)]
        public DESC DESC {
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
        
        [System.Xml.Serialization.XmlElementAttribute("COMPOSITE-REF", Namespace="http://www.asam.net/xml/fbx", Order=1)]
        public COMPOSITEREF COMPOSITEREF {
            get {
                return this.cOMPOSITEREF;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("COMPOSITEREF");
                }
                if ((this.cOMPOSITEREF != value)) {
                    this.cOMPOSITEREF = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PDU-REFS", typeof(SERVICEPORTTYPEPDUREFS), Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("FUNCTION-REFS", typeof(SERVICEPORTTYPEFUNCTIONREFS), Order=2)]
        public object Item {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/most", TypeName="RECORDFIELDSRECORDFIELD")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class RECORDFIELDSRECORDFIELD {
        
        private ushort bITPOSITION;
        
        private bool iSHIGHLOWBYTEORDER;
        
        private ushort sEQUENCENUMBER;
        
        private SIGNALREF sIGNALREF;
        
        public RECORDFIELDSRECORDFIELD() {
        }
        
        public RECORDFIELDSRECORDFIELD(ushort bITPOSITION, bool iSHIGHLOWBYTEORDER, ushort sEQUENCENUMBER, SIGNALREF sIGNALREF) {
            this.bITPOSITION = bITPOSITION;
            this.iSHIGHLOWBYTEORDER = iSHIGHLOWBYTEORDER;
            this.sEQUENCENUMBER = sEQUENCENUMBER;
            this.sIGNALREF = sIGNALREF;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BIT-POSITION", Namespace="http://www.asam.net/xml/fbx", Order=0)]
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
        
        [System.Xml.Serialization.XmlElementAttribute("IS-HIGH-LOW-BYTE-ORDER", Namespace="http://www.asam.net/xml/fbx", Order=1)]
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
        
        [System.Xml.Serialization.XmlElementAttribute("SEQUENCE-NUMBER", Namespace="http://www.asam.net/xml/fbx", Order=2)]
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
        
        [System.Xml.Serialization.XmlElementAttribute("SIGNAL-REF", Namespace="http://www.asam.net/xml/fbx", Order=3)]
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
    }
    
    public class PRODUCTTYPECollection : System.Collections.CollectionBase {
        
        public PRODUCTTYPECollection() {
        }
        
        public PRODUCTTYPE this[int idx] {
            get {
                return ((PRODUCTTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }
        
        public int Add(PRODUCTTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }
        
        public int IndexOf(PRODUCTTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }
        
        public void Insert(int index, PRODUCTTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }
        
        public void Remove(PRODUCTTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }
        
        public bool Contains(PRODUCTTYPE value) {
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PRODUCT-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    [System.Xml.Serialization.XmlRootAttribute("PRODUCT-TYPE", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="PRODUCTTYPE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PRODUCTTYPE : NAMEDELEMENTTYPE {
        
        private string iD1;
        
        private short vARIANT;
        
        private bool vARIANTSpecified;
        
        public PRODUCTTYPE() {
        }
        
        public PRODUCTTYPE(string iD1, short vARIANT, bool vARIANTSpecified) {
            this.iD1 = iD1;
            this.vARIANT = vARIANT;
            this.vARIANTSpecified = vARIANTSpecified;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ID", DataType="integer", Order=0)]
        public string ID1 {
            get {
                return this.iD1;
            }
            set {
                if ((this.iD1 != value)) {
                    this.iD1 = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public short VARIANT {
            get {
                return this.vARIANT;
            }
            set {
                if ((this.vARIANT != value)) {
                    this.vARIANT = value;
                    this.vARIANTSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VARIANTSpecified {
            get {
                return this.vARIANTSpecified;
            }
            set {
                if ((this.vARIANTSpecified != value)) {
                    this.vARIANTSpecified = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PDU-TRIGGERING-TYPE", Namespace="http://www.asam.net/xml/fbx/most")]
    [System.Xml.Serialization.XmlRootAttribute("PDU-TRIGGERING-TYPE", Namespace="http://www.asam.net/xml/fbx/most", IsNullable=true, ElementName="PDUTRIGGERINGTYPE1")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PDUTRIGGERINGTYPE1 : PDUTRIGGERINGTYPE {
        
        private COMPOSITEREF cOMPOSITEREF;
        
        public PDUTRIGGERINGTYPE1() {
        }
        
        public PDUTRIGGERINGTYPE1(COMPOSITEREF cOMPOSITEREF) {
            this.cOMPOSITEREF = cOMPOSITEREF;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("COMPOSITE-REF", Namespace="http://www.asam.net/xml/fbx", Order=0)]
        public COMPOSITEREF COMPOSITEREF {
            get {
                return this.cOMPOSITEREF;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("COMPOSITEREF");
                }
                if ((this.cOMPOSITEREF != value)) {
                    this.cOMPOSITEREF = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PDU-REQ-DIRECTION-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    [System.Xml.Serialization.XmlRootAttribute("PDU-REQ-DIRECTION-TYPE", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="PDUREQDIRECTIONTYPE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PDUREQDIRECTIONTYPE {
        
        private PDUTRIGGERINGREFCollection pDUTRIGGERINGREFS;
        
        public PDUREQDIRECTIONTYPE() {
        }
        
        public PDUREQDIRECTIONTYPE(PDUTRIGGERINGREFCollection pDUTRIGGERINGREFS) {
            this.pDUTRIGGERINGREFS = pDUTRIGGERINGREFS;
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("PDU-TRIGGERING-REFS", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("PDU-TRIGGERING-REF", IsNullable=false)]
        public PDUTRIGGERINGREFCollection PDUTRIGGERINGREFS {
            get {
                return this.pDUTRIGGERINGREFS;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("PDUTRIGGERINGREFS");
                }
                if ((this.pDUTRIGGERINGREFS != value)) {
                    this.pDUTRIGGERINGREFS = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="PDUTRIGGERINGREF")]
    [System.Xml.Serialization.XmlRootAttribute("PDU-TRIGGERING-REF", Namespace="http://www.asam.net/xml/fbx", IsNullable=false, ElementName="PDUTRIGGERINGREF")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PDUTRIGGERINGREF {
        
        private string iDREF;
        
        public PDUTRIGGERINGREF() {
        }
        
        public PDUTRIGGERINGREF(string iDREF) {
            this.iDREF = iDREF;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("ID-REF", DataType="IDREF")]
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
}
