using System;
using System.Xml.Serialization;
namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx")]
    [System.Xml.Serialization.XmlRootAttribute("REQUIREMENTS", Namespace="http://www.asam.net/xml/fbx", IsNullable=true)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class REQUIREMENTS
    {

        private PORTREQTYPECollection pORTREQSField;

        private FUNCTIONREQTYPECollection fUNCTIONREQSField;

        private SIGNALGROUPTYPECollection sIGNALGROUPSField;

        private PDUREQTYPECollection pDUREQSField;

        public REQUIREMENTS()
        {
        }

        public REQUIREMENTS(PORTREQTYPECollection pORTREQS, FUNCTIONREQTYPECollection fUNCTIONREQS, SIGNALGROUPTYPECollection sIGNALGROUPS, PDUREQTYPECollection pDUREQS)
        {
            this.pORTREQSField = pORTREQS;
            this.fUNCTIONREQSField = fUNCTIONREQS;
            this.sIGNALGROUPSField = sIGNALGROUPS;
            this.pDUREQSField = pDUREQS;
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("PORT-REQ", IsNullable=false)]
        [System.Xml.Serialization.XmlArray("PORT-REQS", Order=0)]
        public PORTREQTYPECollection PORTREQS
        {
            get
            {
                return this.pORTREQSField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("PORTREQS");
                }
                if ((object.ReferenceEquals(this.pORTREQSField, value) != true))
                {
                    this.pORTREQSField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("FUNCTION-REQ", IsNullable=false)]
        [System.Xml.Serialization.XmlArray("FUNCTION-REQS", Order=1)]
        public FUNCTIONREQTYPECollection FUNCTIONREQS
        {
            get
            {
                return this.fUNCTIONREQSField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("FUNCTIONREQS");
                }
                if ((object.ReferenceEquals(this.fUNCTIONREQSField, value) != true))
                {
                    this.fUNCTIONREQSField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SIGNAL-GROUP", IsNullable=false)]
        [System.Xml.Serialization.XmlArray("SIGNAL-GROUPS", Order=2)]
        public SIGNALGROUPTYPECollection SIGNALGROUPS
        {
            get
            {
                return this.sIGNALGROUPSField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("SIGNALGROUPS");
                }
                if ((object.ReferenceEquals(this.sIGNALGROUPSField, value) != true))
                {
                    this.sIGNALGROUPSField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("PDU-REQ", IsNullable=false)]
        [System.Xml.Serialization.XmlArray("PDU-REQS", Order=3)]
        public PDUREQTYPECollection PDUREQS {
            get {
                return this.pDUREQSField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("PDUREQS");
                }
                if ((object.ReferenceEquals(this.pDUREQSField, value) != true)) {
                    this.pDUREQSField = value;
                }
            }
        }
    }
}
