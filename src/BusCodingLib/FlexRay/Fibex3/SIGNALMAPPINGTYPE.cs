namespace torneTec.BusCodingLib.FlexRay.Fibex3
{

    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SIGNAL-MAPPING-TYPE", Namespace="http://www.asam.net/xml/fbx/all")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.Xml.Serialization.XmlRootAttribute("SIGNAL-MAPPING-TYPE", Namespace="http://www.asam.net/xml/fbx/all", IsNullable=true, ElementName="SIGNALMAPPINGTYPE")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SIGNALMAPPINGTYPE {
        private REVISIONTYPECollection mAPPINGREVISIONS;
        private string rOUTINGID;
        private OPTIONALSIGNALINSTANCEREFTYPE sOURCE;
        private OPTIONALSIGNALINSTANCEREFTYPE tARGET;
        private TRIGGERCONDITION tRIGGERCONDITION;
        private bool tRIGGERCONDITIONSpecified;
        private MANUFACTURERSIGNALMAPPINGEXTENSION mANUFACTUREREXTENSION;
        private string iD;
        public SIGNALMAPPINGTYPE()
        {
        }

        public SIGNALMAPPINGTYPE(REVISIONTYPECollection mAPPINGREVISIONS, string rOUTINGID, OPTIONALSIGNALINSTANCEREFTYPE sOURCE, OPTIONALSIGNALINSTANCEREFTYPE tARGET, TRIGGERCONDITION tRIGGERCONDITION, bool tRIGGERCONDITIONSpecified, MANUFACTURERSIGNALMAPPINGEXTENSION mANUFACTUREREXTENSION, string iD)
        {
            this.mAPPINGREVISIONS = mAPPINGREVISIONS;
            this.rOUTINGID = rOUTINGID;
            this.sOURCE = sOURCE;
            this.tARGET = tARGET;
            this.tRIGGERCONDITION = tRIGGERCONDITION;
            this.tRIGGERCONDITIONSpecified = tRIGGERCONDITIONSpecified;
            this.mANUFACTUREREXTENSION = mANUFACTUREREXTENSION;
            this.iD = iD;
        }
        [System.Xml.Serialization.XmlArrayAttribute("MAPPING-REVISIONS", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("MAPPING-REVISION", IsNullable=false)]
        public REVISIONTYPECollection MAPPINGREVISIONS
        {
            get
            {
                return this.mAPPINGREVISIONS;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("MAPPINGREVISIONS");
                }
                if ((object.ReferenceEquals(this.mAPPINGREVISIONS, value) != true))
                {
                    this.mAPPINGREVISIONS = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("ROUTING-ID", DataType="positiveInteger", Order=1)]
        public string ROUTINGID
        {
            get
            {
                return this.rOUTINGID;
            }
            set
            {
                if ((object.ReferenceEquals(this.rOUTINGID, value) != true))
                {
                    this.rOUTINGID = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("SOURCE", Order=2)]
        public OPTIONALSIGNALINSTANCEREFTYPE SOURCE
        {
            get
            {
                return this.sOURCE;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("SOURCE");
                }
                if ((object.ReferenceEquals(this.sOURCE, value) != true))
                {
                    this.sOURCE = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("TARGET", Order=3)]
        public OPTIONALSIGNALINSTANCEREFTYPE TARGET
        {
            get
            {
                return this.tARGET;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("TARGET");
                }
                if ((object.ReferenceEquals(this.tARGET, value) != true))
                {
                    this.tARGET = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("TRIGGER-CONDITION", Order=4)]
        public TRIGGERCONDITION TRIGGERCONDITION
        {
            get
            {
                return this.tRIGGERCONDITION;
            }
            set
            {
                if ((this.tRIGGERCONDITION != value))
                {
                    this.tRIGGERCONDITION = value;
                    this.TRIGGERCONDITIONSpecified = true;
                }
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TRIGGERCONDITIONSpecified
        {
            get
            {
                return this.tRIGGERCONDITIONSpecified;
            }
            set
            {
                if ((object.ReferenceEquals(this.tRIGGERCONDITIONSpecified, value) != true))
                {
                    this.tRIGGERCONDITIONSpecified = value;
                }
            }
        }
        [System.Xml.Serialization.XmlElementAttribute("MANUFACTURER-EXTENSION", Order=5)]
        public MANUFACTURERSIGNALMAPPINGEXTENSION MANUFACTUREREXTENSION
        {
            get
            {
                return this.mANUFACTUREREXTENSION;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("MANUFACTUREREXTENSION");
                }
                if ((object.ReferenceEquals(this.mANUFACTUREREXTENSION, value) != true))
                {
                    this.mANUFACTUREREXTENSION = value;
                }
            }
        }
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID", AttributeName="ID")]
        public string ID
        {
            get
            {
                return this.iD;
            }
            set
            {
                if ((object.ReferenceEquals(this.iD, value) != true))
                {
                    this.iD = value;
                }
            }
        }
    }
}
