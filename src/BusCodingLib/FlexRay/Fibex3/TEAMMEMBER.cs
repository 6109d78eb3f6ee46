namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Collections.Specialized;
    using System.CodeDom.Compiler;

    /// <remarks/>
    [GeneratedCode("wscf", "0.7.6319.1")]
    [Serializable()]

    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlType(TypeName = "TEAM-MEMBER", Namespace = "http://www.asam.net/xml")]
    [XmlRoot("TEAM-MEMBER", Namespace = "http://www.asam.net/xml", IsNullable = true, ElementName = "TEAMMEMBER")]
    public class TEAMMEMBER
    {
        private string sHORTNAME;

        private LONGNAMECollection lONGNAME;

        private DESCCollection dESC;

        private StringCollection rOLES;

        private string dEPARTMENT;

        private string aDDRESS;

        private string zIP;

        private string cITY;

        private string pHONE;

        private string fAX;

        private string eMAIL;

        private string hOMEPAGE;

        private string iD;

        public TEAMMEMBER()
        {
        }

        public TEAMMEMBER(string sHORTNAME, LONGNAMECollection lONGNAME, DESCCollection dESC, StringCollection rOLES, string dEPARTMENT, string aDDRESS, string zIP, string cITY, string pHONE, string fAX, string eMAIL, string hOMEPAGE, string iD)
        {
            this.sHORTNAME = sHORTNAME;
            this.lONGNAME = lONGNAME;
            this.dESC = dESC;
            this.rOLES = rOLES;
            this.dEPARTMENT = dEPARTMENT;
            this.aDDRESS = aDDRESS;
            this.zIP = zIP;
            this.cITY = cITY;
            this.pHONE = pHONE;
            this.fAX = fAX;
            this.eMAIL = eMAIL;
            this.hOMEPAGE = hOMEPAGE;
            this.iD = iD;
        }

        [XmlElement("SHORT-NAME", Order = 0)]
        public string SHORTNAME
        {
            get
            {
                return this.sHORTNAME;
            }
            set
            {
                if ((this.sHORTNAME != value))
                {
                    this.sHORTNAME = value;
                }
            }
        }

        [XmlElement("LONG-NAME", Order = 1)]
        public LONGNAMECollection LONGNAME
        {
            get
            {
                return this.lONGNAME;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("LONGNAME");
                }
                if ((object)this.lONGNAME != (object)value)
                {
                    this.lONGNAME = value;
                }
            }
        }

        [XmlElement("DESC", Order = 2)]
        public DESCCollection DESC
        {
            get
            {
                return this.dESC;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("DESC");
                }
                if ((object)this.dESC != (object)value)
                {
                    this.dESC = value;
                }
            }
        }

        [XmlArray(Order = 3, ElementName = "ROLES")]
        [XmlArrayItem("ROLE", IsNullable = false)]
        public StringCollection ROLES
        {
            get
            {
                return this.rOLES;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("ROLES");
                }
                if ((object)this.rOLES != (object)value)
                {
                    this.rOLES = value;
                }
            }
        }

        [XmlElement(Order = 4, ElementName = "DEPARTMENT")]
        public string DEPARTMENT
        {
            get
            {
                return this.dEPARTMENT;
            }
            set
            {
                if ((this.dEPARTMENT != value))
                {
                    this.dEPARTMENT = value;
                }
            }
        }

        [XmlElement(Order = 5, ElementName = "ADDRESS")]
        public string ADDRESS
        {
            get
            {
                return this.aDDRESS;
            }
            set
            {
                if ((this.aDDRESS != value))
                {
                    this.aDDRESS = value;
                }
            }
        }

        [XmlElement(Order = 6, ElementName = "ZIP")]
        public string ZIP
        {
            get
            {
                return this.zIP;
            }
            set
            {
                if ((this.zIP != value))
                {
                    this.zIP = value;
                }
            }
        }

        [XmlElement(Order = 7, ElementName = "CITY")]
        public string CITY
        {
            get
            {
                return this.cITY;
            }
            set
            {
                if ((this.cITY != value))
                {
                    this.cITY = value;
                }
            }
        }

        [XmlElement(Order = 8, ElementName = "PHONE")]
        public string PHONE
        {
            get
            {
                return this.pHONE;
            }
            set
            {
                if ((this.pHONE != value))
                {
                    this.pHONE = value;
                }
            }
        }

        [XmlElement(Order = 9, ElementName = "FAX")]
        public string FAX
        {
            get
            {
                return this.fAX;
            }
            set
            {
                if ((this.fAX != value))
                {
                    this.fAX = value;
                }
            }
        }

        [XmlElement(Order = 10, ElementName = "EMAIL")]
        public string EMAIL
        {
            get
            {
                return this.eMAIL;
            }
            set
            {
                if ((this.eMAIL != value))
                {
                    this.eMAIL = value;
                }
            }
        }

        /// <remarks/>
        [XmlElement(Order = 11, ElementName = "HOMEPAGE", DataType = "anyURI")]
        public string HOMEPAGE
        {
            get
            {
                return this.hOMEPAGE;
            }
            set
            {
                if ((this.hOMEPAGE != value))
                {
                    this.hOMEPAGE = value;
                }
            }
        }

        [XmlAttribute(AttributeName = "ID", DataType = "ID")]
        public string ID
        {
            get
            {
                return this.iD;
            }
            set
            {
                if ((this.iD != value))
                {
                    this.iD = value;
                }
            }
        }
    }
}
