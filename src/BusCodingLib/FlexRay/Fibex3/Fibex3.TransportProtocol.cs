namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.Collections;
    using torneTec.BusCodingLib.FlexRay.Fibex3;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/tp/asr30", TypeName="TPPDUUSAGEREF")]
    [System.Xml.Serialization.XmlRootAttribute("TP-PDU-USAGE-REF", Namespace="http://www.asam.net/xml/fbx/tp/asr30", IsNullable=false, ElementName="TPPDUUSAGEREF")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TPPDUUSAGEREF {
        
        private string iDREF;

        public TPPDUUSAGEREF() {
        }

        public TPPDUUSAGEREF(string iDREF) {
            this.iDREF = iDREF;
        }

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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/tp/asr30", TypeName="TPNODEREF")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("TP-NODE-REF", Namespace="http://www.asam.net/xml/fbx/tp/asr30", IsNullable=false, ElementName="TPNODEREF")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TPNODEREF {
        
        private string iDREF;

        public TPNODEREF() {
        }

        public TPNODEREF(string iDREF) {
            this.iDREF = iDREF;
        }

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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [Serializable]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TP-CONNECTION-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/asr30")]
    [System.Xml.Serialization.XmlRootAttribute("TP-CONNECTION", Namespace="http://www.asam.net/xml/fbx/tp/asr30", IsNullable=false, ElementName="TPCONNECTIONTYPE")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TPCONNECTIONTYPE : REVISEDELEMENTTYPE {
        
        private TPCONNECTIONTYPETPMULTICASTCONNECTION tPMULTICASTCONNECTION;
        
        private TPPDUUSAGEREFCollection tPPDUUSAGEREFS;
        
        private TPFCPDUUSAGEREFSTYPE tPFCPDUUSAGEREFS;
        
        private TPCONNECTIONTYPETPNODETXREFS tPNODETXREFS;
        
        private TPNODEREFCollection tPNODERXREFS;

        public TPCONNECTIONTYPE() {
        }

        public TPCONNECTIONTYPE(TPCONNECTIONTYPETPMULTICASTCONNECTION tPMULTICASTCONNECTION, TPPDUUSAGEREFCollection tPPDUUSAGEREFS, TPFCPDUUSAGEREFSTYPE tPFCPDUUSAGEREFS, TPCONNECTIONTYPETPNODETXREFS tPNODETXREFS, TPNODEREFCollection tPNODERXREFS) {
            this.tPMULTICASTCONNECTION = tPMULTICASTCONNECTION;
            this.tPPDUUSAGEREFS = tPPDUUSAGEREFS;
            this.tPFCPDUUSAGEREFS = tPFCPDUUSAGEREFS;
            this.tPNODETXREFS = tPNODETXREFS;
            this.tPNODERXREFS = tPNODERXREFS;
        }

        [System.Xml.Serialization.XmlElementAttribute("TP-MULTICAST-CONNECTION", Order=0)]
        public TPCONNECTIONTYPETPMULTICASTCONNECTION TPMULTICASTCONNECTION {
            get {
                return this.tPMULTICASTCONNECTION;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("TPMULTICASTCONNECTION");
                }
                if ((this.tPMULTICASTCONNECTION != value)) {
                    this.tPMULTICASTCONNECTION = value;
                }
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("TP-PDU-USAGE-REF", IsNullable=false)]
        [System.Xml.Serialization.XmlArray("TP-PDU-USAGE-REFS", Order=1)]
        public TPPDUUSAGEREFCollection TPPDUUSAGEREFS {
            get {
                return this.tPPDUUSAGEREFS;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("TPPDUUSAGEREFS");
                }
                if ((this.tPPDUUSAGEREFS != value)) {
                    this.tPPDUUSAGEREFS = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TP-FC-PDU-USAGE-REFS", Order=2)]
        public TPFCPDUUSAGEREFSTYPE TPFCPDUUSAGEREFS {
            get {
                return this.tPFCPDUUSAGEREFS;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("TPFCPDUUSAGEREFS");
                }
                if ((this.tPFCPDUUSAGEREFS != value)) {
                    this.tPFCPDUUSAGEREFS = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TP-NODE-TX-REFS", Order=3)]
        public TPCONNECTIONTYPETPNODETXREFS TPNODETXREFS {
            get {
                return this.tPNODETXREFS;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("TPNODETXREFS");
                }
                if ((this.tPNODETXREFS != value)) {
                    this.tPNODETXREFS = value;
                }
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("TP-NODE-REF", IsNullable=false)]
        [System.Xml.Serialization.XmlArray("TP-NODE-RX-REFS", Order=4)]
        public TPNODEREFCollection TPNODERXREFS {
            get {
                return this.tPNODERXREFS;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("TPNODERXREFS");
                }
                if ((this.tPNODERXREFS != value)) {
                    this.tPNODERXREFS = value;
                }
            }
        }
    }

    public class TEAMMEMBERCollection : CollectionBase
    {
        public TEAMMEMBER this[int idx]
        {
            get { return (TEAMMEMBER)InnerList[idx]; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }
        public int Add(TEAMMEMBER value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }
        public int IndexOf(TEAMMEMBER value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }
        public void Insert(int index, TEAMMEMBER value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }
        public void Remove(TEAMMEMBER value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(TEAMMEMBER value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            return InnerList.Contains(value);
        }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="PROTOCOLSNMCONFIGS")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class PROTOCOLSNMCONFIGS {
        
        private EXTENT eXTENT;
        
        private NMCONFIGTYPECollection nMCONFIG;

        public PROTOCOLSNMCONFIGS() {
        }

        public PROTOCOLSNMCONFIGS(EXTENT eXTENT, NMCONFIGTYPECollection nMCONFIG) {
            this.eXTENT = eXTENT;
            this.nMCONFIG = nMCONFIG;
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="EXTENT")]
        public EXTENT EXTENT {
            get {
                return this.eXTENT;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("EXTENT");
                }
                if ((this.eXTENT != value)) {
                    this.eXTENT = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NM-CONFIG", Order=1)]
        public NMCONFIGTYPECollection NMCONFIG {
            get {
                return this.nMCONFIG;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("NMCONFIG");
                }
                if ((this.nMCONFIG != value)) {
                    this.nMCONFIG = value;
                }
            }
        }
    }
}
