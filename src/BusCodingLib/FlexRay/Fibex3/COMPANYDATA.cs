namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="COMPANY-DATA", Namespace="http://www.asam.net/xml")]
    [System.Xml.Serialization.XmlRootAttribute("COMPANY-DATA", Namespace="http://www.asam.net/xml", IsNullable=true, ElementName="COMPANYDATA")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class COMPANYDATA {
        
        private string sHORTNAMEField;
        
        private LONGNAMECollection lONGNAMEField;
        
        private DESCCollection dESCField;
        
        private TEAMMEMBERCollection tEAMMEMBERSField;
        
        private string iDField;
        
        private COMPANYDATAROLE rOLEField;
        
        /// <remarks/>
        public COMPANYDATA() {
        }
        
        /// <remarks/>
        public COMPANYDATA(string sHORTNAME, LONGNAMECollection lONGNAME, DESCCollection dESC, TEAMMEMBERCollection tEAMMEMBERS, string iD, COMPANYDATAROLE rOLE) {
            this.sHORTNAMEField = sHORTNAME;
            this.lONGNAMEField = lONGNAME;
            this.dESCField = dESC;
            this.tEAMMEMBERSField = tEAMMEMBERS;
            this.iDField = iD;
            this.rOLEField = rOLE;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SHORT-NAME", Order=0)]
        public string SHORTNAME {
            get {
                return this.sHORTNAMEField;
            }
            set {
                if ((this.sHORTNAMEField != value)) {
                    this.sHORTNAMEField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("LONG-NAME", Order=1)]
        public LONGNAMECollection LONGNAME {
            get {
                return this.lONGNAMEField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("LONGNAME");
                }
                if ((this.lONGNAMEField != value)) {
                    this.lONGNAMEField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DESC", Order=2)]
        public DESCCollection DESC {
            get {
                return this.dESCField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("DESC");
                }
                if ((this.dESCField != value)) {
                    this.dESCField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("TEAM-MEMBERS", Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public TEAMMEMBERCollection TEAMMEMBERS {
            get {
                return this.tEAMMEMBERSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("TEAMMEMBERS");
                }
                if ((this.tEAMMEMBERSField != value)) {
                    this.tEAMMEMBERSField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ID", DataType="ID")]
        public string ID {
            get {
                return this.iDField;
            }
            set {
                if ((this.iDField != value)) {
                    this.iDField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ROLE")]
        public COMPANYDATAROLE ROLE {
            get {
                return this.rOLEField;
            }
            set {
                if ((this.rOLEField != value)) {
                    this.rOLEField = value;
                }
            }
        }
    }
}
