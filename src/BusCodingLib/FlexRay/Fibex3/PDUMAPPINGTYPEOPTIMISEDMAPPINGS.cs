namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;

    /// <remarks/>
    [GeneratedCode("wscf", "0.7.6319.1")]
    [Serializable()]

    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlType(AnonymousType = true, TypeName = "PDUMAPPINGTYPEOPTIMISEDMAPPINGS", Namespace = "http://www.asam.net/xml/fbx/all")]
    public class PDUMAPPINGTYPEOPTIMISEDMAPPINGS
    {
        private SNIPPETMAPPINGTYPECollection sNIPPETMAPPINGS;
        private EXPANSIVEMAPPINGTYPECollection eXPANSIVEMAPPINGS;

        public PDUMAPPINGTYPEOPTIMISEDMAPPINGS()
        {
        }

        public PDUMAPPINGTYPEOPTIMISEDMAPPINGS(SNIPPETMAPPINGTYPECollection sNIPPETMAPPINGS, EXPANSIVEMAPPINGTYPECollection eXPANSIVEMAPPINGS)
        {
            this.sNIPPETMAPPINGS = sNIPPETMAPPINGS;
            this.eXPANSIVEMAPPINGS = eXPANSIVEMAPPINGS;
        }

         /// <remarks/>
        [XmlArray("SNIPPET-MAPPINGS", Order = 0)]
        [XmlArrayItem("SNIPPET-MAPPING", IsNullable = false)]
        public SNIPPETMAPPINGTYPECollection SNIPPETMAPPINGS
        {
            get
            {
                return this.sNIPPETMAPPINGS;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("SNIPPETMAPPINGS");
                }
                if ((object)this.sNIPPETMAPPINGS != (object)value)
                {
                    this.sNIPPETMAPPINGS = value;
                }
            }
        }

        /// <remarks/>
        [XmlArray("EXPANSIVE-MAPPINGS", Order = 1)]
        [XmlArrayItem("EXPANSIVE-MAPPING", IsNullable = false)]
        public EXPANSIVEMAPPINGTYPECollection EXPANSIVEMAPPINGS
        {
            get
            {
                return this.eXPANSIVEMAPPINGS;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("EXPANSIVEMAPPINGS");
                }
                if ((object)this.eXPANSIVEMAPPINGS != (object)value)
                {
                    this.eXPANSIVEMAPPINGS = value;
                }
            }
        }
    }
}
