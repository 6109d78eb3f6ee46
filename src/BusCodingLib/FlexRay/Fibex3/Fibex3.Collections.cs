/*
 * Gives XmlSerializer strongly typed collection classes for the schema's repeated elements. Each
 * class is a closed subtype of Fibex3Collection<T>, which stores its items in the InnerList of
 * CollectionBase. XmlSerializer fills such a collection by calling its public Add(T) once for each
 * element it reads. It writes the collection by walking the int indexer from 0 to Count-1. Both
 * members must keep their signatures for the mapping to keep working.
 */
using System;

namespace torneTec.BusCodingLib.FlexRay.Fibex3
{
    /// <summary>
    /// A typed list of schema items as XmlSerializer reads and writes them: the typed indexer and
    /// Add; null items are refused.
    /// </summary>
    [Serializable()]
    public abstract class Fibex3Collection<T> : System.Collections.CollectionBase {

        /// <summary>
        /// The getter casts the untyped InnerList entry to T. An index outside 0..Count-1 throws
        /// from InnerList; for example, index 2 on a collection of two items throws.
        /// </summary>
        public T this[int idx] {
            get {
                return ((T)(InnerList[idx]));
            }
            set {
                // When T is a non-nullable value type, this comparison is always false. The null
                // check therefore only takes effect when T is a reference type or Nullable.
                if ((value == null)) {
                    throw new System.ArgumentNullException("value");
                }
                // Writing straight into InnerList bypasses the OnValidate, OnSet and OnInsert
                // hooks of CollectionBase, here and in Add. A subclass that overrides those hooks
                // will not see changes made through these two members.
                InnerList[idx] = value;
            }
        }

        /// <summary>
        /// Returns the zero-based index the new item received: 0 on an empty collection, then 1, 2
        /// and so on.
        /// </summary>
        public int Add(T value) {
            if ((value == null)) {
                throw new System.ArgumentNullException("value");
            }
            return InnerList.Add(value);
        }
    }

    /// <summary>
    /// Each class from here on only closes Fibex3Collection over one schema type. The named,
    /// non-generic class gives the property declarations and XmlSerializer a concrete type to
    /// create.
    /// </summary>
    [Serializable()]
    public class ACTIVECONDITIONSYSTEMSTATETYPECollection : Fibex3Collection<ACTIVECONDITIONSYSTEMSTATETYPE> {
    }

    [Serializable()]
    public class ACTIVECONDITIONTYPESYSTEMTRIGGERCollection : Fibex3Collection<ACTIVECONDITIONTYPESYSTEMTRIGGER> {
    }

    [Serializable()]
    public class CHANNELREFCollection : Fibex3Collection<CHANNELREF> {
    }

    [Serializable()]
    public class CHANNELTYPECollection : Fibex3Collection<CHANNELTYPE> {
    }

    [Serializable()]
    public class CLUSTERTYPECollection : Fibex3Collection<CLUSTERTYPE> {
    }

    [Serializable()]
    public class COMPOSITEREFCollection : Fibex3Collection<COMPOSITEREF> {
    }

    [Serializable()]
    public class COMPUMETHODCollection : Fibex3Collection<COMPUMETHOD> {
    }

    [Serializable()]
    public class COMPUSCALECollection : Fibex3Collection<COMPUSCALE> {
    }

    [Serializable()]
    public class CONFIGURABLEFRAMETYPECollection : Fibex3Collection<CONFIGURABLEFRAMETYPE> {
    }

    [Serializable()]
    public class CONTROLLERTYPECollection : Fibex3Collection<CONTROLLERTYPE> {
    }

    /// <summary>
    /// DESCCollection and LONGNAMECollection back NAMEDELEMENTTYPE.DESC and LONGNAME. Those
    /// properties use XmlElement, so each DESC or LONG-NAME child goes straight to Add, with no
    /// wrapper element.
    /// </summary>
    [Serializable()]
    public class DESCCollection : Fibex3Collection<DESC> {
    }

    [Serializable()]
    public class EXECUTECONDITIONSYSTEMSTATETYPECollection : Fibex3Collection<EXECUTECONDITIONSYSTEMSTATETYPE> {
    }

    [Serializable()]
    public class EXPANSIVEMAPPINGTYPECollection : Fibex3Collection<EXPANSIVEMAPPINGTYPE> {
    }

    [Serializable()]
    public class FRAMETRIGGERINGTYPECollection : Fibex3Collection<FRAMETRIGGERINGTYPE> {
    }

    [Serializable()]
    public class FUNCPORTTYPECollection : Fibex3Collection<FUNCPORTTYPE> {
    }

    [Serializable()]
    public class FUNCTIONREFCollection : Fibex3Collection<FUNCTIONREF> {
    }

    [Serializable()]
    public class FUNCTIONREQTYPECollection : Fibex3Collection<FUNCTIONREQTYPE> {
    }

    [Serializable()]
    public class LONGNAMECollection : Fibex3Collection<LONGNAME> {
    }

    [Serializable()]
    public class NMCONFIGTYPECollection : Fibex3Collection<NMCONFIGTYPE> {
    }

    [Serializable()]
    public class NMNODEREFCollection : Fibex3Collection<NMNODEREF> {
    }

    [Serializable()]
    public class ORDEREDCONFIGURABLEFRAMETYPECollection : Fibex3Collection<ORDEREDCONFIGURABLEFRAMETYPE> {
    }

    [Serializable()]
    public class ORDEREDFRAMETYPECollection : Fibex3Collection<ORDEREDFRAMETYPE> {
    }

    [Serializable()]
    public class ORDEREDPIDTYPECollection : Fibex3Collection<ORDEREDPIDTYPE> {
    }

    [Serializable()]
    public class PDUMAPPINGTYPECollection : Fibex3Collection<PDUMAPPINGTYPE> {
    }

    [Serializable()]
    public class PDUREFCollection : Fibex3Collection<PDUREF> {
    }

    [Serializable()]
    public class PDUREQTYPECollection : Fibex3Collection<PDUREQTYPE> {
    }

    [Serializable()]
    public class PDUTRIGGERINGREFCollection : Fibex3Collection<PDUTRIGGERINGREF> {
    }

    [Serializable()]
    public class PDUTRIGGERINGTYPECollection : Fibex3Collection<PDUTRIGGERINGTYPE> {
    }

    [Serializable()]
    public class PDUTYPECollection : Fibex3Collection<PDUTYPE> {
    }

    [Serializable()]
    public class PORTREQTYPECollection : Fibex3Collection<PORTREQTYPE> {
    }

    [Serializable()]
    public class RECORDFIELDSRECORDFIELDCollection : Fibex3Collection<RECORDFIELDSRECORDFIELD> {
    }

    /// <summary>
    /// REVISIONTYPECollection is filled from the ELEMENT-REVISIONS wrapper of REVISEDELEMENTTYPE,
    /// one memberless entry per revision.
    /// </summary>
    [Serializable()]
    public class REVISIONTYPECollection : Fibex3Collection<REVISIONTYPE> {
    }

    [Serializable()]
    public class SCALECONSTRTYPESCALECONSTRCollection : Fibex3Collection<SCALECONSTRTYPESCALECONSTR> {
    }

    [Serializable()]
    public class SCHEDULETABLEENTRYTYPECollection : Fibex3Collection<SCHEDULETABLEENTRYTYPE> {
    }

    [Serializable()]
    public class SCHEDULETABLETYPECollection : Fibex3Collection<SCHEDULETABLETYPE> {
    }

    [Serializable()]
    public class SIGNALTYPETYPEATTRIBUTECollection : Fibex3Collection<SIGNALTYPETYPEATTRIBUTE> {
    }

    [Serializable()]
    public class SNIPPETMAPPINGTYPECollection : Fibex3Collection<SNIPPETMAPPINGTYPE> {
    }

    [Serializable()]
    public class TPPDUUSAGETYPECollection : Fibex3Collection<TPPDUUSAGETYPE> {
    }

    [Serializable()]
    public class CODINGTYPECollection : Fibex3Collection<CODINGTYPE> {
    }

    [Serializable()]
    public class ECUTYPECollection : Fibex3Collection<ECUTYPE> {
    }

    [Serializable()]
    public class SIGNALTYPECollection : Fibex3Collection<SIGNALTYPE> {
    }

    /// <summary>
    /// SIGNALINSTANCETYPECollection receives the SIGNAL-INSTANCE children of a PDU's
    /// SIGNAL-INSTANCES element, in document order.
    /// </summary>
    [Serializable()]
    public class SIGNALINSTANCETYPECollection : Fibex3Collection<SIGNALINSTANCETYPE> {
    }

    /// <summary>
    /// PDUINSTANCETYPECollection holds the PDU-INSTANCE items inside a frame's PDU-INSTANCES
    /// wrapper.
    /// </summary>
    [Serializable()]
    public class PDUINSTANCETYPECollection : Fibex3Collection<PDUINSTANCETYPE> {
    }

    /// <summary>
    /// ObjectCollection takes items of any type, but Add still refuses null. The indexer returns
    /// items as object, so callers must type-test each one.
    /// </summary>
    [Serializable()]
    public class ObjectCollection : Fibex3Collection<object> {
    }
}
