namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/lin", TypeName="CONFIGURATIONSCHEDULETABLEENTRYTYPEASSIGNEDSLAVE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CONFIGURATIONSCHEDULETABLEENTRYTYPEASSIGNEDSLAVE {
        
        private SLAVEREF sLAVEREFField;
        
        /// <remarks/>
        public CONFIGURATIONSCHEDULETABLEENTRYTYPEASSIGNEDSLAVE() {
        }
        
        /// <remarks/>
        public CONFIGURATIONSCHEDULETABLEENTRYTYPEASSIGNEDSLAVE(SLAVEREF sLAVEREF) {
            this.sLAVEREFField = sLAVEREF;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SLAVE-REF", Order=0)]
        public SLAVEREF SLAVEREF {
            get {
                return this.sLAVEREFField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("SLAVEREF");
                }
                if ((this.sLAVEREFField != value)) {
                    this.sLAVEREFField = value;
                }
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ASSIGN-FRAME-TRIGGERING-ENTRY-TYPE", Namespace="http://www.asam.net/xml/fbx/lin")]
    [System.Xml.Serialization.XmlRootAttribute("ASSIGN-FRAME-TRIGGERING-ENTRY-TYPE", Namespace="http://www.asam.net/xml/fbx/lin", IsNullable=true, ElementName="ASSIGNFRAMETRIGGERINGENTRYTYPE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ASSIGNFRAMETRIGGERINGENTRYTYPE : CONFIGURATIONSCHEDULETABLEENTRYTYPE {
        
        private ASSIGNFRAMETRIGGERINGENTRYTYPEASSIGNEDFRAMETRIGGERING aSSIGNEDFRAMETRIGGERINGField;
        
        /// <remarks/>
        public ASSIGNFRAMETRIGGERINGENTRYTYPE() {
        }
        
        /// <remarks/>
        public ASSIGNFRAMETRIGGERINGENTRYTYPE(ASSIGNFRAMETRIGGERINGENTRYTYPEASSIGNEDFRAMETRIGGERING aSSIGNEDFRAMETRIGGERING) {
            this.aSSIGNEDFRAMETRIGGERINGField = aSSIGNEDFRAMETRIGGERING;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ASSIGNED-FRAME-TRIGGERING", Order=0)]
        public ASSIGNFRAMETRIGGERINGENTRYTYPEASSIGNEDFRAMETRIGGERING ASSIGNEDFRAMETRIGGERING {
            get {
                return this.aSSIGNEDFRAMETRIGGERINGField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ASSIGNEDFRAMETRIGGERING");
                }
                if ((this.aSSIGNEDFRAMETRIGGERINGField != value)) {
                    this.aSSIGNEDFRAMETRIGGERINGField = value;
                }
            }
        }
    }
}
