namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;

    /// <remarks/>
    [GeneratedCode("wscf", "0.7.6319.1")]
    [Serializable()]

    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlType(TypeName = "TP-FC-PDU-USAGE-REFS-TYPE", Namespace = "http://www.asam.net/xml/fbx/tp/asr30")]
    [XmlRoot("TP-FC-PDU-USAGE-REFS-TYPE", Namespace = "http://www.asam.net/xml/fbx/tp/asr30", IsNullable = true, ElementName = "TPFCPDUUSAGEREFSTYPE")]
    public class TPFCPDUUSAGEREFSTYPE
    {
        private TPFCPDUUSAGEREF tPFCPDUUSAGEREF;

        public TPFCPDUUSAGEREFSTYPE()
        {
        }

        public TPFCPDUUSAGEREFSTYPE(TPFCPDUUSAGEREF tPFCPDUUSAGEREF)
        {
            this.tPFCPDUUSAGEREF = tPFCPDUUSAGEREF;
        }

        [XmlElement("TP-FC-PDU-USAGE-REF", Order = 0)]
        public TPFCPDUUSAGEREF TPFCPDUUSAGEREF
        {
            get
            {
                return this.tPFCPDUUSAGEREF;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException("TPFCPDUUSAGEREF");
                }
                if ((object)this.tPFCPDUUSAGEREF != (object)value)
                {
                    this.tPFCPDUUSAGEREF = value;
                }
            }
        }
    }
}
