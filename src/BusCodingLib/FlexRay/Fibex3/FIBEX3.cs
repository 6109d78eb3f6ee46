using torneTec.BusCodingLib.FlexRay.Fibex3;

namespace torneTec.BusCodingLib.FlexRay.Fibex3
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "SNIPPET-TYPE", Namespace = "http://www.asam.net/xml/fbx/all")]
    [System.Xml.Serialization.XmlRootAttribute("SNIPPET-TYPE", Namespace = "http://www.asam.net/xml/fbx/all", IsNullable = true, ElementName = "SNIPPETTYPE")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SNIPPETTYPE
    {
        #region private fields
        private ushort bITPOSITION;
        private uint bITLENGTH;
        #endregion

        #region public constructors
        public SNIPPETTYPE()
        {
        }

        public SNIPPETTYPE(ushort bITPOSITION, uint bITLENGTH)
        {
            this.bITPOSITION = bITPOSITION;
            this.bITLENGTH = bITLENGTH;
        }
        #endregion

        #region public properties
        [System.Xml.Serialization.XmlElementAttribute("BIT-POSITION", Namespace = "http://www.asam.net/xml/fbx", Order = 0)]
        public ushort BITPOSITION
        {
            get
            {
                return this.bITPOSITION;
            }
            set
            {
                if ((this.bITPOSITION != value))
                {
                    this.bITPOSITION = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("BIT-LENGTH", Namespace = "http://www.asam.net/xml", Order = 1)]
        public uint BITLENGTH
        {
            get
            {
                return this.bITLENGTH;
            }
            set
            {
                if ((this.bITLENGTH != value))
                {
                    this.bITLENGTH = value;
                }
            }
        }
        #endregion
    }

    public class SIGNALGROUPTYPECollection : System.Collections.CollectionBase
    {

        #region public constructors
        public SIGNALGROUPTYPECollection()
        {
        }
        #endregion

        #region public properties
        public SIGNALGROUPTYPE this[int idx]
        {
            get
            {
                return ((SIGNALGROUPTYPE)(this.InnerList[idx]));
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("value");
                }
                this.InnerList[idx] = value;
            }
        }
        #endregion

        #region public methods
        public int Add(SIGNALGROUPTYPE value)
        {
            if ((value == null))
            {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.Add(value);
        }

        public int IndexOf(SIGNALGROUPTYPE value)
        {
            if ((value == null))
            {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.IndexOf(value);
        }

        public void Insert(int index, SIGNALGROUPTYPE value)
        {
            if ((value == null))
            {
                throw new System.ArgumentNullException("value");
            }
            this.InnerList.Insert(index, value);
        }

        public void Remove(SIGNALGROUPTYPE value)
        {
            if ((value == null))
            {
                throw new System.ArgumentNullException("value");
            }
            this.InnerList.Remove(value);
        }

        public bool Contains(SIGNALGROUPTYPE value)
        {
            if ((value == null))
            {
                throw new System.ArgumentNullException("value");
            }
            return this.InnerList.Contains(value);
        }
        #endregion
    }

    [System.Xml.Serialization.XmlRootAttribute("SCHEDULE-TABLE-TYPE", Namespace = "http://www.asam.net/xml/fbx/lin", IsNullable = true, ElementName = "SCHEDULETABLETYPE")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "SCHEDULE-TABLE-TYPE", Namespace = "http://www.asam.net/xml/fbx/lin")]
    public class SCHEDULETABLETYPE : NAMEDELEMENTTYPE
    {
        #region private fields
        private SCHEDULETABLEENTRYTYPECollection sCHEDULETABLEENTRIES;
        private byte rESUMEPOSITION;
        #endregion

        #region public constructors
        public SCHEDULETABLETYPE()
        {
        }

        public SCHEDULETABLETYPE(SCHEDULETABLEENTRYTYPECollection sCHEDULETABLEENTRIES, byte rESUMEPOSITION)
        {
            this.sCHEDULETABLEENTRIES = sCHEDULETABLEENTRIES;
            this.rESUMEPOSITION = rESUMEPOSITION;
        }
        #endregion

        #region public properties
        [System.Xml.Serialization.XmlArrayItemAttribute("SCHEDULE-TABLE-ENTRY", IsNullable = false)]
        [System.Xml.Serialization.XmlArrayAttribute("SCHEDULE-TABLE-ENTRIES", Order = 0)]
        public SCHEDULETABLEENTRYTYPECollection SCHEDULETABLEENTRIES
        {
            get
            {
                return this.sCHEDULETABLEENTRIES;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("SCHEDULETABLEENTRIES");
                }
                if ((this.sCHEDULETABLEENTRIES != value))
                {
                    this.sCHEDULETABLEENTRIES = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RESUME-POSITION", Order = 1)]
        public byte RESUMEPOSITION
        {
            get
            {
                return this.rESUMEPOSITION;
            }
            set
            {
                if ((this.rESUMEPOSITION != value))
                {
                    this.rESUMEPOSITION = value;
                }
            }
        }
        #endregion
    }

}
