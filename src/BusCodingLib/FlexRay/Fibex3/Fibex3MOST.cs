namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ACCESS-RESTRICTION-SIGNAL-TYPE", Namespace="http://www.asam.net/xml/fbx/most")]
    [System.Xml.Serialization.XmlRootAttribute("ACCESS-RESTRICTION-SIGNAL-TYPE", Namespace="http://www.asam.net/xml/fbx/most", IsNullable=true, ElementName="ACCESSRESTRICTIONSIGNALTYPE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ACCESSRESTRICTIONSIGNALTYPE : SIGNALTYPE {
        
        private ACCESSRESTRICTIONSIGNALTYPEACCESS aCCESSField;
        
        private SIGNALREF sIGNALREFField;
        
        private ACCESSRESTRICTIONSIGNALTYPEMOSTDATATYPE mOSTDATATYPEField;
        
        /// <remarks/>
        public ACCESSRESTRICTIONSIGNALTYPE() {
        }
        
        /// <remarks/>
        public ACCESSRESTRICTIONSIGNALTYPE(ACCESSRESTRICTIONSIGNALTYPEACCESS aCCESS, SIGNALREF sIGNALREF, ACCESSRESTRICTIONSIGNALTYPEMOSTDATATYPE mOSTDATATYPE) {
            this.aCCESSField = aCCESS;
            this.sIGNALREFField = sIGNALREF;
            this.mOSTDATATYPEField = mOSTDATATYPE;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ACCESS", Order=0)]
        public ACCESSRESTRICTIONSIGNALTYPEACCESS ACCESS {
            get {
                return this.aCCESSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ACCESS");
                }
                if ((this.aCCESSField != value)) {
                    this.aCCESSField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SIGNAL-REF", Namespace="http://www.asam.net/xml/fbx", Order=1)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("MOST-DATATYPE")]
        public ACCESSRESTRICTIONSIGNALTYPEMOSTDATATYPE MOSTDATATYPE {
            get {
                return this.mOSTDATATYPEField;
            }
            set {
                if ((this.mOSTDATATYPEField != value)) {
                    this.mOSTDATATYPEField = value;
                }
            }
        }
    }

    /// <remarks/>
    public class UNITREFCollection : System.Collections.CollectionBase {
        
        /// <remarks/>
        public UNITREFCollection() {
        }
        
        /// <remarks/>
        public UNITREF this[int idx] {
            get {
                return ((UNITREF)(this.InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                this.InnerList[idx] = value;
            }
        }
        
        /// <remarks/>
        public int Add(UNITREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.Add(value);
        }
        
        /// <remarks/>
        public int IndexOf(UNITREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.IndexOf(value);
        }
        
        /// <remarks/>
        public void Insert(int index, UNITREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            this.InnerList.Insert(index, value);
        }
        
        /// <remarks/>
        public void Remove(UNITREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            this.InnerList.Remove(value);
        }
        
        /// <remarks/>
        public bool Contains(UNITREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.Contains(value);
        }
    }
}
