namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    using System.ComponentModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="FUNCTION-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    [System.Xml.Serialization.XmlRootAttribute("FUNCTION-TYPE", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="FUNCTIONTYPE")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FUNCTIONTYPE1))]
    public class FUNCTIONTYPE : REVISEDELEMENTTYPE
    {

        private FUNCPORTTYPECollection iNPUTPORTS;

        private FUNCPORTTYPECollection oUTPUTPORTS;

        private MANUFACTURERFUNCTIONEXTENSION mANUFACTUREREXTENSION;

        /// <remarks/>
        public FUNCTIONTYPE()
        {
        }

        /// <remarks/>
        public FUNCTIONTYPE(FUNCPORTTYPECollection iNPUTPORTS, FUNCPORTTYPECollection oUTPUTPORTS, MANUFACTURERFUNCTIONEXTENSION mANUFACTUREREXTENSION) : 
                base()
        {
            this.iNPUTPORTS = iNPUTPORTS;
            this.oUTPUTPORTS = oUTPUTPORTS;
            this.mANUFACTUREREXTENSION = mANUFACTUREREXTENSION;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("INPUT-PORTS", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("INPUT-PORT", IsNullable=false)]
        public FUNCPORTTYPECollection INPUTPORTS
        {
            get
            {
                return this.iNPUTPORTS;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("INPUTPORTS");
                }
                if ((object.ReferenceEquals(this.iNPUTPORTS, value) != true))
                {
                    this.iNPUTPORTS = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("OUTPUT-PORTS", Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OUTPUT-PORT", IsNullable=false)]
        public FUNCPORTTYPECollection OUTPUTPORTS
        {
            get
            {
                return this.oUTPUTPORTS;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("OUTPUTPORTS");
                }
                if ((object.ReferenceEquals(this.oUTPUTPORTS, value) != true))
                {
                    this.oUTPUTPORTS = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MANUFACTURER-EXTENSION", Order=2)]
        public MANUFACTURERFUNCTIONEXTENSION MANUFACTUREREXTENSION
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
    }
}
