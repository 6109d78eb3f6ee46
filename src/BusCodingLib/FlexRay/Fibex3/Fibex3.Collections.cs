using System;
using System.Xml.Serialization;

namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    /// <summary>A typed list of <see cref="ACTIVECONDITIONSYSTEMSTATETYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class ACTIVECONDITIONSYSTEMSTATETYPECollection : System.Collections.CollectionBase {

        public ACTIVECONDITIONSYSTEMSTATETYPE this[int idx] {
            get {
                return ((ACTIVECONDITIONSYSTEMSTATETYPE)(InnerList[idx]));
            }
            set {
                InnerList[idx] = value;
            }
        }

        public int Add(ACTIVECONDITIONSYSTEMSTATETYPE value) {
            return InnerList.Add(value);
        }

        public int IndexOf(ACTIVECONDITIONSYSTEMSTATETYPE value) {
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, ACTIVECONDITIONSYSTEMSTATETYPE value) {
            InnerList.Insert(index, value);
        }

        public void Remove(ACTIVECONDITIONSYSTEMSTATETYPE value) {
            InnerList.Remove(value);
        }

        public bool Contains(ACTIVECONDITIONSYSTEMSTATETYPE value) {
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="ACTIVECONDITIONTYPESYSTEMTRIGGER"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class ACTIVECONDITIONTYPESYSTEMTRIGGERCollection : System.Collections.CollectionBase {

        public ACTIVECONDITIONTYPESYSTEMTRIGGER this[int idx] {
            get {
                return ((ACTIVECONDITIONTYPESYSTEMTRIGGER)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(ACTIVECONDITIONTYPESYSTEMTRIGGER value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(ACTIVECONDITIONTYPESYSTEMTRIGGER value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, ACTIVECONDITIONTYPESYSTEMTRIGGER value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(ACTIVECONDITIONTYPESYSTEMTRIGGER value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(ACTIVECONDITIONTYPESYSTEMTRIGGER value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="CHANNELREF"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class CHANNELREFCollection : System.Collections.CollectionBase {

        public CHANNELREF this[int idx] {
            get {
                return ((CHANNELREF)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(CHANNELREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(CHANNELREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, CHANNELREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(CHANNELREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(CHANNELREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="CHANNELTYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class CHANNELTYPECollection : System.Collections.CollectionBase {

        public CHANNELTYPE this[int idx] {
            get {
                return ((CHANNELTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(CHANNELTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(CHANNELTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, CHANNELTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(CHANNELTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(CHANNELTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="CLUSTERTYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class CLUSTERTYPECollection : System.Collections.CollectionBase {

        public CLUSTERTYPE this[int idx] {
            get {
                return ((CLUSTERTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(CLUSTERTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(CLUSTERTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, CLUSTERTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(CLUSTERTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(CLUSTERTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="COMPOSITEREF"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class COMPOSITEREFCollection : System.Collections.CollectionBase {

        public COMPOSITEREF this[int idx] {
            get {
                return ((COMPOSITEREF)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(COMPOSITEREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(COMPOSITEREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, COMPOSITEREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(COMPOSITEREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(COMPOSITEREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="COMPUMETHOD"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class COMPUMETHODCollection : System.Collections.CollectionBase {

        public COMPUMETHOD this[int idx] {
            get {
                return ((COMPUMETHOD)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(COMPUMETHOD value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(COMPUMETHOD value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, COMPUMETHOD value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(COMPUMETHOD value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(COMPUMETHOD value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="COMPUSCALE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class COMPUSCALECollection : System.Collections.CollectionBase {

        public COMPUSCALE this[int idx] {
            get {
                return ((COMPUSCALE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(COMPUSCALE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(COMPUSCALE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, COMPUSCALE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(COMPUSCALE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(COMPUSCALE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="CONFIGURABLEFRAMETYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class CONFIGURABLEFRAMETYPECollection : System.Collections.CollectionBase {

        public CONFIGURABLEFRAMETYPE this[int idx] {
            get {
                return ((CONFIGURABLEFRAMETYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(CONFIGURABLEFRAMETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(CONFIGURABLEFRAMETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, CONFIGURABLEFRAMETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(CONFIGURABLEFRAMETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(CONFIGURABLEFRAMETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="CONTROLLERTYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class CONTROLLERTYPECollection : System.Collections.CollectionBase {

        public CONTROLLERTYPE this[int idx] {
            get {
                return ((CONTROLLERTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(CONTROLLERTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(CONTROLLERTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, CONTROLLERTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(CONTROLLERTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(CONTROLLERTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="DESC"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class DESCCollection : System.Collections.CollectionBase {

        public DESC this[int idx] {
            get {
                return ((DESC)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(DESC value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(DESC value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, DESC value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(DESC value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(DESC value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="EXECUTECONDITIONSYSTEMSTATETYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class EXECUTECONDITIONSYSTEMSTATETYPECollection : System.Collections.CollectionBase {

        public EXECUTECONDITIONSYSTEMSTATETYPE this[int idx] {
            get {
                return ((EXECUTECONDITIONSYSTEMSTATETYPE)(InnerList[idx]));
            }
            set {
                InnerList[idx] = value;
            }
        }

        public int Add(EXECUTECONDITIONSYSTEMSTATETYPE value) {
            return InnerList.Add(value);
        }

        public int IndexOf(EXECUTECONDITIONSYSTEMSTATETYPE value) {
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, EXECUTECONDITIONSYSTEMSTATETYPE value) {
            InnerList.Insert(index, value);
        }

        public void Remove(EXECUTECONDITIONSYSTEMSTATETYPE value) {
            InnerList.Remove(value);
        }

        public bool Contains(EXECUTECONDITIONSYSTEMSTATETYPE value) {
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="EXPANSIVEMAPPINGTYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class EXPANSIVEMAPPINGTYPECollection : System.Collections.CollectionBase {

        public EXPANSIVEMAPPINGTYPE this[int idx] {
            get {
                return ((EXPANSIVEMAPPINGTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(EXPANSIVEMAPPINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(EXPANSIVEMAPPINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, EXPANSIVEMAPPINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(EXPANSIVEMAPPINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(EXPANSIVEMAPPINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="FRAMETRIGGERINGTYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class FRAMETRIGGERINGTYPECollection : System.Collections.CollectionBase {

        public FRAMETRIGGERINGTYPE this[int idx] {
            get {
                return ((FRAMETRIGGERINGTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(FRAMETRIGGERINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(FRAMETRIGGERINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, FRAMETRIGGERINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(FRAMETRIGGERINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(FRAMETRIGGERINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="FUNCPORTTYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class FUNCPORTTYPECollection : System.Collections.CollectionBase {

        public FUNCPORTTYPE this[int idx] {
            get {
                return ((FUNCPORTTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(FUNCPORTTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(FUNCPORTTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, FUNCPORTTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(FUNCPORTTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(FUNCPORTTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="FUNCTIONREF"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class FUNCTIONREFCollection : System.Collections.CollectionBase {

        public FUNCTIONREF this[int idx] {
            get {
                return ((FUNCTIONREF)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(FUNCTIONREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(FUNCTIONREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, FUNCTIONREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(FUNCTIONREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(FUNCTIONREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="FUNCTIONREQTYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class FUNCTIONREQTYPECollection : System.Collections.CollectionBase {

        public FUNCTIONREQTYPE this[int idx] {
            get {
                return ((FUNCTIONREQTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(FUNCTIONREQTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(FUNCTIONREQTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, FUNCTIONREQTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(FUNCTIONREQTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(FUNCTIONREQTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="LONGNAME"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class LONGNAMECollection : System.Collections.CollectionBase {

        public LONGNAME this[int idx] {
            get {
                return ((LONGNAME)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(LONGNAME value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(LONGNAME value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, LONGNAME value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(LONGNAME value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(LONGNAME value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="NMCONFIGTYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class NMCONFIGTYPECollection : System.Collections.CollectionBase {

        public NMCONFIGTYPE this[int idx] {
            get {
                return ((NMCONFIGTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(NMCONFIGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(NMCONFIGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, NMCONFIGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(NMCONFIGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(NMCONFIGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="NMNODEREF"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class NMNODEREFCollection : System.Collections.CollectionBase {

        public NMNODEREF this[int idx] {
            get {
                return ((NMNODEREF)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(NMNODEREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(NMNODEREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, NMNODEREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(NMNODEREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(NMNODEREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="ORDEREDCONFIGURABLEFRAMETYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class ORDEREDCONFIGURABLEFRAMETYPECollection : System.Collections.CollectionBase {

        public ORDEREDCONFIGURABLEFRAMETYPE this[int idx] {
            get {
                return ((ORDEREDCONFIGURABLEFRAMETYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(ORDEREDCONFIGURABLEFRAMETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(ORDEREDCONFIGURABLEFRAMETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, ORDEREDCONFIGURABLEFRAMETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(ORDEREDCONFIGURABLEFRAMETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(ORDEREDCONFIGURABLEFRAMETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="ORDEREDFRAMETYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class ORDEREDFRAMETYPECollection : System.Collections.CollectionBase {

        public ORDEREDFRAMETYPE this[int idx] {
            get {
                return ((ORDEREDFRAMETYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(ORDEREDFRAMETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(ORDEREDFRAMETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, ORDEREDFRAMETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(ORDEREDFRAMETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(ORDEREDFRAMETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="ORDEREDPIDTYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class ORDEREDPIDTYPECollection : System.Collections.CollectionBase {

        public ORDEREDPIDTYPE this[int idx] {
            get {
                return ((ORDEREDPIDTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(ORDEREDPIDTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(ORDEREDPIDTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, ORDEREDPIDTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(ORDEREDPIDTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(ORDEREDPIDTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="PDUMAPPINGTYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class PDUMAPPINGTYPECollection : System.Collections.CollectionBase {

        public PDUMAPPINGTYPE this[int idx] {
            get {
                return ((PDUMAPPINGTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(PDUMAPPINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(PDUMAPPINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, PDUMAPPINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(PDUMAPPINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(PDUMAPPINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="PDUREF"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class PDUREFCollection : System.Collections.CollectionBase {

        public PDUREF this[int idx] {
            get {
                return ((PDUREF)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(PDUREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(PDUREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, PDUREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(PDUREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(PDUREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="PDUREQTYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class PDUREQTYPECollection : System.Collections.CollectionBase {

        public PDUREQTYPE this[int idx] {
            get {
                return ((PDUREQTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(PDUREQTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(PDUREQTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, PDUREQTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(PDUREQTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(PDUREQTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="PDUTRIGGERINGREF"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class PDUTRIGGERINGREFCollection : System.Collections.CollectionBase {

        public PDUTRIGGERINGREF this[int idx] {
            get {
                return ((PDUTRIGGERINGREF)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(PDUTRIGGERINGREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(PDUTRIGGERINGREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, PDUTRIGGERINGREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(PDUTRIGGERINGREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(PDUTRIGGERINGREF value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="PDUTRIGGERINGTYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class PDUTRIGGERINGTYPECollection : System.Collections.CollectionBase {

        public PDUTRIGGERINGTYPE this[int idx] {
            get {
                return ((PDUTRIGGERINGTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(PDUTRIGGERINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(PDUTRIGGERINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, PDUTRIGGERINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(PDUTRIGGERINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(PDUTRIGGERINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="PDUTYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class PDUTYPECollection : System.Collections.CollectionBase {

        public PDUTYPE this[int idx] {
            get {
                return ((PDUTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(PDUTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(PDUTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, PDUTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(PDUTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(PDUTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="PORTREQTYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class PORTREQTYPECollection : System.Collections.CollectionBase {

        public PORTREQTYPE this[int idx] {
            get {
                return ((PORTREQTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(PORTREQTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(PORTREQTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, PORTREQTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(PORTREQTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(PORTREQTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="RECORDFIELDSRECORDFIELD"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class RECORDFIELDSRECORDFIELDCollection : System.Collections.CollectionBase {

        public RECORDFIELDSRECORDFIELD this[int idx] {
            get {
                return ((RECORDFIELDSRECORDFIELD)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(RECORDFIELDSRECORDFIELD value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(RECORDFIELDSRECORDFIELD value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, RECORDFIELDSRECORDFIELD value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(RECORDFIELDSRECORDFIELD value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(RECORDFIELDSRECORDFIELD value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="REVISIONTYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class REVISIONTYPECollection : System.Collections.CollectionBase {

        public REVISIONTYPE this[int idx] {
            get {
                return ((REVISIONTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(REVISIONTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(REVISIONTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, REVISIONTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(REVISIONTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(REVISIONTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="SCALECONSTRTYPESCALECONSTR"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class SCALECONSTRTYPESCALECONSTRCollection : System.Collections.CollectionBase {

        public SCALECONSTRTYPESCALECONSTR this[int idx] {
            get {
                return ((SCALECONSTRTYPESCALECONSTR)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(SCALECONSTRTYPESCALECONSTR value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(SCALECONSTRTYPESCALECONSTR value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, SCALECONSTRTYPESCALECONSTR value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(SCALECONSTRTYPESCALECONSTR value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(SCALECONSTRTYPESCALECONSTR value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="SCHEDULETABLEENTRYTYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class SCHEDULETABLEENTRYTYPECollection : System.Collections.CollectionBase {

        public SCHEDULETABLEENTRYTYPE this[int idx] {
            get {
                return ((SCHEDULETABLEENTRYTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(SCHEDULETABLEENTRYTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(SCHEDULETABLEENTRYTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, SCHEDULETABLEENTRYTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(SCHEDULETABLEENTRYTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(SCHEDULETABLEENTRYTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="SCHEDULETABLETYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class SCHEDULETABLETYPECollection : System.Collections.CollectionBase {

        public SCHEDULETABLETYPE this[int idx] {
            get {
                return ((SCHEDULETABLETYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(SCHEDULETABLETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(SCHEDULETABLETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, SCHEDULETABLETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(SCHEDULETABLETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(SCHEDULETABLETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="SIGNALTYPETYPEATTRIBUTE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class SIGNALTYPETYPEATTRIBUTECollection : System.Collections.CollectionBase {

        public SIGNALTYPETYPEATTRIBUTE this[int idx] {
            get {
                return ((SIGNALTYPETYPEATTRIBUTE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(SIGNALTYPETYPEATTRIBUTE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(SIGNALTYPETYPEATTRIBUTE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, SIGNALTYPETYPEATTRIBUTE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(SIGNALTYPETYPEATTRIBUTE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(SIGNALTYPETYPEATTRIBUTE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="SNIPPETMAPPINGTYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class SNIPPETMAPPINGTYPECollection : System.Collections.CollectionBase {

        public SNIPPETMAPPINGTYPE this[int idx] {
            get {
                return ((SNIPPETMAPPINGTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(SNIPPETMAPPINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(SNIPPETMAPPINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, SNIPPETMAPPINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(SNIPPETMAPPINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(SNIPPETMAPPINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="TPPDUUSAGETYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class TPPDUUSAGETYPECollection : System.Collections.CollectionBase {

        public TPPDUUSAGETYPE this[int idx] {
            get {
                return ((TPPDUUSAGETYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(TPPDUUSAGETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(TPPDUUSAGETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, TPPDUUSAGETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(TPPDUUSAGETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(TPPDUUSAGETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="CODINGTYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class CODINGTYPECollection : System.Collections.CollectionBase {

        public CODINGTYPE this[int idx] {
            get {
                return ((CODINGTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(CODINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(CODINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, CODINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(CODINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(CODINGTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="ECUTYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class ECUTYPECollection : System.Collections.CollectionBase {

        public ECUTYPE this[int idx] {
            get {
                return ((ECUTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(ECUTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(ECUTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, ECUTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(ECUTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(ECUTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="SIGNALTYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class SIGNALTYPECollection : System.Collections.CollectionBase {

        public SIGNALTYPE this[int idx] {
            get {
                return ((SIGNALTYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(SIGNALTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(SIGNALTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, SIGNALTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(SIGNALTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(SIGNALTYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="SIGNALINSTANCETYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class SIGNALINSTANCETYPECollection : System.Collections.CollectionBase {

        public SIGNALINSTANCETYPE this[int idx] {
            get {
                return ((SIGNALINSTANCETYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(SIGNALINSTANCETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(SIGNALINSTANCETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, SIGNALINSTANCETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(SIGNALINSTANCETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(SIGNALINSTANCETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of <see cref="PDUINSTANCETYPE"/> items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class PDUINSTANCETYPECollection : System.Collections.CollectionBase {

        public PDUINSTANCETYPE this[int idx] {
            get {
                return ((PDUINSTANCETYPE)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(PDUINSTANCETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(PDUINSTANCETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, PDUINSTANCETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(PDUINSTANCETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(PDUINSTANCETYPE value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }

    /// <summary>A typed list of object items, as XmlSerializer reads and writes them.</summary>
    [Serializable()]
    public class ObjectCollection : System.Collections.CollectionBase {

        public object this[int idx] {
            get {
                return ((object)(InnerList[idx]));
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                InnerList[idx] = value;
            }
        }

        public int Add(object value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }

        public int IndexOf(object value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, object value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Insert(index, value);
        }

        public void Remove(object value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            InnerList.Remove(value);
        }

        public bool Contains(object value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Contains(value);
        }
    }
}
