namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.asam.net/xml/fbx/most", TypeName = "SWPACKAGETYPESWPACKAGE")]
    public class SWPACKAGETYPESWPACKAGE
    {

        private SERVICEPORTTYPECollection iMPLEMENTORSERVICEPORTSField;

        private SERVICEPORTTYPECollection uSERSERVICEPORTSField;

        /// <remarks/>
        public SWPACKAGETYPESWPACKAGE()
        {
        }

        public SWPACKAGETYPESWPACKAGE(SERVICEPORTTYPECollection iMPLEMENTORSERVICEPORTS, SERVICEPORTTYPECollection uSERSERVICEPORTS)
        {
            this.iMPLEMENTORSERVICEPORTSField = iMPLEMENTORSERVICEPORTS;
            this.uSERSERVICEPORTSField = uSERSERVICEPORTS;
        }

        /// <remarks/>
        [XmlArray("IMPLEMENTOR-SERVICE-PORTS", Order = 0)]
        [XmlArrayItem("IMPLEMENTOR-SERVICE-PORT", IsNullable = false)]
        public SERVICEPORTTYPECollection IMPLEMENTORSERVICEPORTS
        {
            get
            {
                return this.iMPLEMENTORSERVICEPORTSField;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("IMPLEMENTORSERVICEPORTS");
                }
                if ((object)this.iMPLEMENTORSERVICEPORTSField != (object)value)
                {
                    this.iMPLEMENTORSERVICEPORTSField = value;
                }
            }
        }

        /// <remarks/>
        [XmlArray("USER-SERVICE-PORTS", Order = 1)]
        [XmlArrayItem("USER-SERVICE-PORT", IsNullable = false)]
        public SERVICEPORTTYPECollection USERSERVICEPORTS
        {
            get
            {
                return this.uSERSERVICEPORTSField;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("USERSERVICEPORTS");
                }
                if ((object)this.uSERSERVICEPORTSField != (object)value)
                {
                    this.uSERSERVICEPORTSField = value;
                }
            }
        }
    }


}
