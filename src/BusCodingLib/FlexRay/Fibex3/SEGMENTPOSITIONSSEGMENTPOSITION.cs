using System;
using System.Xml.Serialization;

namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SEGMENTPOSITIONSSEGMENTPOSITION {
        
        private ushort bITPOSITIONField;

        private bool iSHIGHLOWBYTEORDERField;

        private ushort sEQUENCENUMBERField;

        private uint bITLENGTHField;

        public SEGMENTPOSITIONSSEGMENTPOSITION()
        {
        }

        public SEGMENTPOSITIONSSEGMENTPOSITION(UInt16 bITPOSITION, Boolean iSHIGHLOWBYTEORDER, UInt16 sEQUENCENUMBER, UInt32 bITLENGTH)
        {
            this.bITPOSITIONField = bITPOSITION;
            this.iSHIGHLOWBYTEORDERField = iSHIGHLOWBYTEORDER;
            this.sEQUENCENUMBERField = sEQUENCENUMBER;
            this.bITLENGTHField = bITLENGTH;
        }

        [System.Xml.Serialization.XmlElementAttribute("BIT-POSITION", Order = 0)]
        public ushort BITPOSITION {
            get {
                return this.bITPOSITIONField;
            }
            set {
                if ((this.bITPOSITIONField.Equals(value) != true)) {
                    this.bITPOSITIONField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("IS-HIGH-LOW-BYTE-ORDER", Order = 1)]
        public bool ISHIGHLOWBYTEORDER {
            get {
                return this.iSHIGHLOWBYTEORDERField;
            }
            set {
                if ((this.iSHIGHLOWBYTEORDERField.Equals(value) != true)) {
                    this.iSHIGHLOWBYTEORDERField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SEQUENCE-NUMBER", Order = 2)]
        public ushort SEQUENCENUMBER {
            get {
                return this.sEQUENCENUMBERField;
            }
            set {
                if ((this.sEQUENCENUMBERField.Equals(value) != true)) {
                    this.sEQUENCENUMBERField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("BIT-LENGTH", Namespace="http://www.asam.net/xml", Order = 3)]
        public uint BITLENGTH {
            get {
                return this.bITLENGTHField;
            }
            set {
                if ((this.bITLENGTHField.Equals(value) != true)) {
                    this.bITLENGTHField = value;
                }
            }
        }
    }
}
