#pragma warning disable 1591

namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/lin", TypeName="ASSIGNFRAMETRIGGERINGENTRYTYPEASSIGNEDFRAMETRIGGERING")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ASSIGNFRAMETRIGGERINGENTRYTYPEASSIGNEDFRAMETRIGGERING {
        
        private FRAMETRIGGERINGREF fRAMETRIGGERINGREFField;
        
        private MESSAGEIDREF mESSAGEIDREFField;
        
        public ASSIGNFRAMETRIGGERINGENTRYTYPEASSIGNEDFRAMETRIGGERING() {
        }
        
        public ASSIGNFRAMETRIGGERINGENTRYTYPEASSIGNEDFRAMETRIGGERING(FRAMETRIGGERINGREF fRAMETRIGGERINGREF, MESSAGEIDREF mESSAGEIDREF) {
            this.fRAMETRIGGERINGREFField = fRAMETRIGGERINGREF;
            this.mESSAGEIDREFField = mESSAGEIDREF;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FRAME-TRIGGERING-REF", Namespace="http://www.asam.net/xml/fbx", Order=0)]
        public FRAMETRIGGERINGREF FRAMETRIGGERINGREF {
            get {
                return this.fRAMETRIGGERINGREFField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("FRAMETRIGGERINGREF");
                }
                if ((object.ReferenceEquals(this.fRAMETRIGGERINGREFField, value) != true)) {
                    this.fRAMETRIGGERINGREFField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MESSAGE-ID-REF", Order=1)]
        public MESSAGEIDREF MESSAGEIDREF {
            get {
                return this.mESSAGEIDREFField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("MESSAGEIDREF");
                }
                if ((object.ReferenceEquals(this.mESSAGEIDREFField, value) != true)) {
                    this.mESSAGEIDREFField = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
