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
    [XmlType(TypeName = "SIGNAL-TYPE-TYPE", Namespace = "http://www.asam.net/xml/fbx")]
    [XmlRoot("SIGNAL-TYPE-TYPE", Namespace = "http://www.asam.net/xml/fbx", IsNullable = true, ElementName = "SIGNALTYPETYPE")]
    public class SIGNALTYPETYPE
    {
        private TYPETYPE tYPE;

        private string mETHOD;

        private SIGNALTYPETYPEATTRIBUTECollection aTTRIBUTES;

        public SIGNALTYPETYPE()
        {
        }

        public SIGNALTYPETYPE(TYPETYPE tYPE, string mETHOD, SIGNALTYPETYPEATTRIBUTECollection aTTRIBUTES)
        {
            this.tYPE = tYPE;
            this.mETHOD = mETHOD;
            this.aTTRIBUTES = aTTRIBUTES;
        }

        [XmlElement(Order = 0, ElementName = "TYPE")]
        public TYPETYPE TYPE
        {
            get
            {
                return this.tYPE;
            }
            set
            {
                if ((this.tYPE != value))
                {
                    this.tYPE = value;
                }
            }
        }

        [XmlElement(Order = 1, ElementName = "METHOD")]
        public string METHOD
        {
            get
            {
                return this.mETHOD;
            }
            set
            {
                if ((this.mETHOD != value))
                {
                    this.mETHOD = value;
                }
            }
        }

        [XmlArray(Order = 2, ElementName = "ATTRIBUTES")]
        [XmlArrayItem("ATTRIBUTE", IsNullable = false)]
        public SIGNALTYPETYPEATTRIBUTECollection ATTRIBUTES
        {
            get
            {
                return this.aTTRIBUTES;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("ATTRIBUTES");
                }
                if ((object)this.aTTRIBUTES != (object)value)
                {
                    this.aTTRIBUTES = value;
                }
            }
        }
    }
}
