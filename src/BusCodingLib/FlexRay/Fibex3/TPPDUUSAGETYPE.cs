namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TP-PDU-USAGE-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/asr30")]
    [System.Xml.Serialization.XmlRootAttribute("TP-PDU-USAGE-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/asr30", IsNullable=true, ElementName="TPPDUUSAGETYPE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TPPDUUSAGETYPE {
        
        private PDUTRIGGERINGREF pDUTRIGGERINGREF;
        
        private string iD;
        
        public TPPDUUSAGETYPE() {
        }
        
        public TPPDUUSAGETYPE(PDUTRIGGERINGREF pDUTRIGGERINGREF, string iD) {
            this.pDUTRIGGERINGREF = pDUTRIGGERINGREF;
            this.iD = iD;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PDU-TRIGGERING-REF", Namespace="http://www.asam.net/xml/fbx", Order=0)]
        public PDUTRIGGERINGREF PDUTRIGGERINGREF {
            get {
                return this.pDUTRIGGERINGREF;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("PDUTRIGGERINGREF");
                }
                if ((this.pDUTRIGGERINGREF != value)) {
                    this.pDUTRIGGERINGREF = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ID", DataType="ID")]
        public string ID {
            get {
                return this.iD;
            }
            set {
                if ((this.iD != value)) {
                    this.iD = value;
                }
            }
        }
    }
}
