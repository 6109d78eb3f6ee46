namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx", TypeName="SWITCHEDPDUINSTANCESSWITCHEDPDUINSTANCE")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SWITCHEDPDUINSTANCESSWITCHEDPDUINSTANCE : GENERICPDUINSTANCETYPE {
        
        private ulong sWITCHCODE;
        
        public SWITCHEDPDUINSTANCESSWITCHEDPDUINSTANCE() {
        }
        
        public SWITCHEDPDUINSTANCESSWITCHEDPDUINSTANCE(ulong sWITCHCODE) {
            this.sWITCHCODE = sWITCHCODE;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SWITCH-CODE", Order=0)]
        public ulong SWITCHCODE {
            get {
                return this.sWITCHCODE;
            }
            set {
                if ((this.sWITCHCODE != value)) {
                    this.sWITCHCODE = value;
                }
            }
        }
    }
}
