namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="INCLUDED-PDU-TYPE", Namespace="http://www.asam.net/xml/fbx")]
    [System.Xml.Serialization.XmlRootAttribute("INCLUDED-PDU-TYPE", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="INCLUDEDPDUTYPE")]
    public class INCLUDEDPDUTYPE
    {

        private PDUTRIGGERINGREF pDUTRIGGERINGREF;

        private object item;

        /// <remarks/>
        public INCLUDEDPDUTYPE()
        {
        }

        /// <remarks/>
        public INCLUDEDPDUTYPE(PDUTRIGGERINGREF pDUTRIGGERINGREF, object item)
        {
            this.pDUTRIGGERINGREF = pDUTRIGGERINGREF;
            this.item = item;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("PDU-TRIGGERING-REF", Order=0)]
        public PDUTRIGGERINGREF PDUTRIGGERINGREF
        {
            get
            {
                return this.pDUTRIGGERINGREF;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("PDUTRIGGERINGREF");
                }
                if ((object.ReferenceEquals(this.pDUTRIGGERINGREF, value) != true))
                {
                    this.pDUTRIGGERINGREF = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement("INCLUDED-SIGNALS", typeof(INCLUDEDSIGNALS), Order=1)]
        [System.Xml.Serialization.XmlElement("COMPLETE-PDU", typeof(INCLUDEDPDUTYPECOMPLETEPDU), Order=1)]
        public object Item
        {
            get
            {
                return this.item;
            }
            set
            {
                if ((object.ReferenceEquals(this.item, value) != true))
                {
                    this.item = value;
                }
            }
        }
    }
}
