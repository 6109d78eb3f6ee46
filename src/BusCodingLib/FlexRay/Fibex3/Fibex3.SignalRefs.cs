namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="SIGNALINSTANCEREF")]
    [System.Xml.Serialization.XmlRootAttribute("SIGNAL-INSTANCE-REF", Namespace="http://www.asam.net/xml/fbx", IsNullable=false, ElementName="SIGNALINSTANCEREF")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SIGNALINSTANCEREF {
        private string iDREF;
        public SIGNALINSTANCEREF()
        {
        }

        public SIGNALINSTANCEREF(string iDREF)
        {
            this.iDREF = iDREF;
        }
        [System.Xml.Serialization.XmlAttributeAttribute("ID-REF", DataType="IDREF")]
        public string IDREF
        {
            get
            {
                return this.iDREF;
            }
            set
            {
                if ((object.ReferenceEquals(this.iDREF, value) != true))
                {
                    this.iDREF = value;
                }
            }
        }
    }
    public class SIGNALMAPPINGTYPECollection : System.Collections.CollectionBase {
        public SIGNALMAPPINGTYPECollection()
        {
        }
        public SIGNALMAPPINGTYPE this[int idx]
        {
            get
            {
                return ((SIGNALMAPPINGTYPE)(this.InnerList[idx]));
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("value");
                }
                this.InnerList[idx] = value;
            }
        }
        public int Add(SIGNALMAPPINGTYPE value)
        {
            if ((value == null))
            {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.Add(value);
        }
        public int IndexOf(SIGNALMAPPINGTYPE value)
        {
            if ((value == null))
            {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.IndexOf(value);
        }
        public void Insert(int index, SIGNALMAPPINGTYPE value)
        {
            if ((value == null))
            {
                throw new System.ArgumentNullException("value");
            }
            this.InnerList.Insert(index, value);
        }
        public void Remove(SIGNALMAPPINGTYPE value)
        {
            if ((value == null))
            {
                throw new System.ArgumentNullException("value");
            }
            this.InnerList.Remove(value);
        }
        public bool Contains(SIGNALMAPPINGTYPE value)
        {
            if ((value == null))
            {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.Contains(value);
        }
    }
}
