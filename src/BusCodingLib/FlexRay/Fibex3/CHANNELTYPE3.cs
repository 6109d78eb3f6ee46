namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CHANNEL-TYPE", Namespace="http://www.asam.net/xml/fbx/lin")]
    [System.Xml.Serialization.XmlRootAttribute("CHANNEL-TYPE", Namespace="http://www.asam.net/xml/fbx/lin", IsNullable=true, ElementName="CHANNELTYPE3")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CHANNELTYPE3 : CHANNELTYPE {
        
        private SCHEDULETABLETYPECollection sCHEDULETABLES;
        
        public CHANNELTYPE3() {
        }
        
        public CHANNELTYPE3(SCHEDULETABLETYPECollection sCHEDULETABLES) {
            this.sCHEDULETABLES = sCHEDULETABLES;
        }

        [System.Xml.Serialization.XmlArrayAttribute("SCHEDULE-TABLES", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SCHEDULE-TABLE", IsNullable=false)]
        public SCHEDULETABLETYPECollection SCHEDULETABLES {
            get {
                return this.sCHEDULETABLES;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("SCHEDULETABLES");
                }
                if ((object.ReferenceEquals(this.sCHEDULETABLES, value) != true)) {
                    this.sCHEDULETABLES = value;
                }
            }
        }
    }
}
