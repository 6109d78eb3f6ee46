namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("ASSIGN-NAD-ENTRY-TYPE", Namespace = "http://www.asam.net/xml/fbx/lin", IsNullable = true, ElementName = "ASSIGNNADENTRYTYPE")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlType(TypeName = "ASSIGN-NAD-ENTRY-TYPE", Namespace = "http://www.asam.net/xml/fbx/lin")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThrough]
    public class ASSIGNNADENTRYTYPE : CONFIGURATIONSCHEDULETABLEENTRYTYPE
    {

        private byte nEWNAD;

        public ASSIGNNADENTRYTYPE()
        {
        }

        public ASSIGNNADENTRYTYPE(byte nEWNAD)
        {
            this.nEWNAD = nEWNAD;
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("NEW-NAD", Order = 0)]
        public byte NEWNAD
        { 
            get
            {
                return this.nEWNAD;
            } 
            set
            {
                if (!this.nEWNAD.Equals((byte)value))
                    this.nEWNAD = (byte)value;
            }
        }
    }

}
