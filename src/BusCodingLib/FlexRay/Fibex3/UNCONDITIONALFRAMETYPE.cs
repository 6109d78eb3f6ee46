namespace torneTec.BusCodingLib.FlexRay.Fibex3
{

    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UNCONDITIONAL-FRAME-TYPE", Namespace="http://www.asam.net/xml/fbx/lin")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("UNCONDITIONAL-FRAME-TYPE", Namespace="http://www.asam.net/xml/fbx/lin", IsNullable=true, ElementName="UNCONDITIONALFRAMETYPE")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class UNCONDITIONALFRAMETYPE : FRAMETYPE {
    }
}
