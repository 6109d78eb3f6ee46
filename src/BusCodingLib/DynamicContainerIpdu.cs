/*
 * Represents a container IPDU whose signals are those of its contained headered PDUs, which are
 * kept by name. On each payload the header extractor splits the raw bytes into chunks by header
 * id. Each contained PDU then either decodes its chunk or is invalidated.
 */
namespace torneTec.BusCodingLib
{
    /// <summary>
    /// Type of IPdu in an AUTOSAR 4 container
    /// </summary>
    public class DynamicContainerIpdu : BusLPDU, IBusLPDU
    {
        private readonly IDictionary<string, IHeaderedBusLpdu> containedIPdus;

        private readonly IHeaderDataExtractor headerDataExtractor;

        private readonly string name;

        public DynamicContainerIpdu(string name, IHeaderDataExtractor headerDataExtractor) : base(name)
        {
            this.name = name;
            this.headerDataExtractor = headerDataExtractor;
            containedIPdus = new Dictionary<string, IHeaderedBusLpdu>();
        }

        public IHeaderedBusLpdu AddContainedIPdu(IHeaderedBusLpdu headeredBusLpdu)
        {
            // Dictionary.Add throws ArgumentException if a PDU with the same LPDUName was already
            // added.
            containedIPdus.Add(headeredBusLpdu.LPDUName, headeredBusLpdu);

            return headeredBusLpdu;
        }

        /// <summary>
        /// Lists only the signals of the contained PDUs, in dictionary enumeration order, and none
        /// added to this container directly.
        /// </summary>
        public override List<IBusSignal> GetAllSignals()
        {
            return GetSignalsInternal().ToList();
        }

        public override void ReadFromPayload(byte[] rawData)
        {
            // Without an extractor the payload is ignored, and the contained PDUs keep their
            // previous data and HasData state.
            if (headerDataExtractor != null)
            {
                Dictionary<int, PduInfo> headerPduInfos = headerDataExtractor.ExtractAllHeadersAndTheirData(rawData);

                foreach (IHeaderedBusLpdu headeredBusLpdu in containedIPdus.Values)
                {
                    int lpduHeaderId = Convert.ToInt32(headeredBusLpdu.HeaderId);
                    // A PDU with header id 0 is invalidated; the PDUs after it are not affected.
                    bool hasZeroHeader = lpduHeaderId <= 0;

                    PduInfo pduInfo;
                    // E.g. if the extractor found ids 5 and 7, a PDU with header 7 decodes its
                    // chunk while a PDU with header 9 is invalidated.
                    if (!hasZeroHeader && headerPduInfos.TryGetValue(lpduHeaderId, out pduInfo))
                    {
                        headeredBusLpdu.ReadFromPayload(pduInfo.PduPayLoad);
                    }
                    else
                    {
                        headeredBusLpdu.InvalidateHasData();
                    }
                }
            }
        }

        private IEnumerable<IBusSignal> GetSignalsInternal()
        {
            foreach (IHeaderedBusLpdu headeredPdu in containedIPdus.Values)
            {
                foreach (IBusSignal busSignal in headeredPdu.GetAllSignals())
                {
                    yield return busSignal;
                }
            }
        }
    }
}
