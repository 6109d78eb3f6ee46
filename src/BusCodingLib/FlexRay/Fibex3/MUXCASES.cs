using System;
using System.Xml.Serialization;
namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/most")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class MUXCASES {
        
        private CASECollection cASEField;

        private DEFAULTCASE dEFAULTCASEField;

        public MUXCASES()
        {
        }

        public MUXCASES(CASECollection cASE, DEFAULTCASE dEFAULTCASE)
        {
            this.cASEField = cASE;
            this.dEFAULTCASEField = dEFAULTCASE;
        }

        [System.Xml.Serialization.XmlElementAttribute("CASE", Order = 0)]
        public CASECollection CASE {
            get {
                return this.cASEField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("CASE");
                }
                if ((object.ReferenceEquals(this.cASEField, value) != true)) {
                    this.cASEField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DEFAULT-CASE", Order=1)]
        public DEFAULTCASE DEFAULTCASE {
            get {
                return this.dEFAULTCASEField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("DEFAULTCASE");
                }
                if ((object.ReferenceEquals(this.dEFAULTCASEField, value) != true)) {
                    this.dEFAULTCASEField = value;
                }
            }
        }
    }
}
