namespace torneTec.BusCodingLib.FlexRay.Fibex3
{

    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/tp/asr30", TypeName="TPCONNECTIONTYPETPMULTICASTCONNECTION")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TPCONNECTIONTYPETPMULTICASTCONNECTION {
        private TPADDRESSREF tPADDRESSREF;
        public TPCONNECTIONTYPETPMULTICASTCONNECTION()
        {
        }

        public TPCONNECTIONTYPETPMULTICASTCONNECTION(TPADDRESSREF tPADDRESSREF)
        {
            this.tPADDRESSREF = tPADDRESSREF;
        }
        [System.Xml.Serialization.XmlElementAttribute("TP-ADDRESS-REF", Namespace="http://www.asam.net/xml/fbx", Order=0)]
        public TPADDRESSREF TPADDRESSREF
        {
            get
            {
                return this.tPADDRESSREF;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("TPADDRESSREF");
                }
                if ((object.ReferenceEquals(this.tPADDRESSREF, value) != true))
                {
                    this.tPADDRESSREF = value;
                }
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="SIGNALTYPETYPEATTRIBUTE")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SIGNALTYPETYPEATTRIBUTE {
        private string name;
        private string value;
        public SIGNALTYPETYPEATTRIBUTE()
        {
        }

        public SIGNALTYPETYPEATTRIBUTE(string name, string value)
        {
            this.name = name;
            this.value = value;
        }
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="name")]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                if ((object.ReferenceEquals(this.name, value) != true))
                {
                    this.name = value;
                }
            }
        }
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.value;
            }
            set
            {
                if ((object.ReferenceEquals(this.value, value) != true))
                {
                    this.value = value;
                }
            }
        }
    }
}
