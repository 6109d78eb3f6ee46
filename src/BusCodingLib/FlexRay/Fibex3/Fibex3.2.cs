/*
 * Declares data classes for XML bus descriptions in several asam namespaces: a connector with node
 * address and frame lists, an internal-to-physical computation method, a cluster and a derived
 * cluster, a channel reference, admin data, a system-state trigger, a signal access restriction,
 * and a typed collection. XmlSerializer builds and writes these objects through their
 * parameterless constructors and public properties, and the XmlElement and XmlArray Order values
 * fix the element sequence. Setters share one pattern: a reference-typed value rejects null and is
 * stored only when it is a different instance. A value-typed property with a paired Specified flag
 * sets that flag to true when its value changes, and the flag decides whether the optional element
 * is written.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections.Generic;    

namespace torneTec.BusCodingLib.FlexRay.Fibex3 
{
    /// <summary>
    /// Connector variant in the lin namespace that adds a node address byte and two frame lists to
    /// CONNECTORTYPE. It shares the XML type name CONNECTOR-TYPE with its base and is told apart
    /// only by namespace.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(TypeName = "CONNECTOR-TYPE" , Namespace = "http://www.asam.net/xml/fbx/lin")]
    [XmlRootAttribute("CONNECTOR-TYPE", Namespace="http://www.asam.net/xml/fbx/lin", IsNullable=true, ElementName = "CONNECTORTYPE2")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [global::System.Diagnostics.DebuggerStepThrough()]
    public class CONNECTORTYPE2 : CONNECTORTYPE 
    {
        private byte nAD;
        /// <summary>
        /// XmlSerializer writes NAD only when this flag is true. It defaults to false, so a new
        /// instance leaves NAD out.
        /// </summary>
        private bool nADSpecified;
        private ORDEREDCONFIGURABLEFRAMETYPECollection oRDEREDCONFIGURABLEFRAMES;
        private CONFIGURABLEFRAMETYPECollection cONFIGURABLEFRAMES;

        /// <summary>
        /// Needed by XmlSerializer. It leaves both frame collections null and NADSpecified false.
        /// </summary>
        public CONNECTORTYPE2()
        {
        }

        /// <summary>
        /// Assigns the fields directly, so the setters' null checks and automatic flag setting are
        /// bypassed. For example, nAD = 5 with nADSpecified = false keeps NAD out of the output,
        /// and null collections are accepted here.
        /// </summary>
        public CONNECTORTYPE2(byte nAD, bool nADSpecified, ORDEREDCONFIGURABLEFRAMETYPECollection oRDEREDCONFIGURABLEFRAMES, CONFIGURABLEFRAMETYPECollection cONFIGURABLEFRAMES)
        {
            this.nAD = nAD;
            this.nADSpecified = nADSpecified;
            this.oRDEREDCONFIGURABLEFRAMES = oRDEREDCONFIGURABLEFRAMES;
            this.cONFIGURABLEFRAMES = cONFIGURABLEFRAMES;
        }

        [XmlElement(Order = 0, ElementName = "NAD")]
        public byte NAD 
        {
            get
            {
                return this.nAD;
            }
            set
            {
                // Only an actual change marks the value as specified. Assigning 0 on a new
                // instance changes nothing, so NADSpecified stays false and NAD is not written; a
                // real zero address also needs NADSpecified = true.
                if ((this.nAD.Equals(value) != true)) {
                    this.nAD = value;
                    this.NADSpecified = true;
                }
            }
        }

        /// <summary>
        /// XmlIgnore keeps the flag out of the XML. It only steers whether NAD is emitted.
        /// </summary>
        [XmlIgnore]
        public bool NADSpecified 
        {
            get
            {
                return this.nADSpecified;
            }
            set
            {
                if ((this.nADSpecified.Equals(value) != true)) {
                    this.nADSpecified = value;
                }
            }
        }

        /// <summary>
        /// Serialized as a wrapper element holding one child per frame. Order 1 places it after NAD
        /// and before CONFIGURABLE-FRAMES.
        /// </summary>
        [XmlArray("ORDERED-CONFIGURABLE-FRAMES", Order = 1)]
        [XmlArrayItem("ORDERED-CONFIGURABLE-FRAME", IsNullable=false)]
        public ORDEREDCONFIGURABLEFRAMETYPECollection ORDEREDCONFIGURABLEFRAMES 
        {
            get
            {
                return this.oRDEREDCONFIGURABLEFRAMES;
            }
            set
            {
                // Null is refused, so once set this collection cannot be cleared through the
                // property. The getter can still return null if the field was never assigned or
                // the constructor received null.
                if ((value == null)) {
                    throw new System.ArgumentNullException("ORDEREDCONFIGURABLEFRAMES");
                }
                // The check compares references. Re-assigning the same instance does nothing,
                // while an equal but distinct collection replaces the stored one.
                if ((!object.ReferenceEquals(this.oRDEREDCONFIGURABLEFRAMES, value))) {
                    this.oRDEREDCONFIGURABLEFRAMES = value;
                }
            }
        }

        [XmlArray("CONFIGURABLE-FRAMES", Order = 2)]
        [XmlArrayItem("CONFIGURABLE-FRAME", IsNullable=false)]
        public CONFIGURABLEFRAMETYPECollection CONFIGURABLEFRAMES 
        {
            get
            {
                return this.cONFIGURABLEFRAMES;
            }
            set
            {
                if ((value == null)) {
                    throw new System.ArgumentNullException("CONFIGURABLEFRAMES");
                }
                if ((!object.ReferenceEquals(this.cONFIGURABLEFRAMES, value))) {
                    this.cONFIGURABLEFRAMES = value;
                }
            }
        }
    }

    /// <summary>
    /// Anonymous XML type holding a list of scales and a default value for an internal-to-physical
    /// computation. Both members are null until assigned.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [global::System.Diagnostics.DebuggerStepThrough()]
    public class COMPUMETHODCOMPUINTERNALTOPHYS 
    {
        private COMPUSCALECollection cOMPUSCALES;
        private COMPUMETHODCOMPUINTERNALTOPHYSCOMPUDEFAULTVALUE cOMPUDEFAULTVALUE;

        public COMPUMETHODCOMPUINTERNALTOPHYS()
        {
        }

        /// <summary>
        /// Stores both arguments without the null checks the setters apply.
        /// </summary>
        public COMPUMETHODCOMPUINTERNALTOPHYS(COMPUSCALECollection cOMPUSCALES, COMPUMETHODCOMPUINTERNALTOPHYSCOMPUDEFAULTVALUE cOMPUDEFAULTVALUE)
        {
            this.cOMPUSCALES = cOMPUSCALES;
            this.cOMPUDEFAULTVALUE = cOMPUDEFAULTVALUE;
        }

        /// <summary>
        /// Written as a COMPU-SCALES wrapper. Because the item attribute gives no element name,
        /// each child takes its name from the item type's own XML mapping.
        /// </summary>
        [XmlArray("COMPU-SCALES", Order = 0)]
        [XmlArrayItem(IsNullable=false)]
        public COMPUSCALECollection COMPUSCALES 
        {
            get
            {
                return this.cOMPUSCALES;
            }
            set
            {
                if ((value == null)) {
                    throw new System.ArgumentNullException("COMPUSCALES");
                }
                if ((!object.ReferenceEquals(this.cOMPUSCALES, value))) {
                    this.cOMPUSCALES = value;
                }
            }
        }

        /// <summary>
        /// Written as a single COMPU-DEFAULT-VALUE element after the scales. It is omitted while
        /// the field is null.
        /// </summary>
        [XmlElement("COMPU-DEFAULT-VALUE", Order = 1)]
        public COMPUMETHODCOMPUINTERNALTOPHYSCOMPUDEFAULTVALUE COMPUDEFAULTVALUE 
        {
            get
            {
                return this.cOMPUDEFAULTVALUE;
            }
            set
            {
                if ((value == null)) {
                    throw new System.ArgumentNullException("COMPUDEFAULTVALUE");
                }
                if ((!object.ReferenceEquals(this.cOMPUDEFAULTVALUE, value))) {
                    this.cOMPUDEFAULTVALUE = value;
                }
            }
        }
    }

    /// <summary>
    /// Strongly typed list over CollectionBase's InnerList. The typed members here reject null
    /// before touching the list.
    /// </summary>
    public class COMPOSITETYPECollection : System.Collections.CollectionBase 
    {
        public COMPOSITETYPE this[int idx]
        {
            get
            {
                // The indexer casts the stored object back to COMPOSITETYPE. An index outside
                // 0..Count-1 throws from the underlying ArrayList.
                return ((COMPOSITETYPE)(this.InnerList[idx]));
            }
            set
            {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                // Writing straight to InnerList skips CollectionBase's OnSet and OnValidate hooks.
                this.InnerList[idx] = value;
            }
        }

        public int Add(COMPOSITETYPE value)
        {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            // Returns the position of the new item. For example, the third Add on an empty list
            // returns 2.
            return this.InnerList.Add(value);
        }

        public int IndexOf(COMPOSITETYPE value)
        {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            // Returns -1 when the item is absent. A null argument throws instead of returning -1.
            return this.InnerList.IndexOf(value);
        }

        public void Insert(int index, COMPOSITETYPE value)
        {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            // The index may equal Count, which appends. A larger index throws from ArrayList.
            this.InnerList.Insert(index, value);
        }

        public void Remove(COMPOSITETYPE value)
        {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            // Removes only the first match found by Equals. A value that is not in the list leaves
            // it unchanged.
            this.InnerList.Remove(value);
        }

        public bool Contains(COMPOSITETYPE value)
        {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.Contains(value);
        }
    }

    /// <summary>
    /// Base cluster in the fbx namespace. The XmlInclude attributes let XmlSerializer write and
    /// read CLUSTERTYPE3 and CLUSTERTYPE2 instances through this type, tagged with xsi:type.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlInclude(typeof(CLUSTERTYPE3))]
    [XmlInclude(typeof(CLUSTERTYPE2))]
    [XmlType(TypeName = "CLUSTER-TYPE" , Namespace = "http://www.asam.net/xml/fbx")]
    [XmlRootAttribute("CLUSTER-TYPE", Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName = "CLUSTERTYPE")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [global::System.Diagnostics.DebuggerStepThrough()]
    public class CLUSTERTYPE : REVISEDELEMENTTYPE 
    {
        private ulong sPEED;
        private bool iSHIGHLOWBITORDER;
        private BITCOUNTINGPOLICY bITCOUNTINGPOLICY;
        private string pROTOCOL;
        private string pROTOCOLVERSION;
        private string pHYSICAL;
        private string pHYSICALVERSION;
        private CHANNELREFCollection cHANNELREFS;
        private CLUSTERTYPEMEDIUM mEDIUM;
        /// <summary>
        /// Flags of this kind tell XmlSerializer whether MEDIUM, NUMBER-OF-CYCLES and
        /// MAX-FRAME-LENGTH are present. All three start false.
        /// </summary>
        private bool mEDIUMSpecified;
        private short nUMBEROFCYCLES;
        private bool nUMBEROFCYCLESSpecified;
        private uint mAXFRAMELENGTH;
        private bool mAXFRAMELENGTHSpecified;
        private MANUFACTURERCLUSTEREXTENSION mANUFACTUREREXTENSION;

        /// <summary>
        /// Sets two defaults through the setters. Derived constructors run this first, so every
        /// CLUSTERTYPE3 also starts with this speed and protocol.
        /// </summary>
        public CLUSTERTYPE()
        {
            // Parsing a constant string gives the value 10000000.
            this.SPEED = ulong.Parse("10000000");
            this.PROTOCOL = "CAN";
        }

        [XmlElement(Order = 0, ElementName = "SPEED")]
        public ulong SPEED 
        {
            get
            {
                return this.sPEED;
            }
            set
            {
                // SPEED has no Specified flag, so XmlSerializer always writes it, including the
                // default.
                if ((this.sPEED.Equals(value) != true)) {
                    this.sPEED = value;
                }
            }
        }

        /// <summary>
        /// A plain bool with no Specified flag, so false is written explicitly when unset.
        /// </summary>
        [XmlElement("IS-HIGH-LOW-BIT-ORDER", Order = 1)]
        public bool ISHIGHLOWBITORDER 
        {
            get
            {
                return this.iSHIGHLOWBITORDER;
            }
            set
            {
                if ((this.iSHIGHLOWBITORDER.Equals(value) != true)) {
                    this.iSHIGHLOWBITORDER = value;
                }
            }
        }

        [XmlElement("BIT-COUNTING-POLICY", Order = 2)]
        public BITCOUNTINGPOLICY BITCOUNTINGPOLICY 
        {
            get
            {
                return this.bITCOUNTINGPOLICY;
            }
            set
            {
                if ((this.bITCOUNTINGPOLICY.Equals(value) != true)) {
                    this.bITCOUNTINGPOLICY = value;
                }
            }
        }

        [XmlElement(Order = 3, ElementName = "PROTOCOL")]
        public string PROTOCOL 
        {
            get
            {
                return this.pROTOCOL;
            }
            set
            {
                // Strings are compared by value. Null is accepted and simply leaves the element
                // out.
                if ((this.pROTOCOL != value)) {
                    this.pROTOCOL = value;
                }
            }
        }

        [XmlElement("PROTOCOL-VERSION", Order = 4)]
        public string PROTOCOLVERSION 
        {
            get
            {
                return this.pROTOCOLVERSION;
            }
            set
            {
                if ((this.pROTOCOLVERSION != value)) {
                    this.pROTOCOLVERSION = value;
                }
            }
        }

        [XmlElement(Order = 5, ElementName = "PHYSICAL")]
        public string PHYSICAL 
        {
            get
            {
                return this.pHYSICAL;
            }
            set
            {
                if ((this.pHYSICAL != value)) {
                    this.pHYSICAL = value;
                }
            }
        }

        [XmlElement("PHYSICAL-VERSION", Order = 6)]
        public string PHYSICALVERSION 
        {
            get
            {
                return this.pHYSICALVERSION;
            }
            set
            {
                if ((this.pHYSICALVERSION != value)) {
                    this.pHYSICALVERSION = value;
                }
            }
        }

        /// <summary>
        /// Written as a CHANNEL-REFS wrapper with one CHANNEL-REF child per entry. It is null until
        /// assigned.
        /// </summary>
        [XmlArray("CHANNEL-REFS", Order = 7)]
        [XmlArrayItem("CHANNEL-REF", IsNullable=false)]
        public CHANNELREFCollection CHANNELREFS 
        {
            get
            {
                return this.cHANNELREFS;
            }
            set
            {
                if ((value == null)) {
                    throw new System.ArgumentNullException("CHANNELREFS");
                }
                if ((!object.ReferenceEquals(this.cHANNELREFS, value))) {
                    this.cHANNELREFS = value;
                }
            }
        }

        [XmlElement(Order = 8, ElementName = "MEDIUM")]
        public CLUSTERTYPEMEDIUM MEDIUM 
        {
            get
            {
                return this.mEDIUM;
            }
            set
            {
                // The flag is set only when the value changes. Assigning the enum's default value
                // to a new instance leaves MEDIUMSpecified false, so MEDIUM would not be written.
                if ((this.mEDIUM.Equals(value) != true)) {
                    this.mEDIUM = value;
                    this.MEDIUMSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public bool MEDIUMSpecified 
        {
            get
            {
                return this.mEDIUMSpecified;
            }
            set
            {
                if ((this.mEDIUMSpecified.Equals(value) != true)) {
                    this.mEDIUMSpecified = value;
                }
            }
        }

        [XmlElement("NUMBER-OF-CYCLES", Order = 9)]
        public short NUMBEROFCYCLES 
        {
            get
            {
                return this.nUMBEROFCYCLES;
            }
            set
            {
                // Assigning 0 to a new instance is no change, so NUMBEROFCYCLESSpecified stays
                // false unless set by hand.
                if ((this.nUMBEROFCYCLES.Equals(value) != true)) {
                    this.nUMBEROFCYCLES = value;
                    this.NUMBEROFCYCLESSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public bool NUMBEROFCYCLESSpecified 
        {
            get
            {
                return this.nUMBEROFCYCLESSpecified;
            }
            set
            {
                if ((this.nUMBEROFCYCLESSpecified.Equals(value) != true)) {
                    this.nUMBEROFCYCLESSpecified = value;
                }
            }
        }

        [XmlElement("MAX-FRAME-LENGTH", Order = 10)]
        public uint MAXFRAMELENGTH 
        {
            get
            {
                return this.mAXFRAMELENGTH;
            }
            set
            {
                // Assigning 0 likewise leaves MAXFRAMELENGTHSpecified false. Any other value turns
                // it on.
                if ((this.mAXFRAMELENGTH.Equals(value) != true)) {
                    this.mAXFRAMELENGTH = value;
                    this.MAXFRAMELENGTHSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public bool MAXFRAMELENGTHSpecified 
        {
            get
            {
                return this.mAXFRAMELENGTHSpecified;
            }
            set
            {
                if ((this.mAXFRAMELENGTHSpecified.Equals(value) != true)) {
                    this.mAXFRAMELENGTHSpecified = value;
                }
            }
        }

        [XmlElement("MANUFACTURER-EXTENSION", Order=11)]
        public MANUFACTURERCLUSTEREXTENSION MANUFACTUREREXTENSION 
        {
            get
            {
                return this.mANUFACTUREREXTENSION;
            }
            set
            {
                // The field defaults to null, which omits the element. Once assigned, it cannot be
                // set back to null through this property.
                if ((value == null)) {
                    throw new System.ArgumentNullException("MANUFACTUREREXTENSION");
                }
                if ((!object.ReferenceEquals(this.mANUFACTUREREXTENSION, value))) {
                    this.mANUFACTUREREXTENSION = value;
                }
            }
        }
    }

    /// <summary>
    /// Reference to a channel, carried entirely by its ID-REF attribute.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx")]
    [XmlRootAttribute("CHANNEL-REF", Namespace="http://www.asam.net/xml/fbx", IsNullable=false, ElementName = "CHANNELREF")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [global::System.Diagnostics.DebuggerStepThrough()]
    public class CHANNELREF 
    {
        private string iDREF;

        public CHANNELREF()
        {
        }

        public CHANNELREF(string iDREF)
        {
            this.iDREF = iDREF;
        }

        /// <summary>
        /// Written as the ID-REF attribute with schema type IDREF. It holds the ID of the
        /// referenced element rather than the element itself.
        /// </summary>
        [XmlAttribute("ID-REF", DataType="IDREF")]
        public string IDREF 
        {
            get
            {
                return this.iDREF;
            }
            set
            {
                if ((this.iDREF != value)) {
                    this.iDREF = value;
                }
            }
        }
    }

    /// <summary>
    /// Admin block holding the document revision list.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml")]
    [XmlRootAttribute("ADMIN-DATA", Namespace="http://www.asam.net/xml", IsNullable=false, ElementName = "ADMINDATA")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [global::System.Diagnostics.DebuggerStepThrough()]
    public class ADMINDATA 
    {
        private REVISIONTYPECollection dOCREVISIONS;

        public ADMINDATA()
        {
        }

        public ADMINDATA(REVISIONTYPECollection dOCREVISIONS)
        {
            this.dOCREVISIONS = dOCREVISIONS;
        }

        /// <summary>
        /// Written as a DOC-REVISIONS wrapper with one DOC-REVISION child per revision.
        /// </summary>
        [XmlArray("DOC-REVISIONS", Order = 0)]
        [XmlArrayItem("DOC-REVISION", IsNullable=false)]
        public REVISIONTYPECollection DOCREVISIONS 
        {
            get
            {
                return this.dOCREVISIONS;
            }
            set
            {
                if ((value == null)) {
                    throw new System.ArgumentNullException("DOCREVISIONS");
                }
                if ((!object.ReferenceEquals(this.dOCREVISIONS, value))) {
                    this.dOCREVISIONS = value;
                }
            }
        }
    }

    /// <summary>
    /// Trigger type holding a list of system states.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [global::System.Diagnostics.DebuggerStepThrough()]
    public class ACTIVECONDITIONTYPESYSTEMTRIGGER 
    {
        private ACTIVECONDITIONSYSTEMSTATETYPECollection sYSTEMSTATE;

        public ACTIVECONDITIONTYPESYSTEMTRIGGER()
        {
        }

        public ACTIVECONDITIONTYPESYSTEMTRIGGER(ACTIVECONDITIONSYSTEMSTATETYPECollection sYSTEMSTATE)
        {
            this.sYSTEMSTATE = sYSTEMSTATE;
        }

        /// <summary>
        /// XmlElement on a collection, rather than XmlArray, writes each state as a repeated
        /// SYSTEM-STATE element with no wrapper around them.
        /// </summary>
        [XmlElement("SYSTEM-STATE", Order = 0)]
        public ACTIVECONDITIONSYSTEMSTATETYPECollection SYSTEMSTATE 
        {
            get
            {
                return this.sYSTEMSTATE;
            }
            set
            {
                if ((value == null)) {
                    throw new System.ArgumentNullException("SYSTEMSTATE");
                }
                if ((!object.ReferenceEquals(this.sYSTEMSTATE, value))) {
                    this.sYSTEMSTATE = value;
                }
            }
        }
    }

    /// <summary>
    /// Access restriction with four bool elements. COLUMN and ROW have Specified flags and are
    /// optional, while ELEMENT and FULL are always written.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx/most")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [global::System.Diagnostics.DebuggerStepThrough()]
    public class ACCESSRESTRICTIONSIGNALTYPEACCESS 
    {
        private bool cOLUMN;
        private bool cOLUMNSpecified;
        private bool eLEMENT;
        private bool fULL;
        private bool rOW;
        private bool rOWSpecified;

        public ACCESSRESTRICTIONSIGNALTYPEACCESS()
        {
        }

        /// <summary>
        /// Stores all six values directly. A true value with its flag false is therefore kept but
        /// not serialized.
        /// </summary>
        public ACCESSRESTRICTIONSIGNALTYPEACCESS(bool cOLUMN, bool cOLUMNSpecified, bool eLEMENT, bool fULL, bool rOW, bool rOWSpecified)
        {
            this.cOLUMN = cOLUMN;
            this.cOLUMNSpecified = cOLUMNSpecified;
            this.eLEMENT = eLEMENT;
            this.fULL = fULL;
            this.rOW = rOW;
            this.rOWSpecified = rOWSpecified;
        }

        [XmlElement(Order = 0, ElementName = "COLUMN")]
        public bool COLUMN 
        {
            get
            {
                return this.cOLUMN;
            }
            set
            {
                // Setting COLUMN to true on a new instance also marks it specified. Setting it to
                // false is no change, so the element stays out.
                if ((this.cOLUMN.Equals(value) != true)) {
                    this.cOLUMN = value;
                    this.COLUMNSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public bool COLUMNSpecified 
        {
            get
            {
                return this.cOLUMNSpecified;
            }
            set
            {
                if ((this.cOLUMNSpecified.Equals(value) != true)) {
                    this.cOLUMNSpecified = value;
                }
            }
        }

        [XmlElement(Order = 1, ElementName = "ELEMENT")]
        public bool ELEMENT 
        {
            get
            {
                return this.eLEMENT;
            }
            set
            {
                // ELEMENT has no flag, so it is written even when false.
                if ((this.eLEMENT.Equals(value) != true)) {
                    this.eLEMENT = value;
                }
            }
        }

        [XmlElement(Order = 2, ElementName = "FULL")]
        public bool FULL 
        {
            get
            {
                return this.fULL;
            }
            set
            {
                if ((this.fULL.Equals(value) != true)) {
                    this.fULL = value;
                }
            }
        }

        [XmlElement(Order = 3, ElementName = "ROW")]
        public bool ROW 
        {
            get
            {
                return this.rOW;
            }
            set
            {
                // ROW follows the same rule as COLUMN: only a change to true from the default
                // makes ROW appear.
                if ((this.rOW.Equals(value) != true)) {
                    this.rOW = value;
                    this.ROWSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public bool ROWSpecified 
        {
            get
            {
                return this.rOWSpecified;
            }
            set
            {
                if ((this.rOWSpecified.Equals(value) != true)) {
                    this.rOWSpecified = value;
                }
            }
        }
    }

    /// <summary>
    /// TTCAN cluster in the ttcan namespace that adds cycle length, NTU and operation mode. It
    /// shares the XML type name CLUSTER-TYPE with its base and is told apart only by namespace.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(TypeName = "CLUSTER-TYPE" , Namespace = "http://www.asam.net/xml/fbx/ttcan")]
    [XmlRootAttribute("CLUSTER-TYPE", Namespace="http://www.asam.net/xml/fbx/ttcan", IsNullable=true, ElementName = "CLUSTERTYPE3")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [global::System.Diagnostics.DebuggerStepThrough()]
    public class CLUSTERTYPE3 : CLUSTERTYPE 
    {
        private string bASICCYCLELENGTH;
        private float nTU;
        private bool nTUSpecified;
        private CLUSTERTYPEOPERATIONMODE oPERATIONMODE;

        /// <summary>
        /// The implicit base constructor has already set SPEED to 10000000 and PROTOCOL to "CAN".
        /// </summary>
        public CLUSTERTYPE3()
        {
        }

        /// <summary>
        /// The base defaults also apply here before these four fields are stored, bypassing their
        /// setters.
        /// </summary>
        public CLUSTERTYPE3(string bASICCYCLELENGTH, float nTU, bool nTUSpecified, CLUSTERTYPEOPERATIONMODE oPERATIONMODE)
        {
            this.bASICCYCLELENGTH = bASICCYCLELENGTH;
            this.nTU = nTU;
            this.nTUSpecified = nTUSpecified;
            this.oPERATIONMODE = oPERATIONMODE;
        }

        /// <summary>
        /// An xs:integer value kept as a string, so digit strings longer than any built-in integer
        /// type still fit.
        /// </summary>
        [XmlElement("BASIC-CYCLE-LENGTH", DataType="integer", Order = 0)]
        public string BASICCYCLELENGTH 
        {
            get
            {
                return this.bASICCYCLELENGTH;
            }
            set
            {
                if ((this.bASICCYCLELENGTH != value)) {
                    this.bASICCYCLELENGTH = value;
                }
            }
        }

        [XmlElement(Order = 1, ElementName = "NTU")]
        public float NTU 
        {
            get
            {
                return this.nTU;
            }
            set
            {
                // Float inequality treats NaN as unequal to itself. Assigning NaN therefore always
                // stores it and sets NTUSpecified, while assigning 0 to a new instance leaves NTU
                // unspecified.
                if ((this.nTU != value)) {
                    this.nTU = value;
                    this.NTUSpecified = true;
                }
            }
        }

        [XmlIgnore]
        public bool NTUSpecified 
        {
            get
            {
                return this.nTUSpecified;
            }
            set
            {
                if ((this.nTUSpecified.Equals(value) != true)) {
                    this.nTUSpecified = value;
                }
            }
        }

        [XmlElement("OPERATION-MODE", Order = 2)]
        public CLUSTERTYPEOPERATIONMODE OPERATIONMODE 
        {
            get
            {
                return this.oPERATIONMODE;
            }
            set
            {
                // OPERATIONMODE has no Specified flag, so it is always written, with the enum
                // default when unset.
                if ((this.oPERATIONMODE.Equals(value) != true)) {
                    this.oPERATIONMODE = value;
                }
            }
        }
    }
}
