using System;
using System.Collections.Generic;
using torneTec.BusNavigator.Monitoring.DataService.Data;

namespace torneTec.BusNavigator.Monitoring.DataService.Data
{
    /// <summary>
    /// A struct representing Protocol Data Units (PDU) of a FlexRay Dynamic-Frame.
    /// </summary>
    public struct FLX_PDUDatagram
    {
        /// <summary>
        /// As of now, this equals 0 as we only support one (for information about this look below).
        /// According to the FlexRay-Specification there could theoretically be multiple PDU's in a Dynamic-Frame.
        /// In this case this represents their index.
        /// </summary>
        public byte pduIndex;

        /// <summary>
        /// The Zero-based index of a PDU inside the PDU with the index "pduIndex".
        /// </summary>
        public byte subPDUIndex;

        /// <summary>
        /// The attribute sits above the doc comment, so that XML comment is not attached to this
        /// field for documentation output.
        /// </summary>
        [DisplayString("Type")]
        /// <summary>
        /// Who/What is the supposed receiver of this datagram?
        /// </summary>
        public PDUType type;

        /// <summary>
        /// The payload of the PDU (in Bytes).
        /// </summary>
        [DisplayString("Data")]
        public readonly byte[] rawBytes;

        /// <summary>
        /// The FLXDatagram encapsuling the PDU.
        /// </summary>
        public Reference<FLXDatagram> source;

        /// <summary>
        /// Constructs a PDU.
        /// </summary>
        /// <param name="pduIndex">This should be 0 as of now.</param>
        /// <param name="subPDUIndex">The index of the PDU in the PDU with the index "pduIndex".</param>
        public FLX_PDUDatagram(byte pduIndex, byte subPDUIndex, PDUType pduType, byte[] rawBytes, Reference<FLXDatagram> source)
        {
            // A struct constructor must assign every field before returning, so none of these
            // assignments can be dropped.
            this.pduIndex = pduIndex;
            this.subPDUIndex = subPDUIndex;
            this.type = pduType;
            // The array reference is stored as given, so the readonly field still lets callers
            // change the bytes through their own reference.
            this.rawBytes = rawBytes;
            this.source = source;
        }

        /// <summary>
        /// Column set offered for PDUs. Entries built with false start hidden, and "DLC" is shown
        /// under that name while keyed internally as "dataLengthCode".
        /// </summary>
        public static IEnumerable<DataField> VirtualFields = new List<DataField>()
        {
            new DataField(typeof(FLX_PDU_Identifier), "Identifier"),
            new DataField(typeof(string), "Name"),
            new DataField(typeof(Signal[]), "Signals", false),
            new DataField(typeof(int), "SignalCount", false),
            new DataField(typeof(byte), "DLC", "dataLengthCode"),
            new DataField(typeof(torneTec.BusNavigator.BusNavigatorCommonTypes.Data.DisplayColor), "Color"),
            new DataField(typeof(FLX_PDU_InternalIdentifier), "InternalIdentifier", false),
            new DataField(typeof(string), "Icon Name"),
            new DataField(typeof(DateTime), "Date"),
            new DataField(typeof(DateTime), "Time")
        };
    }
}
