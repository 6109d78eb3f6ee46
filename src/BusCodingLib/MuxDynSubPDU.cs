/*
 * Forwards the parent mux PDU, bus PDU and segment list unchanged to the MuxSubPDU base, adding no
 * members.
 */
using System.Collections.Generic;
using torneTec.BusNavigator.BusNavigatorCommonTypes.BusCoding;

namespace torneTec.BusCodingLib
{
    public class MuxDynSubPDU : MuxSubPDU
    {
        public MuxDynSubPDU(IMuxPDU parent, IBusLPDU busPdu, List<IMPDUSegment> segments) : base(parent, busPdu, segments) { }
    }
}
