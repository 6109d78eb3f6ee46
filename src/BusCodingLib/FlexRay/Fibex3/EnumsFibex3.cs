namespace torneTec.BusCodingLib.FlexRay.Fibex3
{

    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>PDU-BIT-POSITION</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PDU-BIT-POSITION", Namespace = "http://www.asam.net/xml/fbx/nm/cannm/asr30")]
    [System.Xml.Serialization.XmlRootAttribute("PDU-BIT-POSITION", Namespace = "http://www.asam.net/xml/fbx/nm/cannm/asr30", IsNullable = false, ElementName = "PDUBITPOSITION")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum PDUBITPOSITION
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "PDU_BYTE_0")]
        PDU_BYTE_0, // 0

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "PDU_BYTE_1")]
        PDU_BYTE_1, // 1

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "PDU_OFF")]
        PDU_OFF, // 2
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>CONNECTOR-MAPPING-TYPE SYNC-N-M-BUS-STATE</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.asam.net/xml/fbx/all")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum CONNECTORMAPPINGTYPESYNCNMBUSSTATE
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SELECTIVE-NETWORK-MODE")]
        SELECTIVENETWORKMODE, // 0

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SYNCHRONOUS-NETWORK-MODE")]
        SYNCHRONOUSNETWORKMODE, // 1
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>FRAMEMAPPING-TYPE TARGET-GATEWAY-SEND-CYCLE-METHOD</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.asam.net/xml/fbx/all")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum FRAMEMAPPINGTYPETARGETGATEWAYSENDCYCLEMETHOD
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="STANDARD")]
        STANDARD, // 0

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="BACKUP")]
        BACKUP, // 1
    }
    

    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>MAXIMUM-MESSAGE-LENGTH</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "MAXIMUM-MESSAGE-LENGTH", Namespace = "http://www.asam.net/xml/fbx/tp/frtp/asr30")]
    [System.Xml.Serialization.XmlRootAttribute("MAXIMUM-MESSAGE-LENGTH", Namespace = "http://www.asam.net/xml/fbx/tp/frtp/asr30", IsNullable = false, ElementName = "MAXIMUMMESSAGELENGTH")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum MAXIMUMMESSAGELENGTH
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "FRTP_ISO")]
        FRTP_ISO, // 0

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "FRTP_ISO6")]
        FRTP_ISO6, // 1

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "FRTP_L4G")]
        FRTP_L4G, // 2
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>ECU-SENDING-BEHAVIOR-TYPE SYSTEM-STATE</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.asam.net/xml/fbx")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum ECUSENDINGBEHAVIORTYPESYSTEMSTATE
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "CLAMP_15_ON")]
        CLAMP_15_ON, // 0

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "CLAMP_15_OFF")]
        CLAMP_15_OFF, // 1

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "CLAMP_30_ON")]
        CLAMP_30_ON, // 2

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "CLAMP_30_OFF")]
        CLAMP_30_OFF, // 3

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "CLAMP_87_ON")]
        CLAMP_87_ON, // 4

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "CLAMP_87_OFF")]
        CLAMP_87_OFF, // 5

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "CLAMP_RADIO_ON")]
        CLAMP_RADIO_ON, // 6

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "CLAMP_RADIO_OFF")]
        CLAMP_RADIO_OFF, // 7
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>EXECUTE-CONDITION-SIGNAL-STATE-TYPE</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "EXECUTE-CONDITION-SIGNAL-STATE-TYPE", Namespace = "http://www.asam.net/xml/fbx")]
    [System.Xml.Serialization.XmlRootAttribute("EXECUTE-CONDITION-SIGNAL-STATE-TYPE", Namespace = "http://www.asam.net/xml/fbx", IsNullable = false, ElementName = "EXECUTECONDITIONSIGNALSTATETYPE")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum EXECUTECONDITIONSIGNALSTATETYPE
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "VALUE_CHANGED")]
        VALUE_CHANGED, // 0

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "VALUE_NOT_CHANGED")]
        VALUE_NOT_CHANGED, // 1

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "VALUE_DEFAULT")]
        VALUE_DEFAULT, // 2

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "VALUE_NOT_DEFAULT")]
        VALUE_NOT_DEFAULT, // 3

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "OTHER")]
        OTHER, // 4
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>EXECUTE-CONDITION-SYSTEM-STATE-TYPE</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "EXECUTE-CONDITION-SYSTEM-STATE-TYPE", Namespace = "http://www.asam.net/xml/fbx")]
    [System.Xml.Serialization.XmlRootAttribute("EXECUTE-CONDITION-SYSTEM-STATE-TYPE", Namespace = "http://www.asam.net/xml/fbx", IsNullable = false, ElementName = "EXECUTECONDITIONSYSTEMSTATETYPE")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum EXECUTECONDITIONSYSTEMSTATETYPE
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="CHANNEL_ACTIVE_ON")]
        CHANNEL_ACTIVE_ON, // 0

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="CHANNEL_ACTIVE_OFF")]
        CHANNEL_ACTIVE_OFF, // 1

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="CLAMP_15_ON")]
        CLAMP_15_ON, // 2

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="CLAMP_15_OFF")]
        CLAMP_15_OFF, // 3

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="CLAMP_30_ON")]
        CLAMP_30_ON, // 4

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="CLAMP_30_OFF")]
        CLAMP_30_OFF, // 5

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="CLAMP_87_ON")]
        CLAMP_87_ON, // 6

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="CLAMP_87_OFF")]
        CLAMP_87_OFF, // 7

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="CLAMP_RADIO_ON")]
        CLAMP_RADIO_ON, // 8

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="CLAMP_RADIO_OFF")]
        CLAMP_RADIO_OFF, // 9

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="KEY_PRESSED")]
        KEY_PRESSED, // 10

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="KEY_RELEASED")]
        KEY_RELEASED, // 11

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="NO_OTHER_TRIGGERING_RUNNING")]
        NO_OTHER_TRIGGERING_RUNNING, // 12

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="OTHER_TRIGGERING_RUNNING")]
        OTHER_TRIGGERING_RUNNING, // 13

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="NONE")]
        NONE, // 14

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="OTHER")]
        OTHER, // 15
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>PDUTYPE</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PDUTYPE", Namespace = "http://www.asam.net/xml/fbx")]
    [System.Xml.Serialization.XmlRootAttribute("PDUTYPE", Namespace = "http://www.asam.net/xml/fbx", IsNullable = false, ElementName = "PDUTYPE1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum PDUTYPE1
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="APPLICATION")]
        APPLICATION, // 0

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="BAP")]
        BAP, // 1

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DIAG-REQUEST")]
        DIAGREQUEST, // 2

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DIAG-RESPONSE")]
        DIAGRESPONSE, // 3

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DIAG-STATE")]
        DIAGSTATE, // 4

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="NM")]
        NM, // 5

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="OTHER")]
        OTHER, // 6

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="SERVICE")]
        SERVICE, // 7

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="TPL")]
        TPL, // 8

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="XCP_PRE_CONFIGURED")]
        XCP_PRE_CONFIGURED, // 9

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="XCP_RUNTIME_CONFIGURED")]
        XCP_RUNTIME_CONFIGURED, // 10
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>FRAMETYPE</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "FRAMETYPE", Namespace = "http://www.asam.net/xml/fbx")]
    [System.Xml.Serialization.XmlRootAttribute("FRAMETYPE", Namespace = "http://www.asam.net/xml/fbx", IsNullable = false, ElementName = "FRAMETYPE1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum FRAMETYPE1
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="APPLICATION")]
        APPLICATION, // 0

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="BAP")]
        BAP, // 1

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DIAG-REQUEST")]
        DIAGREQUEST, // 2

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DIAG-RESPONSE")]
        DIAGRESPONSE, // 3

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DIAG-STATE")]
        DIAGSTATE, // 4

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="NM")]
        NM, // 5

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="OTHER")]
        OTHER, // 6

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="SERVICE")]
        SERVICE, // 7

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="TPL")]
        TPL, // 8

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="XCP_PRE_CONFIGURED")]
        XCP_PRE_CONFIGURED, // 9

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="XCP_RUNTIME_CONFIGURED")]
        XCP_RUNTIME_CONFIGURED, // 10
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>GENERATION-TYPE</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "GENERATION-TYPE", Namespace = "http://www.asam.net/xml/fbx")]
    [System.Xml.Serialization.XmlRootAttribute("GENERATION-TYPE", Namespace = "http://www.asam.net/xml/fbx", IsNullable = false, ElementName = "GENERATIONTYPE")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum GENERATIONTYPE
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="CYCLIC")]
        CYCLIC, // 0

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="SPORADIC")]
        SPORADIC, // 1
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>COMPU-CATEGORY</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("COMPU-CATEGORY", Namespace = "http://www.asam.net/xml", IsNullable = false, ElementName = "COMPUCATEGORY")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "COMPU-CATEGORY", Namespace = "http://www.asam.net/xml")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum COMPUCATEGORY
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="IDENTICAL")]
        IDENTICAL, // 0

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="LINEAR")]
        LINEAR, // 1

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("SCALE-LINEAR")]
        SCALELINEAR, // 2

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="TEXTTABLE")]
        TEXTTABLE, // 3

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("TAB-NOINTP")]
        TABNOINTP, // 4

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="FORMULA")]
        FORMULA, // 5
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>ECU-SENDING-BEHAVIOR-BASETYPE</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "ECU-SENDING-BEHAVIOR-BASETYPE", Namespace = "http://www.asam.net/xml/fbx")]
    [System.Xml.Serialization.XmlRootAttribute("ECU-SENDING-BEHAVIOR-BASETYPE", Namespace = "http://www.asam.net/xml/fbx", IsNullable = false, ElementName = "ECUSENDINGBEHAVIORBASETYPE")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum ECUSENDINGBEHAVIORBASETYPE
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="ERROR")]
        ERROR, // 0

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="DEFAULT")]
        DEFAULT, // 1

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LAST-VALUE")]
        LASTVALUE, // 2

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NOT-AVAILABLE")]
        NOTAVAILABLE, // 3

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NOT-DEFINED")]
        NOTDEFINED, // 4

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NOT-VALID")]
        NOTVALID, // 5

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="OTHER")]
        OTHER, // 6

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="VALID")]
        VALID, // 7
    }


    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>MOST-DATATYPE</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "MOST-DATATYPE", Namespace = "http://www.asam.net/xml/fbx/most")]
    [System.Xml.Serialization.XmlRootAttribute("MOST-DATATYPE", Namespace = "http://www.asam.net/xml/fbx/most", IsNullable = false, ElementName = "MOSTDATATYPE")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum MOSTDATATYPE
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Array")]
        Array, // 0

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="DynamicArray")]
        DynamicArray, // 1

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="LongArray")]
        LongArray, // 2

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Map")]
        Map, // 3

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Record")]
        Record, // 4

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Stream")]
        Stream, // 5

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="ShortStream")]
        ShortStream, // 6
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>CSTREAM-SIGNALTYPE MOST-DATATYPE</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.asam.net/xml/fbx/most")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum CSTREAMSIGNALTYPEMOSTDATATYPE
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="ClassifiedStream")]
        ClassifiedStream, // 0
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>FUNCTION-CLASS</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "FUNCTION-CLASS", Namespace = "http://www.asam.net/xml/fbx/most")]
    [System.Xml.Serialization.XmlRootAttribute("FUNCTION-CLASS", Namespace = "http://www.asam.net/xml/fbx/most", IsNullable = false, ElementName = "FUNCTIONCLASS")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum FUNCTIONCLASS
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Array")]
        Array, // 0

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="ArrayWindow")]
        ArrayWindow, // 1

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="BitSet")]
        BitSet, // 2

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="BoolField")]
        BoolField, // 3

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Container")]
        Container, // 4

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="DynamicArray")]
        DynamicArray, // 5

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Enumeration")]
        Enumeration, // 6

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="LongArray")]
        LongArray, // 7

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Number")]
        Number, // 8

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Map")]
        Map, // 9

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Record")]
        Record, // 10

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Sequence")]
        Sequence, // 11

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Switch")]
        Switch, // 12

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Text")]
        Text, // 13

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Trigger")]
        Trigger, // 14

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Unclassified")]
        Unclassified, // 15
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>FUNCTION-TYPE FCT-SECTION</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.asam.net/xml/fbx/most")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum FUNCTIONTYPEFCTSECTION
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Coordination")]
        Coordination, // 0

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Extension")]
        Extension, // 1

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Mandatory")]
        Mandatory, // 2

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Proprietary")]
        Proprietary, // 3

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Unique")]
        Unique, // 4
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>FUNCTION-TYPE FUNCTION-KIND</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.asam.net/xml/fbx/most")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum FUNCTIONTYPEFUNCTIONKIND
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Method")]
        Method, // 0

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Property")]
        Property, // 1
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>FUNCTION-TYPE OCCURRENCE</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.asam.net/xml/fbx/most")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum FUNCTIONTYPEOCCURRENCE
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Conditional")]
        Conditional, // 0

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Mandatory")]
        Mandatory, // 1

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Optional")]
        Optional, // 2
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>NUMBER-SIGNALTYPE MOST-DATATYPE</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.asam.net/xml/fbx/most")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum NUMBERSIGNALTYPEMOSTDATATYPE
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Number")]
        Number, // 0
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>OPTYPE-TYPE OPERATION-KIND</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.asam.net/xml/fbx/most")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum OPTYPETYPEOPERATIONKIND
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Command")]
        Command, // 0

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="Report")]
        Report, // 1
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>PHYSICAL-TYPE</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PHYSICAL-TYPE", Namespace = "http://www.asam.net/xml/fbx/can")]
    [System.Xml.Serialization.XmlRootAttribute("PHYSICAL-TYPE", Namespace = "http://www.asam.net/xml/fbx/can", IsNullable = false, ElementName = "PHYSICALTYPE1")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum PHYSICALTYPE1
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ISO_11898-2")]
        ISO_118982, // 0

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ISO_11898-3")]
        ISO_118983, // 1
    }
    

    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>ENCODING</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "ENCODING", Namespace = "http://www.asam.net/xml")]
    [System.Xml.Serialization.XmlRootAttribute("ENCODING", Namespace = "http://www.asam.net/xml", IsNullable = false, ElementName = "ENCODING")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum ENCODING
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="SIGNED")]
        SIGNED, // 0

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="UNSIGNED")]
        UNSIGNED, // 1

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="BIT")]
        BIT, // 2

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("IEEE-FLOATING-TYPE")]
        IEEEFLOATINGTYPE, // 3

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="BCD")]
        BCD, // 4

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DSP-FRACTIONAL")]
        DSPFRACTIONAL, // 5

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="SM")]
        SM, // 6

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BCD-P")]
        BCDP, // 7

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BCD-UP")]
        BCDUP, // 8

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1C")]
        Item1C, // 9

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2C")]
        Item2C, // 10

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UTF-8")]
        UTF8, // 11

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UCS-2")]
        UCS2, // 12

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ISO-8859-1")]
        ISO88591, // 13

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ISO-8859-2")]
        ISO88592, // 14

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("WINDOWS-1252")]
        WINDOWS1252, // 15
    }
    

    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>INTERVAL-TYPE INTERVAL-TYPE</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.asam.net/xml")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum INTERVALTYPEINTERVALTYPE
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "OPEN")]
        OPEN,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "CLOSED")]
        CLOSED,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "INFINITE")]
        INFINITE,
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>EXECUTE-CONDITION:EXECUTE-CONDITION-BASETYPE ITEM-CHOICE-TYPE</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false, Namespace = "http://www.asam.net/xml/fbx/flexray")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum ItemChoiceType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "NONE")]
        NONE,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("STARTUP-SYNC")]
        STARTUPSYNC,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "SYNC")]
        SYNC,
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>FLEXRAY-CLUSTER-VARIANT:GLOBAL-TIME-PARAMETERS FLEXRAY-CLUSTER-VARIANT:GLOBAL-TIME-MODE-CONFIGURATION FLEXRAY-CLUSTER-VARIANT:GLOBAL-TIME-LONGITUDINAL-TIME-SYNCHRONIZATION FLEXRAY-CLUSTER-VARIANT:GLOBAL-TIME-SLAVE-CONFIGURATION FLEXRAY-CLUSTER-VARIANT:GLOBAL-TIME-SYNC-ERROR-HANDLING FLEXRAY-CLUSTER-VARIANT:GLOBAL-TIME-OPERATION-MODE FLEXRAY-CLUSTER-VARIANT:GLOBAL-TIME-PARTITIONS FLEXRAY-CLUSTER-VARIANT:GLOBAL-TIME-PARTITIONS:ITEMS-ELEMENTS GLOBAL-TIME-PARTITION-TYPE:CYCLE-COUNTER-OPERATION ITEM-CHOICE-TYPE</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false, Namespace = "http://www.asam.net/xml/fbx/flexray")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum ItemChoiceType1
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MICRO-PER-MACRO-NOM")]
        MICROPERMACRONOM,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "MICROTICK")]
        MICROTICK,
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>PDU-TRIGGERING:I-PDU-PORT-REFS:I-PDU-PORT-REF I-PDU-PORT-REF-FRAME-TRIGGERING-REF I-SIGNAL-I-PDU-INSTANCE:NUMERICAL-VALUE-FORMAT I-SIGNAL-I-PDU-INSTANCE:STRING-VALUE-FORMAT I-SIGNAL-PORT:INTERFACE-DIRECTION I-SIGNAL-PORT:COM-CONTROL-ENABLE-ATTRIBUTES ITEMS-CHOICE-TYPE</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false, Namespace = "http://www.asam.net/xml")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum ItemsChoiceType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BIT-LENGTH")]
        BITLENGTH,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MAX-LENGTH")]
        MAXLENGTH,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("MIN-LENGTH")]
        MINLENGTH,
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>GLOBAL-TIME-PARTITION-TYPE GLOBAL-TIME-PARTITION-TYPE:BASE-CYCLE-OPERATION GLOBAL-TIME-PARTITION-TYPE:CYCLE-COUNTER-OPERATION GLOBAL-TIME-PARTITION-TYPE:CYCLE-REPETITION-OPERATION ITEMS-CHOICE-TYPE</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false, Namespace = "http://www.asam.net/xml/fbx")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum ItemsChoiceType1
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("BASE-CYCLE")]
        BASECYCLE,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CYCLE-COUNTER")]
        CYCLECOUNTER,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("CYCLE-REPETITION")]
        CYCLEREPETITION,
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>I-PDU-PORT I-PDU-PORT:DIRECTION I-PDU-PORT:PDU-TRIGGERING ITEMS-CHOICE-TYPE</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false, Namespace = "http://www.asam.net/xml/fbx")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum ItemsChoiceType2
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "INPUT")]
        INPUT,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name = "OUTPUT")]
        OUTPUT,
    }
    
    /// <summary>
    /// <para>Remark from FIBEX: a.s.r. FIBEX Version 3.0</para><para>LIN-CLUSTER:DRIFT-OFFSET-CORRECTION:SPORADIC-RATE-CORRECTION LIN-CLUSTER:DRIFT-OFFSET-CORRECTION:SPORADIC-RATE-CORRECTION:LIMIT-TYPE ITEMS-CHOICE-TYPE</para>
    /// </summary>
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false, Namespace = "http://www.asam.net/xml/fbx/lin")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    public enum ItemsChoiceType3
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("LOWER-LIMIT")]
        LOWERLIMIT,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("UPPER-LIMIT")]
        UPPERLIMIT,
    }

    public interface IFlexRayClusterXMLObjects
    {
        string FibexXMLFileName { get; }

        string ProjectID { get; }

        string ClusterID { get; }

        ECUTYPE GetEcuType(string ID);

        CONTROLLERTYPE1 GetControllerType(string ID);

        PDUTYPE GetPduType(string ID);

        PDUINSTANCETYPE GetPduInstanceType(string ID);

        FRAMETYPE GetFrameType(string ID);

        SIGNALTYPE GetSignalType(string ID);

        SIGNALINSTANCETYPE GetSignalInstanceType(string ID);

        UNIT GetUNIT(string ID);

        CODINGTYPE GetCodingType(string ID);
    }
}
