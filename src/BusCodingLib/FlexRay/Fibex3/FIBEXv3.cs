using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using torneTec.BusCodingLib.FlexRay.Fibex3;
#pragma warning disable 1591

namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    /// <summary>
    /// Die Beschreibung der Einheit einer physikalischen physikalischen Grösse. DIN EN ISO / IEC 80000-3:2006 scheint mir neuerdings besonders empfehlenswert zu sein. Dort werden die wesentlichen (systemunabhängigen) Beziehungen algebraisch beschrieben.
    /// </summary>
    [Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.asam.net/xml", IsNullable=true, ElementName="UNITGROUP")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    public class UNITGROUP
	{
        private string sHORTNAME;
		private LONGNAMECollection lONGNAME;
		private DESCCollection dESC;
		private UNITGROUPCATEGORY cATEGORY;
		private UNITREFCollection uNITREFS;
	
		public UNITGROUP() {
		}

		public UNITGROUP(string sHORTNAME, LONGNAMECollection lONGNAME, DESCCollection dESC, UNITGROUPCATEGORY cATEGORY, UNITREFCollection uNITREFS) {
            this.sHORTNAME = sHORTNAME;
			this.lONGNAME = lONGNAME;
			this.dESC = dESC;
			this.cATEGORY = cATEGORY;
			this.uNITREFS = uNITREFS;
		}
	    /// <summary>
	    /// Den Kurznamen eines Objekts.
	    /// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="SHORT-NAME")]
		public string SHORTNAME {
			get {
				return this.sHORTNAME;
			}
			set {
				if ((this.sHORTNAME != value)) {
					this.sHORTNAME = value;
				}
			}
		}

		/// <summary>
		/// Bezeichnung eines Objekts.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Order=1, ElementName="LONG-NAME")]
		public LONGNAMECollection LONGNAME {
			get {
				return this.lONGNAME;
			}
			set {
				if ((value == null)) {
					throw new System.ArgumentNullException("LONGNAME");
				}
				if ((object.ReferenceEquals(this.lONGNAME, value) != true)) {
					this.lONGNAME = value;
				}
			}
		}

		/// <summary>
		/// Hilfetext, Aufgabe, Verwendung, Funktion, Einbau; Beschreibung am Objekt des eigentlichen Inhalts.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public DESCCollection DESC {
			get {
				return this.dESC;
			}
			set {
				if ((value == null)) {
					throw new System.ArgumentNullException("DESC");
				}
				if ((object.ReferenceEquals(this.dESC, value) != true)) {
					this.dESC = value;
				}
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Order=3, ElementName="CATEGORY")]
		public UNITGROUPCATEGORY CATEGORY {
			get {
				return this.cATEGORY;
			}
			set {
				if ((this.cATEGORY != value)) {
					this.cATEGORY = value;
				}
			}
		}

		[System.Xml.Serialization.XmlArrayAttribute(Order=4, ElementName="UNIT-REFS")]
		[System.Xml.Serialization.XmlArrayItemAttribute("UNIT-REF", IsNullable=false)]
		public UNITREFCollection UNITREFS {
			get {
				return this.uNITREFS;
			}
			set {
				if ((value == null)) {
					throw new System.ArgumentNullException("UNITREFS");
				}
				if ((object.ReferenceEquals(this.uNITREFS, value) != true)) {
					this.uNITREFS = value;
				}
			}
		}
	}
}
#pragma warning restore 1591

namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    
    
    /// <summary>
    /// Umrechnung vom internen Zahlenwert in einen physikalischen oder Plain-Text-Wert. Dabei ist zu beachten, daß eine direkte Umrechnung vom Rohschritt in den physikalischen Schritt nicht immer gegeben sein muß.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml", TypeName="COMPU-SCALE")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.asam.net/xml", IsNullable=true, ElementName="COMPUSCALE")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class COMPUSCALE {
        
        private DESCCollection dESCField;
        
        private INTERVALTYPE lOWERLIMITField;
        
        private INTERVALTYPE uPPERLIMITField;
        
        private object itemField;
        
        public COMPUSCALE() {
        }
        
        public COMPUSCALE(DESCCollection dESC, INTERVALTYPE lOWERLIMIT, INTERVALTYPE uPPERLIMIT, object item) {
            this.dESCField = dESC;
            this.lOWERLIMITField = lOWERLIMIT;
            this.uPPERLIMITField = uPPERLIMIT;
            this.itemField = item;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DESCCollection DESC {
            get {
                return this.dESCField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("DESC");
                }
                this.dESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, ElementName="LOWER-LIMIT")]
        public INTERVALTYPE LOWERLIMIT {
            get {
                return this.lOWERLIMITField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("LOWERLIMIT");
                }
                this.lOWERLIMITField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, ElementName="UPPER-LIMIT")]
        public INTERVALTYPE UPPERLIMIT {
            get {
                return this.uPPERLIMITField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("UPPERLIMIT");
                }
                this.uPPERLIMITField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("COMPU-CONST", typeof(COMPUSCALECOMPUCONST), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("COMPU-GENERIC-MATH", typeof(string), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("COMPU-RATIONAL-COEFFS", typeof(COMPURATIONALCOEFFS), Order=3)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}

namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/lin", TypeName="SLAVE-CONTROLLER-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.asam.net/xml/fbx/lin", IsNullable=true, ElementName="SLAVECONTROLLERTYPE")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SLAVECONTROLLERTYPE : CONTROLLERTYPE {
        
        private string pROTOCOLVERSIONField;
        
        private uint sUPPLIERIDField;
        
        private uint fUNCTIONIDField;
        
        private byte vARIANTField;
        
        private byte cONFIGUREDNADField;
        
        private bool cONFIGUREDNADFieldSpecified;
        
        private string p2MINField;
        
        private string sTMINField;
        
        private CAPABILITY cAPABILITYField;
        
        public SLAVECONTROLLERTYPE() {
        }
        
        public SLAVECONTROLLERTYPE(string pROTOCOLVERSION, uint sUPPLIERID, uint fUNCTIONID, byte vARIANT, byte cONFIGUREDNAD, bool cONFIGUREDNADSpecified, string p2MIN, string sTMIN, CAPABILITY cAPABILITY) {
            this.pROTOCOLVERSIONField = pROTOCOLVERSION;
            this.sUPPLIERIDField = sUPPLIERID;
            this.fUNCTIONIDField = fUNCTIONID;
            this.vARIANTField = vARIANT;
            this.cONFIGUREDNADField = cONFIGUREDNAD;
            this.cONFIGUREDNADFieldSpecified = cONFIGUREDNADSpecified;
            this.p2MINField = p2MIN;
            this.sTMINField = sTMIN;
            this.cAPABILITYField = cAPABILITY;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PROTOCOL-VERSION", Namespace="http://www.asam.net/xml/fbx", Order=0)]
        public string PROTOCOLVERSION {
            get {
                return this.pROTOCOLVERSIONField;
            }
            set {
                this.pROTOCOLVERSIONField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SUPPLIER-ID", Order=1)]
        public uint SUPPLIERID {
            get {
                return this.sUPPLIERIDField;
            }
            set {
                this.sUPPLIERIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FUNCTION-ID", Order=2)]
        public uint FUNCTIONID {
            get {
                return this.fUNCTIONIDField;
            }
            set {
                this.fUNCTIONIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3, ElementName="VARIANT")]
        public byte VARIANT {
            get {
                return this.vARIANTField;
            }
            set {
                this.vARIANTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CONFIGURED-NAD", Order=4)]
        public byte CONFIGUREDNAD {
            get {
                return this.cONFIGUREDNADField;
            }
            set {
                if ((this.cONFIGUREDNADField != value)) {
                    this.cONFIGUREDNADField = value;
                    this.cONFIGUREDNADFieldSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CONFIGUREDNADSpecified {
            get {
                return this.cONFIGUREDNADFieldSpecified;
            }
            set {
                this.cONFIGUREDNADFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("P2-MIN", DataType="duration", Order=5)]
        public string P2MIN {
            get {
                return this.p2MINField;
            }
            set {
                this.p2MINField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ST-MIN", DataType="duration", Order=6)]
        public string STMIN {
            get {
                return this.sTMINField;
            }
            set {
                this.sTMINField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public CAPABILITY CAPABILITY {
            get {
                return this.cAPABILITYField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("CAPABILITY");
                }
                this.cAPABILITYField = value;
            }
        }
    }
}

namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    /// <summary>
    /// A NAD change method for set NAD operations that hide the actual NAD but rely on a specific frame structure and sequence of operations.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx/lin", TypeName="CONDITIONAL-CHANGE-NAD-ENTRY-TYPE")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.asam.net/xml/fbx/lin", IsNullable=true, ElementName="CONDITIONALCHANGENADENTRYTYPE")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CONDITIONALCHANGENADENTRYTYPE : CONFIGURATIONSCHEDULETABLEENTRYTYPE {
        
        private byte bYTEField;
        
        private byte iD1Field;
        
        private byte iNVERTField;
        
        private byte mASKField;
        
        private byte nEWNADField;
        
        public CONDITIONALCHANGENADENTRYTYPE() {
        }
        
        public CONDITIONALCHANGENADENTRYTYPE(byte bYTE, byte iD1, byte iNVERT, byte mASK, byte nEWNAD) {
            this.bYTEField = bYTE;
            this.iD1Field = iD1;
            this.iNVERTField = iNVERT;
            this.mASKField = mASK;
            this.nEWNADField = nEWNAD;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="BYTE")]
        public byte BYTE {
            get {
                return this.bYTEField;
            }
            set {
                if ((this.bYTEField != value)) {
                    this.bYTEField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ID", Order=1)]
        public byte ID1 {
            get {
                return this.iD1Field;
            }
            set {
                if ((this.iD1Field != value)) {
                    this.iD1Field = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, ElementName="INVERT")]
        public byte INVERT {
            get {
                return this.iNVERTField;
            }
            set {
                if ((this.iNVERTField != value)) {
                    this.iNVERTField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3, ElementName="MASK")]
        public byte MASK {
            get {
                return this.mASKField;
            }
            set {
                if ((this.mASKField != value)) {
                    this.mASKField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NEW-NAD", Order=4)]
        public byte NEWNAD {
            get {
                return this.nEWNADField;
            }
            set {
                if ((this.nEWNADField != value)) {
                    this.nEWNADField = value;
                }
            }
        }
    }
}

namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.asam.net/xml/fbx", TypeName="PORT-REFS")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.asam.net/xml/fbx", IsNullable=true, ElementName="PORTREFS")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PORTREFS {
        
        private object[] itemsField;
        
        public PORTREFS() {
        }
        
        public PORTREFS(object[] items) {
            this.itemsField = items;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ECU-INPUT-PORT-REF", typeof(PORTREFSECUINPUTPORTREF), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("FUNC-INPUT-PORT-REF", typeof(PORTREFSFUNCINPUTPORTREF), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("FUNC-OUTPUT-PORT-REF", typeof(PORTREFSFUNCOUTPUTPORTREF), Order=0)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}

namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PORTREFSFUNCOUTPUTPORTREF {
        
        private string iDREFField;
        
        public PORTREFSFUNCOUTPUTPORTREF() {
        }
        
        public PORTREFSFUNCOUTPUTPORTREF(string iDREF) {
            this.iDREFField = iDREF;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("ID-REF", DataType="IDREF")]
        public string IDREF {
            get {
                return this.iDREFField;
            }
            set {
                this.iDREFField = value;
            }
        }
    }
}

namespace torneTec.BusCodingLib.FlexRay.Fibex3 {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml/fbx")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class REVISEDELEMENTTYPEPRODUCTREF {
        
        private string iDREFField;
        
        public REVISEDELEMENTTYPEPRODUCTREF() {
        }
        
        public REVISEDELEMENTTYPEPRODUCTREF(string iDREF) {
            this.iDREFField = iDREF;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("ID-REF", DataType="IDREF")]
        public string IDREF {
            get {
                return this.iDREFField;
            }
            set {
                this.iDREFField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.asam.net/xml", TypeName="CODEDTYPE")]
    [System.Xml.Serialization.XmlRootAttribute("CODED-TYPE", Namespace="http://www.asam.net/xml", IsNullable=false, ElementName="CODEDTYPE")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CODEDTYPE {
        
        private ItemsChoiceType[] itemsElementNameField;
        
        private uint[] itemsField;
        
        private CODEDTYPEBASEDATATYPE bASEDATATYPEField;
        
        private bool bASEDATATYPEFieldSpecified;
        
        private CATEGORY cATEGORYField;
        
        private ENCODING eNCODINGField;
        
        private bool eNCODINGFieldSpecified;
        
        private TERMINATION tERMINATIONField;
        
        private bool tERMINATIONFieldSpecified;
        
        public CODEDTYPE() {
        }
        
        public CODEDTYPE(uint[] items, ItemsChoiceType[] itemsElementName, CODEDTYPEBASEDATATYPE bASEDATATYPE, bool bASEDATATYPESpecified, CATEGORY cATEGORY, ENCODING eNCODING, bool eNCODINGSpecified, TERMINATION tERMINATION, bool tERMINATIONSpecified) {
            this.itemsElementNameField = itemsElementName;
            this.itemsField = items;
            this.bASEDATATYPEField = bASEDATATYPE;
            this.bASEDATATYPEFieldSpecified = bASEDATATYPESpecified;
            this.cATEGORYField = cATEGORY;
            this.eNCODINGField = eNCODING;
            this.eNCODINGFieldSpecified = eNCODINGSpecified;
            this.tERMINATIONField = tERMINATION;
            this.tERMINATIONFieldSpecified = tERMINATIONSpecified;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BIT-LENGTH", typeof(uint), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("MAX-LENGTH", typeof(uint), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("MIN-LENGTH", typeof(uint), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public uint[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("BASE-DATA-TYPE", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public CODEDTYPEBASEDATATYPE BASEDATATYPE {
            get {
                return this.bASEDATATYPEField;
            }
            set {
                if ((this.bASEDATATYPEField != value)) {
                    this.bASEDATATYPEField = value;
                    this.bASEDATATYPEFieldSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BASEDATATYPESpecified {
            get {
                return this.bASEDATATYPEFieldSpecified;
            }
            set {
                this.bASEDATATYPEFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute]
        public CATEGORY CATEGORY {
            get {
                return this.cATEGORYField;
            }
            set {
                this.cATEGORYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute]
        public ENCODING ENCODING {
            get {
                return this.eNCODINGField;
            }
            set {
                if ((this.eNCODINGField != value)) {
                    this.eNCODINGField = value;
                    this.eNCODINGFieldSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ENCODINGSpecified {
            get {
                return this.eNCODINGFieldSpecified;
            }
            set {
                this.eNCODINGFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute]
        public TERMINATION TERMINATION {
            get {
                return this.tERMINATIONField;
            }
            set {
                if ((this.tERMINATIONField != value)) {
                    this.tERMINATIONField = value;
                    this.tERMINATIONFieldSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TERMINATIONSpecified {
            get {
                return this.tERMINATIONFieldSpecified;
            }
            set {
                this.tERMINATIONFieldSpecified = value;
            }
        }
    }
}
