namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "COMPOSITE-TYPE", Namespace = "http://www.asam.net/xml/fbx")]
    [System.Xml.Serialization.XmlRootAttribute("COMPOSITE-TYPE", Namespace = "http://www.asam.net/xml/fbx", IsNullable = true, ElementName = "COMPOSITETYPE")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FBLOCKTYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SWPACKAGETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(INSTANCETYPE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FUNCTIONGROUPTYPE))]
    public class COMPOSITETYPE : REVISEDELEMENTTYPE
    {

        private string cOMPOSITIONLEVEL;

        private object item;

        private MANUFACTURERCOMPOSITEEXTENSION mANUFACTUREREXTENSION;

        /// <remarks/>
        public COMPOSITETYPE()
        {
        }

        /// <remarks/>
        public COMPOSITETYPE(string cOMPOSITIONLEVEL, object item, MANUFACTURERCOMPOSITEEXTENSION mANUFACTUREREXTENSION)
        {
            this.cOMPOSITIONLEVEL = cOMPOSITIONLEVEL;
            this.item = item;
            this.mANUFACTUREREXTENSION = mANUFACTUREREXTENSION;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("COMPOSITION-LEVEL", Order = 0)]
        public string COMPOSITIONLEVEL
        {
            get
            {
                return this.cOMPOSITIONLEVEL;
            }
            set
            {
                if ((this.cOMPOSITIONLEVEL != value))
                {
                    this.cOMPOSITIONLEVEL = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("ECU-REFS", typeof(COMPOSITETYPEECUREFS), Order = 1)]
        [System.Xml.Serialization.XmlElement("PDU-REFS", typeof(COMPOSITETYPEPDUREFS), Order = 1)]
        [System.Xml.Serialization.XmlElement("SIGNAL-REFS", typeof(COMPOSITETYPESIGNALREFS), Order = 1)]
        [System.Xml.Serialization.XmlElement("COMPOSITE-REFS", typeof(COMPOSITETYPECOMPOSITEREFS), Order = 1)]
        [System.Xml.Serialization.XmlElement("FUNCTION-REFS", typeof(COMPOSITETYPEFUNCTIONREFS), Order = 1)]
        public object Item
        {
            get
            {
                return this.item;
            }
            set
            {
                if ((this.item != value))
                {
                    this.item = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MANUFACTURER-EXTENSION", Order=2)]
        public MANUFACTURERCOMPOSITEEXTENSION MANUFACTUREREXTENSION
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
