namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TP-CONNECTIONS-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/cantp/asr30")]
    [System.Xml.Serialization.XmlRootAttribute("TP-CONNECTIONS-TYPE", Namespace="http://www.asam.net/xml/fbx/tp/cantp/asr30", IsNullable=true, ElementName="TPCONNECTIONSTYPE1")]
    public class TPCONNECTIONSTYPE1 : TPCONNECTIONSTYPE {
        
        public TPCONNECTIONSTYPE1() {
        }
    }
}
